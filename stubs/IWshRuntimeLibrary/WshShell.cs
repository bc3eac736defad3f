// Stand-in for IWshRuntimeLibrary, the Windows Script Host COM library, which nothing here serves.
// A shortcut is saved as an executable sh script that starts its target with mono, as opening a
// Windows shortcut starts its target.
using System.Diagnostics;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        string WorkingDirectory { get; set; }

        string IconLocation { get; set; }

        string Arguments { get; set; }

        void Save();
    }

    public class WshShell
    {
        /// <summary>A shortcut at this path, written by its Save.</summary>
        public object CreateShortcut(string PathLink) { return new WshShortcut(PathLink); }

        class WshShortcut : IWshShortcut
        {
            readonly string path;

            public WshShortcut(string path) { this.path = path.Replace('\\', '/'); }

            public string TargetPath { get; set; } = string.Empty;

            public string WorkingDirectory { get; set; } = string.Empty;

            public string IconLocation { get; set; } = string.Empty;

            public string Arguments { get; set; } = string.Empty;

            public void Save()
            {
                File.WriteAllText(path, "#!/bin/sh\n# Icon: " + IconLocation.Replace('\\', '/') + "\n" +
                    "cd \"" + WorkingDirectory.Replace('\\', '/') + "\" && exec env MONO_IOMAP=all mono \"" + TargetPath.Replace('\\', '/') + "\" " + Arguments + "\n");
                Process.Start(new ProcessStartInfo("chmod", "+x \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
            }
        }
    }
}
