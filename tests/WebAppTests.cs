/*
 * Drives the WebApp form against a local site, using only its visible controls. The constructor
 * serves pages and a byte file from Site and writes three saved apps under WebApps, each a folder
 * holding link.txt and favicon.ico. Each test opens a form by app name, then clicks links, buttons
 * and menu items. Protected handlers such as OnLinkClicked and OnMouseDown are called through
 * reflection, and Dialogs.Answer queues the reply before the action that opens the dialog. Every
 * test returns at once unless InProgram.Run holds, and the constructor does nothing unless
 * InProgram.Inside does.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gecko;
using WebApp_x32;
using Xunit;

namespace Tests
{
    /// <summary>WebApp.exe at work, with saved apps in its folder and their pages on 127.0.0.1.</summary>
    public sealed class WebAppTests : IDisposable
    {
        readonly string apps = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebApps");
        readonly Site site;

        public WebAppTests()
        {
            // Outside the program the fixture stays without a site, which is why Dispose uses
            // site?.
            if (!InProgram.Inside) return;
            site = new Site();
            // The same server named as localhost gives an address that no saved link starts with,
            // for the popup test.
            string elsewhere = site.Address.Replace("127.0.0.1", "localhost") + "elsewhere";
            // Page two is relative, Other app opens /other/start in a new target, Elsewhere opens
            // the localhost address, and Download points at the byte file.
            site.Pages["/example/"] = "<html><body><p>Example home</p><a href=\"page2\">Page two</a> <a href=\"/other/start\" target=\"_blank\">Other app</a> " +
                "<a href=\"" + elsewhere + "\" target=\"_blank\">Elsewhere</a> <a href=\"/file.bin\">Download</a></body></html>";
            site.Pages["/example/page2"] = "<html><body>Second page <a href=\"page3\">Page three</a></body></html>";
            site.Pages["/example/page3"] = "<html><body>Third page</body></html>";
            site.Pages["/other/"] = "<html><body>Other home</body></html>";
            site.Pages["/other/start"] = "<html><body>Other app page</body></html>";
            site.Pages["/elsewhere"] = "<html><body>Elsewhere page</body></html>";
            // Each byte is i*7 cut to eight bits, so i = 40 gives 280, stored as 24; the download
            // test compares the saved file with this array.
            site.Files["/file.bin"] = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            // Removing earlier apps leaves exactly the three below, which the menu test expects.
            if (Directory.Exists(apps)) Directory.Delete(apps, true);
            // Example's link has no trailing slash while Other's has one; Empty's link.txt is
            // empty, and that app opens a window without a browser.
            SaveApp("Example", site.Address + "example");
            SaveApp("Other", site.Address + "other/");
            SaveApp("Empty", "");
        }

        public void Dispose() { site?.Dispose(); }

        void SaveApp(string name, string link)
        {
            Directory.CreateDirectory(Path.Combine(apps, name));
            File.WriteAllText(Path.Combine(apps, name, "link.txt"), link);
            // Every app gets the system application icon, which the window icon and the menu
            // images are checked against.
            using (Stream icon = File.Create(Path.Combine(apps, name, "favicon.ico"))) SystemIcons.Application.Save(icon);
        }

        static WebApp Open(string name)
        {
            WebApp form = name == null ? new WebApp() : new WebApp(name);
            form.Show();
            // DoEvents lets the form handle its pending messages before the caller looks at its
            // controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// SingleOrDefault gives null when no page was opened, and throws if there are two
        /// browsers.
        /// </summary>
        static GeckoWebBrowser Browser(Form form) { return Dialogs.All(form).OfType<GeckoWebBrowser>().SingleOrDefault(); }

        /// <summary>
        /// The page text is the joined Text of every control under the browser, so a page's links
        /// appear as LinkLabels.
        /// </summary>
        static string Page(Form form) { return string.Join("\n", Dialogs.All(Browser(form)).Select(c => c.Text)); }

        static LinkLabel Link(Form form, string text) { return Dialogs.All(Browser(form)).OfType<LinkLabel>().First(l => l.Text == text); }

        static void ClickLink(Form form, string text)
        {
            LinkLabel link = Link(form, text);
            // OnLinkClicked is protected, so it is invoked by reflection with the label's first
            // link, raising LinkClicked as a real click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>
        /// Find searches nested controls too, and [0] throws when no button has that name.
        /// </summary>
        static void Press(Form form, string button) { ((Button)form.Controls.Find(button, true)[0]).PerformClick(); }

        static ContextMenuStrip RightClickTitle(Form form)
        {
            // A right button press at (150, 30) on the form stands for a right click on the title
            // area; the menu it fills is read from the private field mcm_apps.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 150, 30, 0) });
            var menu = (ContextMenuStrip)typeof(WebApp).GetField("mcm_apps", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Closing hides the menu, but its items can still be clicked with PerformClick.
            menu.Close();
            return menu;
        }

        [Fact]
        public void OpensSavedAppByName()
        {
            if (!InProgram.Run(this)) return;
            WebApp form = Open("Example");
            Assert.Equal("Example", form.Text);
            // The window icon is compared with the saved icon by size, not by reference.
            Assert.Equal(SystemIcons.Application.Size, form.Icon.Size);
            Assert.Contains("Example home", Page(form));
            form.Close();
            // No name, a name with no folder and an empty link.txt: the window opens without a page.
            foreach (string name in new[] { null, "Missing", "Empty" })
            {
                form = Open(name);
                Assert.Null(Browser(form));
                form.Close();
            }
        }

        [Fact]
        public void ToolbarActsOnTheBrowserAndStaysCentred()
        {
            if (!InProgram.Run(this)) return;
            WebApp form = Open("Example");
            ClickLink(form, "Page two");
            ClickLink(form, "Page three");
            Press(form, "mb_back");
            Assert.Contains("Second page", Page(form));
            Press(form, "mb_forward");
            Assert.Contains("Third page", Page(form));
            // Reload must ask the server again, so the request count grows by exactly one.
            int requests = site.Requests;
            Press(form, "mb_reload");
            Assert.Equal(requests + 1, site.Requests);
            Press(form, "mb_home");
            Assert.Contains("Example home", Page(form));
            form.Width += 100;
            Application.DoEvents();
            Control toolbar = form.Controls.Find("mp_webControls", true)[0];
            // The toolbar stays centred: with a 900-wide form and a 300-wide toolbar it sits at
            // 450 - 150 = 300, both halves rounded down.
            Assert.Equal(form.Width / 2 - toolbar.Width / 2, toolbar.Left);
        }

        [Fact]
        public void SavedAppsMenuSwitchesKeepingEachBrowserOrStartsTheShortcut()
        {
            if (!InProgram.Run(this)) return;
            WebApp form = Open("Example");
            GeckoWebBrowser example = Browser(form);
            ClickLink(form, "Page two");
            ContextMenuStrip menu = RightClickTitle(form);
            // Sorted because menu order is not checked; there is one item per saved folder.
            Assert.Equal(new[] { "Empty", "Example", "Other" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));
            Assert.All(menu.Items.Cast<ToolStripItem>(), item => Assert.NotNull(item.Image));

            // The answer is queued before the click because the choice dialog opens inside
            // PerformClick.
            Dialogs.Answer("This window");
            menu.Items["Other"].PerformClick();
            Assert.Equal("Other", form.Text);
            Assert.Contains("Other home", Page(form));
            Dialogs.Answer("This window");
            menu.Items["Example"].PerformClick();
            // Switching back gives the very browser kept for Example, still on page two, not a
            // newly loaded one.
            Assert.Same(example, Browser(form));
            Assert.Contains("Second page", Page(form));
            Press(form, "mb_home");
            Assert.Contains("Example home", Page(form));

            string started = Path.Combine(apps, "Other", "started");
            string shortcut = Path.Combine(apps, "Other", "Other.lnk");
            // The shortcut is a shell script that touches a marker file, so starting it can be
            // observed; chmod makes it runnable.
            File.WriteAllText(shortcut, "#!/bin/sh\ntouch '" + started + "'\n");
            Process.Start("chmod", "+x " + shortcut).WaitForExit();
            Dialogs.Answer("New window");
            menu.Items["Other"].PerformClick();
            // Until waits for the marker, and the form meanwhile keeps its Example title.
            Assert.True(Dialogs.Until(() => File.Exists(started)));
            Assert.Equal("Example", form.Text);
            // A blank argument closes the choice at once, as a Cancel.
            Assert.Equal(DialogResult.Cancel, new NewWindow("Other Web App", " ", "This window", "New window").ShowDialog());
        }

        [Fact]
        public void PopupOffersTheSavedAppItStartsWithElseIsFollowedHere()
        {
            if (!InProgram.Run(this)) return;
            WebApp form = Open("Example");
            // No saved link, the empty one included, starts this address.
            ClickLink(form, "Elsewhere");
            // The page is followed in this window and the title stays Example.
            Assert.Contains("Elsewhere page", Page(form));
            Assert.Equal("Example", form.Text);
            Press(form, "mb_home");
            // The popup's own address counts, not the link that the mouse was on last.
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Link(form, "Elsewhere"), new object[] { EventArgs.Empty });
            Dialogs.Answer("This window");
            // /other/start begins with Other's saved link, so the choice is offered, and This
            // window switches to Other's home.
            ClickLink(form, "Other app");
            Assert.Equal("Other", form.Text);
            Assert.Contains("Other home", Page(form));
        }

        [Fact]
        public void DownloadIsSavedWhereTheUserChose()
        {
            if (!InProgram.Run(this)) return;
            WebApp form = Open("Example");
            // A unique name in the temp folder keeps runs apart.
            string target = Path.Combine(Path.GetTempPath(), "download" + Guid.NewGuid().ToString("N") + ".bin");
            // The file: answer fills the save dialog with the target path.
            Dialogs.Answer("file:" + target);
            ClickLink(form, "Download");
            // Until polls until the written bytes match the served file, and the page meanwhile
            // stays on the home page.
            Assert.True(Dialogs.Until(() => File.Exists(target) && File.ReadAllBytes(target).SequenceEqual(site.Files["/file.bin"])));
            Assert.Contains("Example home", Page(form));
            File.Delete(target);
        }

        [Fact]
        public void WindowPlaceIsRestoredAndMaximizedKeepsTheNormalSize()
        {
            if (!InProgram.Run(this)) return;
            WebApp form = Open("Example");
            // Place and size are set in the normal state and must be restored when Example opens
            // again.
            form.Location = new Point(120, 90);
            form.Size = new Size(700, 400);
            form.Close();
            form = Open("Example");
            Assert.Equal(new Point(120, 90), form.Location);
            Assert.Equal(new Size(700, 400), form.Size);
            // Closing while maximized still keeps the 700 by 400 normal size, and a window opened
            // without an app uses it too.
            form.WindowState = FormWindowState.Maximized;
            Application.DoEvents();
            form.Close();
            form = Open(null);
            Assert.Equal(new Size(700, 400), form.Size);
        }
    }
}
