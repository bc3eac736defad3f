/*
 * Drives the AddWebApp form, which creates, shows and deletes saved web apps. Each app is a folder
 * under WebApp/WebApps holding link.txt, favicon.ico and a .lnk running WebApp.exe under mono with
 * the app name, plus a second .lnk in Desktop/Web Apps. The constructor serves the system
 * application icon as /favicon.ico and deletes the apps, desktop and temp folders, so every test
 * starts from a form that must make them again. Controls are found by name, and Create goes
 * through the add, fill and create steps with the OK answer queued first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WebAppTray_x32;
using Xunit;

namespace Tests
{
    /// <summary>WebAppTray.exe at work, with a site and its favicon.ico on 127.0.0.1.</summary>
    public sealed class WebAppTrayTests : IDisposable
    {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        readonly string apps = Path.Combine(Folder, "WebApp", "WebApps");
        readonly string desktop = Path.Combine(Folder, "Desktop", "Web Apps");
        readonly Site site;
        AddWebApp form;

        public WebAppTrayTests()
        {
            if (!InProgram.Inside) return;
            site = new Site();
            // These icon bytes serve both as the site favicon and as the expected content of
            // fetched or chosen icons.
            using (var icon = new MemoryStream())
            {
                SystemIcons.Application.Save(icon);
                site.Files["/favicon.ico"] = icon.ToArray();
            }
            // Starting without these folders checks that opening the form creates them.
            foreach (string folder in new[] { apps, desktop, Path.Combine(Folder, "temp") })
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        public void Dispose() { site?.Dispose(); }

        void Open()
        {
            form = new AddWebApp();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Find with true searches nested panels, and [0] throws when the name is missing.
        /// </summary>
        T Get<T>(string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Each property looks its control up again, so it always reads the form that is currently
        /// open.
        /// </summary>
        ListBox List => Get<ListBox>("lb_apps");
        TextBox Name => Get<TextBox>("tb_newWebAppName");
        TextBox Link => Get<TextBox>("tb_newWebAppLink");
        PictureBox Icon => Get<PictureBox>("pb_newWebAppLogo");

        void Press(string button) { Get<Button>(button).PerformClick(); }

        void Create(string name, string link)
        {
            Press("mb_add");
            Name.Text = name;
            Link.Text = link;
            // OK is queued before the create press because pressing create shows a message box.
            Dialogs.Answer("OK");
            Press("b_create");
        }

        [Fact]
        public void MakesItsFoldersAndListsTheSavedApps()
        {
            if (!InProgram.Run(this)) return;
            Open();
            Assert.True(Directory.Exists(apps) && Directory.Exists(desktop) && Directory.Exists(Path.Combine(Folder, "temp")));
            Assert.Empty(List.Items);
            form.Close();
            foreach (string name in new[] { "First", "Second" })
            {
                Directory.CreateDirectory(Path.Combine(apps, name));
                // Folders written by hand check that the list reads what already exists on disk.
                File.WriteAllText(Path.Combine(apps, name, "link.txt"), site.Address + name);
                File.WriteAllBytes(Path.Combine(apps, name, "favicon.ico"), site.Files["/favicon.ico"]);
            }
            Open();
            Assert.Equal(new[] { "First", "Second" }, List.Items.Cast<string>().OrderBy(n => n));
            // Selecting an app fills the name, link and icon from its folder.
            List.SelectedItem = "Second";
            Assert.Equal("Second", Name.Text);
            Assert.Equal(site.Address + "Second", Link.Text);
            Assert.NotNull(Icon.BackgroundImage);
        }

        [Fact]
        public void CreatesTheAppWithItsFaviconLinkAndShortcuts()
        {
            if (!InProgram.Run(this)) return;
            Open();
            // The link has no trailing slash, yet the saved favicon must equal the one served at
            // /favicon.ico.
            Create("Site", site.Address.TrimEnd('/'));
            string folder = Path.Combine(apps, "Site");
            Assert.Equal(site.Files["/favicon.ico"], File.ReadAllBytes(Path.Combine(folder, "favicon.ico")));
            Assert.Equal(site.Address.TrimEnd('/'), File.ReadAllText(Path.Combine(folder, "link.txt")));
            Assert.True(File.Exists(Path.Combine(desktop, "Site.lnk")));
            string shortcut = File.ReadAllText(Path.Combine(folder, "Site.lnk"));
            // The app's own shortcut is a mono command line with the quoted path of WebApp.exe and
            // the app name as its argument.
            Assert.Contains("mono \"" + Path.Combine(Folder, "WebApp", "WebApp.exe") + "\" Site", shortcut);
            Assert.Equal("Site", List.SelectedItem);
        }

        [Fact]
        public void CreateWarnsAndWritesNothingOnEachMissingOrTakenField()
        {
            if (!InProgram.Run(this)) return;
            Open();
            Create("Site", site.Address.TrimEnd('/'));
            // Cases are an empty name, an empty link, a cleared icon with a valid link, and a
            // taken name; after each one, only Site's folder and shortcut exist.
            foreach (var fields in new[] { new[] { "", "http://a" }, new[] { "New", "" }, new[] { "New", null }, new[] { "Site", "http://a" } })
            {
                Press("mb_add");
                Name.Text = fields[0];
                Link.Text = fields[1] ?? "http://a";
                if (fields[1] == null) Icon.BackgroundImage = null;
                Dialogs.Answer("OK");
                Press("b_create");
                Assert.Equal(new[] { "Site" }, Directory.GetDirectories(apps).Select(Path.GetFileName));
                Assert.Equal(new[] { "Site.lnk" }, Directory.GetFiles(desktop).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void IconFallsBackToTheDefaultOrIsChosenInTheDialog()
        {
            if (!InProgram.Run(this)) return;
            Open();
            string temporary = Path.Combine(Folder, "temp", "favicon.ico");
            Press("mb_add");
            // An address without a favicon puts a copy of the default icon.ico into
            // temp/favicon.ico.
            Link.Text = site.Address + "nothing";
            Assert.Equal(File.ReadAllBytes(Path.Combine(Folder, "icon.ico")), File.ReadAllBytes(temporary));
            Assert.NotNull(Icon.BackgroundImage);

            string chosen = Path.Combine(Path.GetTempPath(), "chosen.ico");
            File.WriteAllBytes(chosen, site.Files["/favicon.ico"]);
            Dialogs.Answer("file:" + chosen);
            // OnClick is protected; invoking it on the picture opens the file dialog, answered
            // with chosen.ico, which then replaces the temporary icon.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Icon, new object[] { EventArgs.Empty });
            Assert.Equal(site.Files["/favicon.ico"], File.ReadAllBytes(temporary));
        }

        [Fact]
        public void ResetClearsTheFieldsAndCancelReselectsTheFirstApp()
        {
            if (!InProgram.Run(this)) return;
            Open();
            Create("Site", site.Address.TrimEnd('/'));
            Press("mb_add");
            Name.Text = "Other";
            Link.Text = site.Address.TrimEnd('/');
            // Reset empties the fields; cancel then disables the parameters panel and reselects
            // index 0.
            Press("b_reset");
            Assert.Equal("", Name.Text + Link.Text);
            Assert.Null(Icon.BackgroundImage);
            Press("mb_cancel");
            Assert.False(Get<Panel>("mp_parameters").Enabled);
            Assert.Equal(0, List.SelectedIndex);
            Assert.Equal("Site", Name.Text);
        }

        [Fact]
        public void DeleteAfterConfirmationRemovesTheAppAndSelectsTheNext()
        {
            if (!InProgram.Run(this)) return;
            Open();
            Create("One", site.Address.TrimEnd('/'));
            Create("Two", site.Address.TrimEnd('/'));
            List.SelectedItem = "One";
            // Cancel at the confirmation keeps the folder.
            Dialogs.Answer("Cancel");
            Press("mb_delete");
            Assert.True(Directory.Exists(Path.Combine(apps, "One")));

            // Two OK answers are queued because a delete shows two dialogs in turn.
            Dialogs.Answer("OK", "OK");
            Press("mb_delete");
            Assert.False(Directory.Exists(Path.Combine(apps, "One")));
            Assert.False(File.Exists(Path.Combine(desktop, "One.lnk")));
            Assert.Equal("Two", List.SelectedItem);
            Assert.Equal("Two", Name.Text);

            // Deleting the last app empties the list and clears every field and the icon.
            Dialogs.Answer("OK", "OK");
            Press("mb_delete");
            Assert.Empty(List.Items);
            Assert.Equal("", Name.Text + Link.Text);
            Assert.Null(Icon.BackgroundImage);
        }
    }
}
