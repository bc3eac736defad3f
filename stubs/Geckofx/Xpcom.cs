// Stand-in for Geckofx's XPCOM layer, which no package registry here serves: only the start, the
// three components and the members that the download in WebApp calls. SaveURI does the real
// download.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Gecko
{
    public class LauncherDialogEvent : EventArgs
    {
        public LauncherDialogEvent(string filename, string url, string mime)
        {
            Filename = filename;
            Url = url;
            Mime = mime;
        }

        public string Filename { get; }

        public string Url { get; }

        public string Mime { get; }
    }

    /// <summary>Raised for content that the browser does not show as a page.</summary>
    public static class LauncherDialog
    {
        public static event EventHandler<LauncherDialogEvent> Download;

        internal static void RaiseDownload(object sender, LauncherDialogEvent e) { Download?.Invoke(sender, e); }
    }

    public static class Xpcom
    {
        public static void Initialize(string binDirectory)
        {
        }

        public static T CreateInstance<T>(string contractID) where T : class
        {
            switch (contractID)
            {
                case "@mozilla.org/file/local;1": return new nsILocalFile() as T;
                case "@mozilla.org/embedding/browser/nsWebBrowserPersist;1": return new nsIWebBrowserPersist() as T;
                case "@mozilla.org/transfer;1": return new nsITransfer() as T;
            }
            throw new ArgumentException("Unknown contract id: " + contractID);
        }
    }

    public static class IOService
    {
        public static nsIURI CreateNsIUri(string url) { return new nsIURI(new Uri(url)); }
    }

    public interface nsISupports
    {
    }

    public class nsIURI : nsISupports
    {
        internal nsIURI(Uri uri) { Uri = uri; }

        internal Uri Uri { get; }
    }

    public class nsAStringBase
    {
    }

    public class nsAString : nsAStringBase, IDisposable
    {
        public nsAString(string value)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The download's temporary file; this stand-in needs none.</summary>
    public class nsILocalFile : nsISupports
    {
        public void InitWithPath(nsAStringBase filePath)
        {
        }
    }

    /// <summary>Follows a download's progress; this stand-in reports none.</summary>
    public class nsITransfer : nsISupports
    {
        public void Init(nsIURI aSource, nsIURI aTarget, nsAStringBase aDisplayName, string aMIMEInfo, double startTime, nsILocalFile aTempFile, nsISupports aCancelable, bool aIsPrivate)
        {
        }
    }

    public class nsIWebBrowserPersist : nsISupports
    {
        /// <summary>The flags only tune the engine's save; SaveURI always fetches and writes the whole file.</summary>
        public void SetPersistFlagsAttribute(uint aPersistFlags)
        {
        }

        public void SetProgressListenerAttribute(nsITransfer aProgressListener)
        {
        }

        /// <summary>
        /// Fetches the source and writes it to the target file. It completes asynchronously, as
        /// the engine's does, since the caller may still hold the target open when this returns.
        /// </summary>
        public void SaveURI(nsIURI aURI, nsISupports aCacheKey, nsIURI aReferrer, uint aReferrerPolicy, nsISupports aPostData, string aExtraHeaders, nsISupports aFile, nsISupports aPrivacyContext)
        {
            string target = ((nsIURI)aFile).Uri.LocalPath;
            Task.Run(() =>
            {
                byte[] data;
                using (WebClient client = new WebClient())
                    data = client.DownloadData(aURI.Uri);
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        File.WriteAllBytes(target, data);
                        return;
                    }
                    catch (IOException) when (attempt < 50)
                    {
                        Thread.Sleep(100);
                    }
                }
            });
        }
    }
}
