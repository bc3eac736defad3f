/*
 * Hosts web apps in a Gecko browser inside a Metro form; each app is a folder under WebApps
 * holding link.txt, favicon.ico and a shortcut named after the folder. CompleteForm picks the app
 * folder and sets the title and icon, and LoadingData then builds or reuses that app's browser in
 * CompleteGeckofx. The fields webAppName, webAppDirectory and webAppLink carry this state to the
 * toolbar and popup handlers. Browsers are kept in a list keyed by control name, so switching apps
 * swaps the panel's content while earlier browsers keep their pages. A message handled in WndProc
 * opens a menu of the app folders.
 */
using Gecko;
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WorkLibrary.FileSystem;
using WorkLibrary.Images;

namespace WebApp_x32
{
    public partial class WebApp : MetroForm
    {
        #region Variables declaration

        /// <summary>
        /// Set by CompleteForm and used as the browser's Name, which is the key
        /// CheckIfBrowserContainPage looks up.
        /// </summary>
        private string webAppName = string.Empty;
        /// <summary>
        /// Stays empty until CompleteForm runs with a non-empty name; while empty, LoadingData
        /// builds no browser.
        /// </summary>
        private string webAppDirectory = string.Empty;
        /// <summary>
        /// Re-read from link.txt on every CompleteGeckofx call; the Home button navigates to it.
        /// </summary>
        private string webAppLink = string.Empty;

        /// <summary>
        /// One browser per app name: CompleteGeckofx adds one only after a lookup by name fails.
        /// Browsers removed from the panel stay here with their history.
        /// </summary>
        List<GeckoWebBrowser> browsers = new List<GeckoWebBrowser>();

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public WebApp()
        {
            // With no name, no app is loaded at start; only the title-bar menu can pick one.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Web App name</param>
        public WebApp(string name)
        {
            InitializeComponent();
            // Runs before Load, so webAppDirectory is already set when WebApp_Load calls
            // LoadingData.
            CompleteForm(name);
        }

        #endregion
        #region Events region

        private void WebApp_Load(object sender, EventArgs e)
        {
            // The designer sets StartPosition to Manual, so the restored Location is kept.
            RestoreWindowPosition();
            LoadingData();
        }

        #endregion
        #region Titlebar ContextMenu

        protected void OnTitlebarClick(System.Drawing.Point pos)
        {
            // The menu is rebuilt on each opening, so folders added or removed since the last one
            // are reflected.
            CompleteWebApps();
            // The point comes from the message's LParam, unpacked in WndProc.
            mcm_apps.Show(pos);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // This message goes to OnTitlebarClick instead of the base handler, so its default
                // handling is skipped.
                case 0x00A4:
                    // Point(int) takes X from the low 16 bits and Y from the high 16 bits of the
                    // value.
                    System.Drawing.Point pos = new System.Drawing.Point(m.LParam.ToInt32());
                    this.OnTitlebarClick(pos);
                    break;
                default:
                    // Every other message keeps the form's normal handling.
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion
        #region Loading

        /// <summary>
        /// Function loads data
        /// </summary>
        private void LoadingData()
        {
            // Guards the start without a name.
            if (webAppDirectory == string.Empty)
            {
                return;
            }
            CompleteGeckofx();
        }
        /// <summary>
        /// Function for complete apps ContextMenu
        /// </summary>
        private void CompleteWebApps()
        {
            try
            {
                // If the WebApps folder does not exist, GetDirectories throws and the message box
                // shows; the menu is not cleared then and keeps its earlier items.
                string directory = Path.GetDirectoryName(Application.ExecutablePath) + "\\WebApps";
                string[] directories = Directory.GetDirectories(directory);
                // Cleared before the empty check, so an empty WebApps folder leaves an empty menu.
                mcm_apps.Items.Clear();
                if (directories == null || directories.Length == 0)
                {
                    return;
                }
                for (int i = 0; i < directories.Length; i++)
                {
                    string path = directories[i];
                    string name = Path.GetFileName(path);
                    // ImageWork.FromFile returns null when favicon.ico is missing, giving an item
                    // without an image. OpenWebAppEvent reads the folder name back from the item's
                    // Name.
                    ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(name, ImageWork.FromFile(path + "\\favicon.ico"), OpenWebAppEvent);
                    toolStripMenuItem.Name = name;
                    mcm_apps.Items.Add(toolStripMenuItem);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Procedure finds existing web apps
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>Name of web apps. Empty if not found</returns>
        private string FindExistingWebApps(string url)
        {
            try
            {
                string directory = Path.GetDirectoryName(Application.ExecutablePath) + "\\WebApps";
                string[] directories = Directory.GetDirectories(directory);
                if (directories == null || directories.Length == 0)
                {
                    return string.Empty;
                }
                // The first folder whose link.txt is a prefix of the url wins, so overlapping
                // links depend on directory order. An empty link.txt is no prefix of any url.
                for (int i = 0; i < directories.Length; i++)
                {
                    string name = Path.GetFileName(directories[i]);
                    string filePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\WebApps\\" + name + "\\link.txt";
                    if (File.Exists(filePath))
                    {
                        // The text is compared exactly as read, so a trailing newline or space in
                        // link.txt becomes part of the prefix. For example, a link "abc" matches
                        // the url "abcdef", but "abc" followed by a newline does not.
                        string link = File.ReadAllText(filePath);
                        if (link != string.Empty && url.StartsWith(link))
                        {
                            return name;
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return string.Empty;
        }
        /// <summary>
        /// Function opens new window with existing WebApps
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OpenWebAppEvent(object sender, EventArgs e)
        {
            // Only menu items built in CompleteWebApps are wired to this handler.
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            OpenNewWebAppWindow(toolStripMenuItem.Name);
        }
        /// <summary>
        /// Function opens new window with existing WebApps
        /// </summary>
        /// <param name="name">WebApp Name</param>
        private void OpenNewWebAppWindow(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            try
            {
                // The name is non-blank after the guard above, and the other texts are fixed, so
                // the dialog never takes its close-on-load path.
                NewWindow frm = new NewWindow(name + " Web App", "Where do you want to open " + name + " Web App?", "This window", "New window");

                // OK, from the first button, reloads this window with the chosen app. Any other
                // result starts the app's shortcut instead; a modal form closed without a button
                // returns Cancel, and so also lands there.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Order matters: CompleteForm sets webAppName and webAppDirectory, which
                    // LoadingData and CompleteGeckofx then read.
                    CompleteForm(name);
                    LoadingData();
                }
                else
                {
                    string linkPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\WebApps\\" + name + "\\" + name + ".lnk";
                    // Without the shortcut file nothing opens.
                    if (File.Exists(linkPath))
                    {
                        System.Diagnostics.Process.Start(linkPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
        #region Save and Resore window

        private void WebApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every closing, including one that a later handler cancels.
            SaveWindowPosition();
        }
        /// <summary>
        /// Function restores position and size
        /// </summary>
        private void RestoreWindowPosition()
        {
            if (Properties.Settings.Default.WindowLocation != null)
            {
                this.Location = Properties.Settings.Default.WindowLocation;
            }
            if (Properties.Settings.Default.WindowSize != null)
            {
                this.Size = Properties.Settings.Default.WindowSize;
            }
        }
        /// <summary>
        /// Function save position and size
        /// </summary>
        private void SaveWindowPosition()
        {
            // Kept for the Normal state; for the other states it is overwritten from RestoreBounds
            // below.
            Properties.Settings.Default.WindowLocation = this.Location;
            if (this.WindowState == FormWindowState.Normal)
            {
                // When maximized or minimized, RestoreBounds keeps the normal place and size, so
                // the next start does not open off screen or at maximized dimensions.
                Properties.Settings.Default.WindowSize = this.Size;
            }
            else
            {
                Properties.Settings.Default.WindowLocation = this.RestoreBounds.Location;
                Properties.Settings.Default.WindowSize = this.RestoreBounds.Size;
            }
            // Persists the user-scoped settings so RestoreWindowPosition reads them on the next
            // start.
            Properties.Settings.Default.Save();
        }

        #endregion

        /// <summary>
        /// Function completes title, name and icon
        /// </summary>
        /// <param name="name">WebApp Name</param>
        private void CompleteForm(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            try
            {
                // Both fields are set before the existence check, so a missing folder still
                // changes which app LoadingData tries to load, while the title and icon stay
                // unchanged.
                webAppName = name;
                webAppDirectory = AppDomain.CurrentDomain.BaseDirectory + "WebApps\\" + webAppName;
                if (!Directory.Exists(webAppDirectory))
                {
                    return;
                }
                // Title and Name are set before the icon is loaded, so if favicon.ico is missing
                // the Icon constructor throws, but the new title stays.
                this.Text = webAppName;
                this.Name = webAppName;
                this.Icon = new System.Drawing.Icon(webAppDirectory + "\\favicon.ico");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Function copmletes web browser
        /// </summary>
        private void CompleteGeckofx()
        {
            // A browser already built for this app is reused with its page and history.
            GeckoWebBrowser browser = CheckIfBrowserContainPage(browsers, webAppName);
            // Read for a kept browser too, so Home goes to the current app's address.
            webAppLink = WorkLibrary.FileSystem.FileSystem.ReadTextFromFile(webAppDirectory + "\\link.txt");
            if (browser == null)
            {
                // Runs before the browser is constructed, on each new browser; "Firefox" is a
                // relative path.
                Xpcom.Initialize("Firefox");
                browser = new GeckoWebBrowser { Dock = DockStyle.Fill };
                browser.Name = webAppName;
                if (string.IsNullOrEmpty(webAppLink))
                {
                    // Returns before the browser is stored or shown, so the panel keeps its
                    // previous content and a later call builds a new browser; this one is disposed.
                    browser.Dispose();
                    return;
                }
                browser.Navigate(webAppLink);
                // The event is static; removing the handler first keeps one subscription from this
                // form however many browsers are created.
                LauncherDialog.Download -= LauncherDialog_Download;
                LauncherDialog.Download += LauncherDialog_Download;
                // Popups from this browser are handled in GeckoWebBrowser_CreateWindow.
                browser.CreateWindow += GeckoWebBrowser_CreateWindow;

                browsers.Add(browser);
            }
            // Controls.Clear only detaches the previous browser; it is not disposed and remains in
            // the list.
            mp_web.Controls.Clear();
            mp_web.Controls.Add(browser);
        }
        /// <summary>
        /// Event triggered when LauncherDialog is called
        /// </summary>
        private void LauncherDialog_Download(object sender, LauncherDialogEvent e)
        {
            nsILocalFile localFile = Xpcom.CreateInstance<nsILocalFile>("@mozilla.org/file/local;1");

            // The file initialized here is not passed to the transfer below.
            using (nsAString filePath = new nsAString(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\temp.tmp"))
                localFile.InitWithPath(filePath);

            Stream file;
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            // Proposes the name that Gecko reported for the download.
            saveFileDialog.FileName = e.Filename;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // OpenFile creates or truncates the chosen file; the download itself writes
                // through the target URI.
                if ((file = saveFileDialog.OpenFile()) != null)
                {
                    nsIURI source = IOService.CreateNsIUri(e.Url);
                    // Uri converts the local path to a file URI, the form the Gecko transfer
                    // expects.
                    nsIURI target = IOService.CreateNsIUri(new Uri(saveFileDialog.FileName).AbsoluteUri);
                    nsAStringBase filename = new nsAString(Path.GetFileName(saveFileDialog.FileName));


                    nsIWebBrowserPersist persist = Xpcom.CreateInstance<nsIWebBrowserPersist>("@mozilla.org/embedding/browser/nsWebBrowserPersist;1");
                    nsITransfer transfer = Xpcom.CreateInstance<nsITransfer>("@mozilla.org/transfer;1");

                    // The transfer reports progress for persist, which it registers as the object
                    // that can cancel the save.
                    transfer.Init(source, target, filename, e.Mime, 0, null, persist, false);

                    if (transfer != null)
                    {
                        persist.SetPersistFlagsAttribute(2 | 16384 | 32);
                        // The transfer becomes the persist object's progress listener, so the
                        // save's progress reaches the download display.
                        persist.SetProgressListenerAttribute(transfer);
                        // SaveURI starts the save of source into target.
                        persist.SaveURI(source, null, null, 1, null, null, (nsISupports)target, null);
                    }
                    // The stream is closed once the save has been started.
                    file.Close();
                }
            }
        }
        /// <summary>
        /// Procedure checks if browser contains correct page
        /// </summary>
        /// <param name="browser">List of Browsers</param>
        /// <param name="page">Checking Page</param>
        /// <returns>Browser. Null if not contained</returns>
        private GeckoWebBrowser CheckIfBrowserContainPage(List<GeckoWebBrowser> browser, string page)
        {
            // A null list or empty name finds nothing, so every caller then does nothing.
            if (browser == null || string.IsNullOrEmpty(page))
                return null;
            foreach (GeckoWebBrowser bw in browser)
            {
                // Returns the first browser whose Name equals the app name; since CompleteGeckofx
                // looks up before adding, there is at most one per name.
                if (bw.Name == page)
                {
                    return bw;
                }
            }
            return null;
        }
        /// <summary>
        /// Event triggered when popup or a new window is opened from javascript
        /// </summary>
        private void GeckoWebBrowser_CreateWindow(object sender, GeckoCreateWindowEventArgs e)
        {
            // The popup window is never created; its address is shown here or in another app
            // instead.
            e.Cancel = true;
            try
            {
                // Uses the current app's browser, not the browser that raised the event.
                GeckoWebBrowser browser = CheckIfBrowserContainPage(browsers, webAppName);
                if (browser != null)
                {
                    // The address that the popup asked for.
                    string url = e.Uri;

                    // A popup whose address starts with some app's link.txt opens that app; any
                    // other address loads in the current browser.
                    string existingWebAppName = FindExistingWebApps(url);
                    if (string.IsNullOrWhiteSpace(existingWebAppName))
                    {
                        browser.Navigate(url);
                    }
                    else
                    {
                        // Choosing the first button in the dialog switches this window to the
                        // other app.
                        OpenNewWebAppWindow(existingWebAppName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region ToolStrip

        private void WebApp_Resize(object sender, EventArgs e)
        {
            // Centers the toolbar horizontally with integer division; for example, a width of 860
            // and a panel of 124 give 430 - 62 = 368.
            int tempX = this.Size.Width / 2 - this.mp_webControls.Size.Width / 2;

            this.mp_webControls.Location = new System.Drawing.Point(tempX, this.mp_webControls.Location.Y);
        }
        private void mb_home_Click(object sender, EventArgs e)
        {
            try
            {
                GeckoWebBrowser browser = CheckIfBrowserContainPage(browsers, webAppName);
                if (browser != null)
                {
                    // Makes the browser visible before navigating.
                    browser.Visible = true;
                    // Goes to the link read by the latest CompleteGeckofx call, that is, the
                    // current app's link.txt.
                    browser.Navigate(webAppLink);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void mb_reload_Click(object sender, EventArgs e)
        {
            try
            {
                GeckoWebBrowser browser = CheckIfBrowserContainPage(browsers, webAppName);
                if (browser != null)
                {
                    // Any exception here is ignored without a message, as in Back and Forward.
                    browser.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }
        private void mb_back_Click(object sender, EventArgs e)
        {
            try
            {
                GeckoWebBrowser browser = CheckIfBrowserContainPage(browsers, webAppName);
                if (browser != null)
                {
                    // Nothing happens when no browser exists for the current app name.
                    browser.GoBack();
                }
            }
            catch (Exception)
            {
            }
        }
        private void mb_forward_Click(object sender, EventArgs e)
        {
            try
            {
                GeckoWebBrowser browser = CheckIfBrowserContainPage(browsers, webAppName);
                if (browser != null)
                {
                    browser.GoForward();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
