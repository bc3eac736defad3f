/*
 * Static helpers for Windows Forms file tasks: picking a folder, listing files by pattern, reading
 * and writing text, toggling read-only, searching, renaming, and copying files or whole folders.
 * Most methods return quietly on null or empty arguments and report a missing file or directory in
 * a message box instead of throwing. Copies onto an existing file ask the user first, then clear
 * the target's read-only flag so the overwrite can go through. The progress-bar copy hands the
 * work to the FileInfo CopyTo extension on a pool thread and posts each percent back to the bar's
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;

namespace WorkLibrary.FileSystem
{
    public class FileSystem
    {
        /// <summary>
        /// Returns the dialog's SelectedPath when it is not blank, otherwise an empty string; dir
        /// only seeds the dialog when it is not empty.
        /// </summary>
        public static string SelectDirectory(string dir)
        {
            string res = "";
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (!string.IsNullOrEmpty(dir))
            {
                fbd.SelectedPath = dir;
            }
            fbd.ShowDialog();
            if (!string.IsNullOrWhiteSpace(fbd.SelectedPath))
            {
                res = fbd.SelectedPath;
            }

            return res;
        }

        /// <summary>
        /// searchPattern is a comma-separated list, and each pattern is searched recursively. A
        /// file matching two patterns is listed once. Returns null for null input or a missing
        /// directory.
        /// </summary>
        public static string[] SelectFilesFromDirectory(string directory, string searchPattern)
        {
            if (directory == null || searchPattern == null)
            {
                return null;
            }

            string[] files = null;

            // A missing directory shows a message and leaves files null.
            if (!Directory.Exists(directory))
            {
                MessageBox.Show("Directory is not exist");
            }
            else
            {
                // Only the files under the folders tmp and log of this directory are left out.
                string tmp = Path.Combine(directory, "tmp") + Path.DirectorySeparatorChar;
                string log = Path.Combine(directory, "log") + Path.DirectorySeparatorChar;
                // Each pattern runs its own recursive GetFiles, and Distinct merges the overlaps.
                // Patterns are not trimmed here, so " *.txt" keeps its space. The trailing
                // separator keeps sibling folders such as tmpx: with tmp = C:\d\tmp\,
                // C:\d\tmpx\a.txt stays in the list.
                files = searchPattern.Split(',').SelectMany(filter => Directory.GetFiles(directory, filter, SearchOption.AllDirectories).Where(d => !d.StartsWith(tmp)).Where(d => !d.StartsWith(log))).Distinct().ToArray();
            }

            return files;
        }
	
        /// <summary>
        /// Creates an empty file when none exists, so a first read leaves that file behind and
        /// returns empty text. Any exception, such as a bad path or denied access, is swallowed and
        /// also gives an empty string, so a failure looks like an empty file.
        /// </summary>
        public static string ReadTextFromFile(string fileName)
        {
            if (fileName == null)
            {
                return string.Empty;
            }

            try
            {
                if (!File.Exists(fileName))
                {
                    File.Create(fileName).Close();
                }

                return File.ReadAllText(fileName);
            }
			catch (Exception)
			{
			}

            return string.Empty;
        }

        /// <summary>
        /// The file is created first so the read-only check can inspect it. A read-only file is
        /// written only if the user clicks OK, after its flag is cleared; on Cancel the text is
        /// dropped without notice. Exceptions from WriteAllText reach the caller.
        /// </summary>
        public static void WriteTextInFile(string fileName, string text)
        {
            if (fileName == null || text == null)
            {
                return;
            }

            bool writeInFile = true;

            if (!File.Exists(fileName))
            {
                File.Create(fileName).Close();
            }
			
			if (IsFileReadOnly(fileName))
			{
				if (MessageBox.Show("This file is Read-Only. Do you want to change it?", "Error access", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					SetFileReadAccess(fileName, false);
				}
				else
				{
					writeInFile = false;
				}
			}
			
			if (writeInFile)
			{
				File.WriteAllText(fileName, text);
			}
		}

		/// <summary>
		/// Sets or clears the read-only attribute, and does nothing for an empty name or a file
		/// that does not exist.
		/// </summary>
		public static void SetFileReadAccess(string fileName, bool setReadOnly)
		{
			if (string.IsNullOrEmpty(fileName)) {
				return ;
			}
			// bail out if file not exist
			if (!File.Exists(fileName)) {
				return ;
			}
			
			FileInfo fi = new FileInfo(fileName);
			fi.IsReadOnly = setReadOnly;
		}

		/// <summary>
		/// An empty name or a missing file gives false, not an error, so callers treat it like a
		/// writable file.
		/// </summary>
		public static bool IsFileReadOnly(string fileName)
		{
			if (string.IsNullOrEmpty(fileName)) {
				return false;
			}
			// bail out if file not exist
			if (!File.Exists(fileName)) {
				return false;
			}

			bool result = false;
			
			FileInfo fi = new FileInfo(fileName);
			if (fi.Exists)
			{
				result = fi.IsReadOnly;
			}
			
			return result;
		}

		/// <summary>
		/// fileName is used as a search pattern, so wildcards work and folders can match as well as
		/// files. The first entry is taken, in the order the file system returns. Null comes back
		/// for empty arguments, no match, a missing directory (after a message) or any exception,
		/// such as denied access during a recursive search.
		/// </summary>
		public static string FindFileAutomate(string directory, string fileName, SearchOption searchOption)
		{
			if (string.IsNullOrEmpty(directory) || string.IsNullOrEmpty(fileName))
			{
			    return null;
			}

		    string filePath = null;

			try
			{
                if (Directory.Exists(directory))
			    {
                    string[] entries = Directory.GetFileSystemEntries(directory, fileName, searchOption);

                    if (entries.Length > 0)
                    {
                        filePath = entries[0];
                    }
				}
				else
				{
					MessageBox.Show("Curent dirrectory is not exist.");
				}
			}
			catch (System.Exception)
			{
				filePath = null;
			}

			return filePath;
		}

		public static void RenameFile(string filePath, string newName)
		{
			if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(newName)) {
				return;
			}

            if (File.Exists(filePath))
            {           
                // newName is joined to the file's own folder, so C:\d\a.txt with b.txt moves to
                // C:\d\b.txt.
                string newFilePath = Path.GetDirectoryName(filePath) + "\\" + newName;
                File.Move(filePath, newFilePath);
            }
			else
			{
				MessageBox.Show("File " + filePath + " is not exist");
			}
		}

		/// <summary>
		/// Copies into directory under the same file name, so C:\s\a.txt into D:\t gives
		/// D:\t\a.txt. Returns true only when File.Copy ran. It returns false for empty arguments,
		/// a missing source or directory (each after a message), or a cancelled overwrite.
		/// </summary>
		public static bool CopyFile(string fileSource, string directory)
        {
            if (string.IsNullOrEmpty(fileSource) || string.IsNullOrEmpty(directory))
            {
                return false;
            }

            bool result = false;

            if (File.Exists(fileSource))
            {
                if (Directory.Exists(directory))
                {
                    string fullPath = directory + "\\" + Path.GetFileName(fileSource);

                    bool copy = true;

                    if (File.Exists(fullPath))
                    {
                        string fileName = Path.GetFileName(fullPath);

                        // Cancel keeps the existing file. OK clears its read-only flag, because
                        // File.Copy cannot overwrite a read-only file.
                        if (MessageBox.Show("File " + fileName + " exist in selected directory. Do you want to overwrite it?", "File exist", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            copy = false;
                        }
						else
						{
							SetFileReadAccess(fullPath, false);
						}
                    }
                    if (copy)
                    {
                        File.Copy(fileSource, fullPath, true);
                        result = true;
                    }
                }
                else
                {
                    MessageBox.Show("Directory " + directory + " is not exist");
                }
            }
            else
            {
                MessageBox.Show("File " + fileSource + " is not exist");
            }

            return result;
        }

		/// <summary>
		/// FileDestination is a full file path, and its parent folder must already exist. With
		/// overwrite true, an existing file is replaced without asking, and its read-only flag is
		/// cleared only on the prompted path.
		/// </summary>
		public static bool CopyFile(string fileSource, string FileDestination, bool overwrite)
        {
            if (string.IsNullOrEmpty(fileSource) || string.IsNullOrEmpty(FileDestination))
            {
                return false;
            }

            bool result = false;

            if (File.Exists(fileSource))
            {
                if (Directory.Exists(Path.GetDirectoryName(FileDestination)))
                {
                    bool copy = true;

                    if (overwrite == false && File.Exists(FileDestination))
                    {
                        string fileName = Path.GetFileName(FileDestination);

                        if (MessageBox.Show("File " + fileName + " exist in selected directory. Do you want to overwrite it?", "File exist", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            copy = false;
                        }
						else
						{
							SetFileReadAccess(FileDestination, false);
						}
                    }
                    if (copy)
                    {
                        File.Copy(fileSource, FileDestination, true);
                        result = true;
                    }
                }
                else
                {
                    MessageBox.Show("Directory " + Path.GetDirectoryName(FileDestination) + " is not exist");
                }
            }
            else
            {
                MessageBox.Show("File " + fileSource + " is not exist");
            }

            return result;
        }

		/// <summary>
		/// Returns as soon as the copy is started. The Task is not kept, so neither completion nor
		/// an exception reaches the caller. Each whole percent up to 100 is set through
		/// Control.Invoke, because only the bar's owning thread may change it. These values fit the
		/// bar's default 0 to 100 range.
		/// </summary>
		public static void CopyFile(string filePath, string directory, ProgressBar progressBar)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(directory) || progressBar == null)
            {
                return;
            }

            if (File.Exists(filePath))
            {
                if (Directory.Exists(directory))
                {
                    string fullPath = directory + "\\" + Path.GetFileName(filePath);

                    bool copy = true;

                    if (File.Exists(fullPath))
                    {
                        string fileName = Path.GetFileName(fullPath);
                        if (MessageBox.Show("File " + fileName + " exist in selected directory. Do you want to overwrite it?", "File exist", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            copy = false;
                        }
						else
						{
							SetFileReadAccess(fullPath, false);
						}
                    }
                    if (copy)
                    {
                        
                        var source = new FileInfo(filePath);
                        var destination = new FileInfo(fullPath);

                        // The read-only flag was cleared above, which lets this delete succeed.
                        if (destination.Exists)
                        {
                            destination.Delete();
                        }

                        Task.Run(() => source.CopyTo(destination,
                            (int x) => progressBar.Invoke((Action)(() => progressBar.Value = x))));

                    }
                }
                else
                {
                    MessageBox.Show("Directory " + directory + " is not exist");
                }
            }
            else
            {
                MessageBox.Show("File " + filePath + " is not exist");
            }
        }

		/// <summary>
		/// Every file is overwritten without asking. The catch rethrows, so any failure reaches the
		/// caller, and false is returned only for empty arguments.
		/// </summary>
		public static bool CopyAllDirectory(string SourcePath, string DestinationPath)
		{
            if (string.IsNullOrEmpty(SourcePath) || string.IsNullOrEmpty(DestinationPath))
            {
                return false;
            }

			bool result = false;
			try
			{
				// Folders are created before files so every copied file has its parent.
				Directory.CreateDirectory(DestinationPath);
				foreach (string dirPath in Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories))
				{
					// Only the leading SourcePath is replaced. For example, C:\a\x\y.txt with
					// C:\a to D:\b gives D:\b\x\y.txt.
					Directory.CreateDirectory(DestinationPath + dirPath.Substring(SourcePath.Length));
				}
					
				foreach (string newPath in Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories))
				{
					// The same prefix replacement as for the folders maps each file to its place
					// under DestinationPath.
					File.Copy(newPath, DestinationPath + newPath.Substring(SourcePath.Length), true);
				}

                result = true;
			}
			catch (System.Exception)
			{
				throw;
			}

            return result;
		}

        /// <summary>
        /// Copies the file within its own folder under newName, with the same overwrite prompt and
        /// read-only handling as CopyFile.
        /// </summary>
        public static void DuplicateFile(string filePath, string newName)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(newName))
            {
                return;
            }

            if (File.Exists(filePath))
            {
                string newFilePath = Path.GetDirectoryName(filePath) + "\\" + newName;

                bool copy = true;

                if (File.Exists(newFilePath))
                {
                    string fileName = Path.GetFileName(newFilePath);
                    if (MessageBox.Show("File " + fileName + " exist in selected directory. Do you want to overwrite it?", "File exist", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        copy = false;
                    }
					else
					{
						SetFileReadAccess(newFilePath, false);
					}
                }
                if (copy)
                {
                    File.Copy(filePath, newFilePath, true);
                }
            }
            else
            {
                MessageBox.Show("File " + filePath + " is not exist");
            }
        }

        /// <summary>
        /// Returns the current time as a Windows file time in decimal digits. Calls made close
        /// together can return the same name.
        /// </summary>
        public static string GetRandomFileName()
        {
            return System.DateTime.Now.ToFileTime().ToString();
        }

        /// <summary>
        /// Returns true both when the folder already exists and when it is created, and false only
        /// for empty input. Errors from CreateDirectory reach the caller.
        /// </summary>
        public static bool CreateDirectory(string directory)
        {
            if (string.IsNullOrEmpty(directory))
            {
                return false;
            }

            if (Directory.Exists(directory))
            {
                return true;
            }

            Directory.CreateDirectory(directory);
            return true;
        }

    }
}
