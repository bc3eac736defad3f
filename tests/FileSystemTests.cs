/*
 * xUnit tests for WorkLibrary.FileSystem, each working in its own temp folder that the constructor
 * creates and Dispose deletes along with its contents. xUnit creates a new instance for every
 * test, so no two tests share files. Write creates any missing folders before it writes a file.
 * Calls that can open a message box or a folder dialog run in a child process through
 * InProgram.Run. In those tests Dialogs.Answer queues the button to click before the call that
 * opens the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WorkLibrary.FileSystem;
using Xunit;

namespace Tests
{
    public sealed class FileSystemTests : IDisposable
    {
        /// <summary>
        /// Format "N" gives the Guid's 32 hex digits without dashes, so each instance gets a
        /// distinct folder name.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "FileSystemTests" + Guid.NewGuid().ToString("N"));

        public FileSystemTests() { Directory.CreateDirectory(root); }

        public void Dispose() { Directory.Delete(root, true); }

        string Write(string relative, string text)
        {
            string path = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void TextIsWrittenAndReadAndReadOnlyAsksFirst()
        {
            if (!InProgram.Run(this)) return;
            string file = Path.Combine(root, "note.txt");
            // Reading a missing file is expected to return empty text and to create the file.
            Assert.Equal("", FileSystem.ReadTextFromFile(file));
            Assert.True(File.Exists(file));
            FileSystem.WriteTextInFile(file, "first");
            Assert.Equal("first", FileSystem.ReadTextFromFile(file));

            // Once the file is read-only, the next write asks first: Cancel keeps both the text
            // and the flag, while OK writes and clears the flag.
            FileSystem.SetFileReadAccess(file, true);
            // The answer is queued before the call because the dialog is modal and blocks this
            // thread; the timer then clicks it from within the dialog's own message loop.
            Dialogs.Answer("Cancel");
            FileSystem.WriteTextInFile(file, "second");
            Assert.Equal("first", FileSystem.ReadTextFromFile(file));
            Assert.True(FileSystem.IsFileReadOnly(file));
            Dialogs.Answer("OK");
            FileSystem.WriteTextInFile(file, "second");
            Assert.Equal("second", FileSystem.ReadTextFromFile(file));
            Assert.False(FileSystem.IsFileReadOnly(file));
        }

        [Fact]
        public void FilesAreCopiedDuplicatedAndRenamedAskingBeforeOverwrite()
        {
            if (!InProgram.Run(this)) return;
            string source = Write("a.txt", "new");
            string target = Write(Path.Combine("into", "a.txt"), "old");
            Dialogs.Answer("Cancel");
            // a.txt already exists in "into", so the copy asks before overwriting; Cancel returns
            // false and leaves "old".
            Assert.False(FileSystem.CopyFile(source, Path.GetDirectoryName(target)));
            Assert.Equal("old", File.ReadAllText(target));
            Dialogs.Answer("OK");
            Assert.True(FileSystem.CopyFile(source, Path.GetDirectoryName(target)));
            Assert.Equal("new", File.ReadAllText(target));

            string path = Path.Combine(root, "to.txt");
            // to.txt does not exist yet; it is then duplicated beside itself as twin.txt and
            // renamed to renamed.txt, leaving three files in root.
            Assert.True(FileSystem.CopyFile(source, path, true));
            FileSystem.DuplicateFile(path, "twin.txt");
            FileSystem.RenameFile(path, "renamed.txt");
            Assert.Equal(new[] { "a.txt", "renamed.txt", "twin.txt" }, Directory.GetFiles(root).Select(Path.GetFileName).OrderBy(n => n));

            // The overload with a bar reports into a control on a shown form, and Until waits
            // while it fills to 100.
            var bar = new ProgressBar();
            var form = new Form();
            form.Controls.Add(bar);
            form.Show();
            Dialogs.Answer("OK");
            FileSystem.CopyFile(source, Path.Combine(root, "into"), bar);
            Assert.True(Dialogs.Until(() => bar.Value == 100));
        }

        [Fact]
        public void CopyReportsProgressUpToOneHundred()
        {
            var reports = new System.Collections.Generic.List<int>();
            string source = Path.Combine(root, "big.bin");
            // For 3 MiB of zeros, one report per MiB is expected, with the percentage truncated:
            // 1/3 gives 33, 2/3 gives 66, 3/3 gives 100.
            File.WriteAllBytes(source, new byte[3 * 1048576]);
            new FileInfo(source).CopyTo(new FileInfo(Path.Combine(root, "copy.bin")), reports.Add);
            Assert.Equal(new[] { 33, 66, 100 }, reports);
            Assert.Equal(3 * 1048576, new FileInfo(Path.Combine(root, "copy.bin")).Length);
        }

        [Fact]
        public void WholeFolderIsCopiedToANewDestinationReplacingOnlyItsLeadingPath()
        {
            // The copy must replace only the leading source path: from "a" to "b", a\banana.txt
            // becomes b\banana.txt, and the a's inside "banana" stay.
            Write(Path.Combine("a", "banana.txt"), "b");
            string current = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(root);
            try
            {
                Assert.True(FileSystem.CopyAllDirectory("a", "b"));
            }
            finally
            {
                // The current directory belongs to the whole process, so it is restored even if
                // the copy throws.
                Directory.SetCurrentDirectory(current);
            }
            Assert.Equal("b", File.ReadAllText(Path.Combine(root, "b", "banana.txt")));
            // The second copy uses full paths and puts a file named a.txt in a subfolder, again
            // checking that only the leading part is replaced.
            Write(Path.Combine("a", "sub", "a.txt"), "in a");
            Assert.True(FileSystem.CopyAllDirectory(Path.Combine(root, "a"), Path.Combine(root, "c")));
            Assert.Equal("in a", File.ReadAllText(Path.Combine(root, "c", "sub", "a.txt")));
        }

        [Fact]
        public void FilesAreFoundOnceEachLeavingOutTmpAndLog()
        {
            // The results show that only the top-level tmp and log folders are skipped:
            // sub\tmp\kept.txt is kept, and so are the files named logo and tmpdata; tmpdata.txt
            // matches two patterns but is listed once.
            foreach (string name in new[] { "logo.png", "tmpdata.txt", Path.Combine("tmp", "t.txt"), Path.Combine("log", "l.txt"), Path.Combine("sub", "tmp", "kept.txt") })
                Write(name, name);
            Assert.Equal(new[] { "kept.txt", "logo.png", "tmpdata.txt" },
                FileSystem.SelectFilesFromDirectory(root, "*.txt,*.png,*data*").Select(Path.GetFileName).OrderBy(n => n));
            // FindFileAutomate gives the full path of a match, or null when there is none.
            Assert.Equal(Path.Combine(root, "logo.png"), FileSystem.FindFileAutomate(root, "*.png", SearchOption.AllDirectories));
            Assert.Null(FileSystem.FindFileAutomate(root, "*.doc", SearchOption.AllDirectories));

            string[] found = null;
            var finished = new ManualResetEvent(false);
            // This pattern list has a space after the comma and is expected to work the same way.
            var finder = new FilesFinder(root, "*.png, *data*");
            finder.FindingFinished += (sender, e) => { found = (string[])sender; finished.Set(); };
            finder.Start();
            // The wait gives up after 10 seconds instead of hanging.
            Assert.True(finished.WaitOne(10000));
            Assert.Equal(new[] { "logo.png", "tmpdata.txt" }, found.Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void FoldersAreChosenAndCreated()
        {
            if (!InProgram.Run(this)) return;
            Dialogs.Answer("OK");
            // When the folder dialog is answered OK, the start folder is expected back.
            Assert.Equal(root, FileSystem.SelectDirectory(root));
            string made = Path.Combine(root, FileSystem.GetRandomFileName());
            Assert.True(FileSystem.CreateDirectory(made));
            Assert.True(Directory.Exists(made));
        }
    }
}
