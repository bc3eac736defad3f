/*
 * Runs a SelectFilesFromDirectory search on a new thread and reports the result through the
 * FindingFinished event. Subscribe before calling Start. The handler runs on the worker thread, so
 * UI code must marshal back itself.
 */
using System;
using System.Threading;

namespace WorkLibrary.FileSystem
{
    public class FilesFinder
    {
        #region : Members : 
        private string[] _listOfFiles;

        private readonly string _directory;

        private readonly string _extensions;
        #endregion

        public FilesFinder(string dir, string ext)
        {
            _directory = dir;

            _extensions = ext;

            _listOfFiles = null;
        }

        public void Start()
        {
            Thread t = new Thread(FindAllFilesTask);
            t.Start();
        }

		void FindAllFilesTask()
        {
            // Spaces and tabs are removed so that "*.cs, *.txt" splits into clean patterns.
            _listOfFiles = FileSystem.SelectFilesFromDirectory(_directory, _extensions.Replace(" ", string.Empty).Replace("\t", string.Empty));

            EventHandler handler = FindingFinishedEvent;
            if (handler != null)
            {
                // The sender is the file array, or null. The handlers called are removed afterwards,
                // so each subscription fires at most once.
                handler(_listOfFiles, null);
            }

            FindingFinishedEvent -= handler;
        }

        #region : Events :
        /// <summary>
        /// This is a private backing delegate. It lets the worker invoke the handlers and then
        /// unsubscribe them.
        /// </summary>
        event EventHandler FindingFinishedEvent;

        public event EventHandler FindingFinished
        {
            add { FindingFinishedEvent += value; }
            remove { FindingFinishedEvent -= value; }
        }
        #endregion
    }
}
