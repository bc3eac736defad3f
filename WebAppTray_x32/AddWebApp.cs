/*
 * Manages a list of web apps, each stored as a subfolder of the apps directory, and lets the user
 * add or delete them. On load it ensures the working folders exist and fills the list box from the
 * subfolder names. Selecting an entry fills the name box and the link box, the link coming from
 * that folder's link.txt. In add mode, typing a link tries to download an icon into a temporary
 * file shown in the picture box, and b_create turns the fields into a folder, a link.txt and two
 * shortcuts that start WebApp.exe. Deleting removes the folder and the desktop-folder shortcut.
 */
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using WorkLibrary.FileSystem;

namespace WebAppTray_x32
{
    public partial class AddWebApp : MetroForm
    {
        /// <summary>
        /// Fonts are set after InitializeComponent because the controls only exist from then on,
        /// and these values replace the designer's fonts.
        /// </summary>
        public AddWebApp()
        {
            InitializeComponent();
            SetFormFonts();
        }

        private void SetFormFonts()
        {
            gb_webApplications.Font = MetroFonts.DefaultLight(15);
            gb_parameters.Font = MetroFonts.DefaultLight(15);
            lb_apps.Font = MetroFonts.Default(13);
        }

        private void AddWebApp_Load(object sender, System.EventArgs e)
        {
            // Directories must exist before listing, since Directory.GetDirectories throws when
            // the apps folder is missing.
            CreateDirectories();

            LoadAllApps();
        }

        private void LoadAllApps()
        {
            string[] dirs = Directory.GetDirectories(AppDirectories.apps);
            // With no apps the list stays empty and nothing is selected, so the parameter fields
            // stay blank.
            if (dirs == null || dirs.Length == 0) return;

            for (int i = 0; i < dirs.Length; i++)
            {
                string item = Path.GetFileName(dirs[i]);
                lb_apps.Items.Add(item);
                // Selecting the first item raises SelectedIndexChanged, which fills both text
                // boxes; setting the link text then raises TextChanged as well.
                if (i == 0) lb_apps.SelectedIndex = 0;
            }
        }

        private void CreateDirectories()
        {
            Directory.CreateDirectory(AppDirectories.desktopWebAppsShortcutsFolder);
            Directory.CreateDirectory(AppDirectories.apps);
            Directory.CreateDirectory(AppDirectories.temporary);
        }

        /// <summary>
        /// Runs on every keystroke and also whenever a selection writes the stored link into the
        /// box.
        /// </summary>
        private void tb_newWebAppLink_TextChanged(object sender, EventArgs e)
        {
            string link = tb_newWebAppLink.Text;
            if (String.IsNullOrEmpty(link)) return;

            try
            {
                if (lb_apps.SelectedIndex == -1)
                {
                    using (WebClient client = new WebClient())
                        client.DownloadFile(link + "/" + AppDirectories.iconName, AppDirectories.iconTemp);

                    if (File.Exists(AppDirectories.iconTemp))
                    {
                        WorkLibrary.Controls.PictureBoxWork.SetImage(pb_newWebAppLogo, AppDirectories.iconTemp);
                    }
                }
                else
                {
                    // With an existing app selected, the icon already stored in its folder is
                    // shown and nothing is downloaded.
                    string name = lb_apps.SelectedItem as string;

                    string iconPath = AppDirectories.apps_end + name + AppDirectories.iconName_slash;

                    if (File.Exists(iconPath))
                    {
                        WorkLibrary.Controls.PictureBoxWork.SetImage(pb_newWebAppLogo, iconPath);
                    }
                }

            }
            //couldn't download image - set default image
            catch (Exception)
            {
                // Any failure, including a half-typed URL, overwrites the temp icon with the
                // tray's icon.ico so the picture box still shows an image.
                FileSystem.CopyFile(AppDirectories.tray_end + "icon.ico", AppDirectories.iconTemp, true);
                WorkLibrary.Controls.PictureBoxWork.SetImage(pb_newWebAppLogo, AppDirectories.iconTemp);
            }
        }

        /// <param name="shortcutName"></param>
        /// <param name="iconLocation"></param>
        /// <param name="link"></param>
        private static void CreateShortcut(string shortcutName, string iconLocation, string link)
        {
            // The link argument is a folder: folder "C:\X" and name "Mail" give "C:\X\Mail.lnk".
            link = link + "\\" + shortcutName + ".lnk";

            var wsh = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = wsh.CreateShortcut(link) as IWshRuntimeLibrary.IWshShortcut;

            shortcut.TargetPath = Application.StartupPath + "\\WebApp\\WebApp.exe";
            shortcut.WorkingDirectory = Application.StartupPath + "\\WebApp";
            shortcut.IconLocation = iconLocation;

            // The app name is the only argument, so WebApp.exe receives it when the shortcut is
            // opened.
            shortcut.Arguments = shortcutName;

            shortcut.Save();
        }



        private void b_reset_Click(object sender, EventArgs e)
        {
            tb_newWebAppLink.Text = "";
            tb_newWebAppName.Text = "";
            // A null BackgroundImage is what b_create treats as "no icon yet", so Reset forces a
            // new icon before creating.
            pb_newWebAppLogo.BackgroundImage = null;
        }

        private void b_create_Click(object sender, EventArgs e)
        {
            //check if required fields not empty
            if (tb_newWebAppName.Text == "")
            {
                MetroMessageBox.Show(this, "Enter New Web App Name", "Not enough information",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, 150);
                return;
            }
            if (tb_newWebAppLink.Text == "")
            {
                MetroMessageBox.Show(this, "Enter New Web App Link", "Not enough information",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, 150);
                return;
            }
            // The icon only appears after a link load or a manual pick, so a missing icon is
            // reported as a bad link.
            if (pb_newWebAppLogo.BackgroundImage == null)
            {
                MetroMessageBox.Show(this, "New Web App Link is not correct", "Not enough information",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, 150);
                return;
            }
            //check if web App exists
            if (lb_apps.Items.Contains(tb_newWebAppName.Text))
            {
                MetroMessageBox.Show(this, "This Web App exists", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, 150);
                return;
            }

            string newWebAppPath = AppDirectories.apps_end + tb_newWebAppName.Text;

            FileSystem.CreateDirectory(newWebAppPath);

            string newIcon = newWebAppPath + AppDirectories.iconName_slash;

            // The temp icon, downloaded, defaulted or user-picked, is what gets stored with the
            // new app.
            FileSystem.CopyFile(AppDirectories.iconTemp, newWebAppPath);

            // link.txt must be written before the item is selected below, because selection reads
            // it back.
            FileSystem.WriteTextInFile(newWebAppPath + "\\link.txt", tb_newWebAppLink.Text);

            // One shortcut goes inside the app folder and one into the desktop shortcuts folder,
            // both using the icon path in the app folder.
            CreateShortcut(tb_newWebAppName.Text, newIcon, newWebAppPath);
            CreateShortcut(tb_newWebAppName.Text, newIcon, AppDirectories.desktopWebAppsShortcutsFolder);

            MetroMessageBox.Show(this, "Web App: " + tb_newWebAppName.Text + " is created", "Success",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, 150);

            lb_apps.Items.Add(tb_newWebAppName.Text);
            // Selecting the new item raises SelectedIndexChanged, which reloads the name and link
            // from disk.
            lb_apps.SelectedItem = tb_newWebAppName.Text;

            // Returns the form to browse mode, undoing what mb_add set.
            mp_webApplication.Enabled = true;
            mp_buttons.Visible = false;
            mp_parameters.Enabled = false;
        }

        private void lb_apps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_apps.SelectedIndex < 0) return;

            string item = lb_apps.SelectedItem as string;
            if (String.IsNullOrEmpty(item)) return;

            tb_newWebAppName.Text = item;
            tb_newWebAppLink.Text = FileSystem.ReadTextFromFile(AppDirectories.apps_end + item + "\\link.txt");
        }

        private void mb_add_Click(object sender, EventArgs e)
        {
            // Clearing the selection first puts TextChanged in add mode; SelectedIndexChanged
            // ignores index -1, so the fields are cleared only by Reset.
            lb_apps.SelectedIndex = -1;

            mp_webApplication.Enabled = false;
            mp_parameters.Enabled = true;
            mp_buttons.Visible = true;
            b_reset.PerformClick();

        }

        private void mb_cancel_Click(object sender, EventArgs e)
        {
            b_reset.PerformClick();

            mp_webApplication.Enabled = true;
            mp_buttons.Visible = false;
            mp_parameters.Enabled = false;

            // Selecting the first app refills the fields through SelectedIndexChanged.
            if (lb_apps.Items.Count > 0) lb_apps.SelectedIndex = 0;
        }

        private void mb_delete_Click(object sender, EventArgs e)
        {
            if (lb_apps.Items.Count < 1) return;

            if (lb_apps.SelectedIndex < 0) return;

            if (MetroMessageBox.Show(this, "Do you want to delete: " + lb_apps.SelectedItem + "?", "Delete Web Application",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, 150) == DialogResult.OK)
            {
                // The name box is used as the folder name; it holds the selected name because
                // selection copies it there.
                Directory.Delete(AppDirectories.apps_end + tb_newWebAppName.Text, true);
                // Only the desktop-folder shortcut needs its own delete, since the other lives
                // inside the deleted app folder.
                File.Delete(AppDirectories.desktopWebAppsShortcutsFolder_end + tb_newWebAppName.Text + ".lnk");

                MetroMessageBox.Show(this, "Web App: " + tb_newWebAppName.Text + " is deleted", 150);
                lb_apps.Items.Remove(tb_newWebAppName.Text);

                if (lb_apps.Items.Count > 0)
                {
                    lb_apps.SelectedIndex = 0;
                }
                else
                {
                    // With no items left no selection event fires, so the fields are cleared here.
                    tb_newWebAppName.Text = "";
                    tb_newWebAppLink.Text = "";
                    pb_newWebAppLogo.BackgroundImage = null;
                }
            }
        }

        private void pb_newWebAppLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Icon (*.ico)|*.ico";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog.FileName))
                {
                    // Copying the picked icon over the temp path lets b_create treat it like a
                    // downloaded icon.
                    FileSystem.CopyFile(openFileDialog.FileName, AppDirectories.iconTemp, true);

                    WorkLibrary.Controls.PictureBoxWork.SetImage(pb_newWebAppLogo, AppDirectories.iconTemp);
                }
            }
            openFileDialog.Dispose();
        }

    }
}
