/*
 * Takes a folder and a comma pattern list from the arguments (the current folder and *.* by
 * default) and finds matching files with FilesFinder. It then uses the first file to run
 * WorkLibrary.FileSystem's copy and text calls in a new temp folder. FilesFinder reports through
 * an event, so Main blocks on a ManualResetEvent until that event fires.
 */
using System;
using System.IO;
using System.Threading;
using WorkLibrary.FileSystem;

namespace FileSystemExample
{
    /// <summary>Finds files, copies the first one and its folder, and writes and reads a text file.</summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ".";
            string patterns = args.Length > 1 ? args[1] : "*.*";

            string[] files = null;
            var finished = new ManualResetEvent(false);
            var finder = new FilesFinder(folder, patterns);
            // The finder passes its result array as the event's sender; it is stored before Set,
            // so files is assigned when WaitOne returns.
            finder.FindingFinished += (sender, e) => { files = (string[])sender; finished.Set(); };
            finder.Start();
            finished.WaitOne();
            Console.WriteLine("FilesFinder found " + (files?.Length ?? 0) + " file(s) for " + patterns + " in " + folder);
            // When nothing is found, no copying is done.
            if (files == null || files.Length == 0) return;
            foreach (string file in files) Console.WriteLine("  " + file);

            // The random suffix gives each run its own folder under the temp path.
            string copies = Path.Combine(Path.GetTempPath(), "FileSystemExample" + FileSystem.GetRandomFileName());
            Console.WriteLine("CreateDirectory " + copies + ": " + FileSystem.CreateDirectory(copies));
            Console.WriteLine("CopyFile " + files[0] + ": " + FileSystem.CopyFile(files[0], copies));
            // The folder, now holding the one copied file, is copied into a sibling named with
            // "Copy" appended.
            Console.WriteLine("CopyAllDirectory to " + copies + "Copy: " + FileSystem.CopyAllDirectory(copies, copies + "Copy"));
            foreach (string file in Directory.GetFiles(copies + "Copy")) Console.WriteLine("  " + file);

            // The note goes into the copied folder and is read back straight after writing.
            string text = Path.Combine(copies + "Copy", "note.txt");
            FileSystem.WriteTextInFile(text, "Written by WriteTextInFile");
            Console.WriteLine("ReadTextFromFile " + text + ": " + FileSystem.ReadTextFromFile(text));
        }
    }
}
