using System;
using System.Windows.Forms;

namespace WebAppTray_x32
{
    /// <summary>The folders and file names that AddWebApp works with.</summary>
    public static class AppDirectories
    {
        /// <summary>The folder of the program, where the default icon.ico ships.</summary>
        public static readonly string tray_end = Application.StartupPath + "\\";

        /// <summary>The saved web apps, read by WebApp\WebApp.exe, the target of every shortcut.</summary>
        public static readonly string apps = tray_end + "WebApp\\WebApps";
        public static readonly string apps_end = apps + "\\";

        /// <summary>The shortcuts on the user's desktop.</summary>
        public static readonly string desktopWebAppsShortcutsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Web Apps";
        public static readonly string desktopWebAppsShortcutsFolder_end = desktopWebAppsShortcutsFolder + "\\";

        public static readonly string temporary = tray_end + "temp";

        /// <summary>The icon fetched from a site, and the name under which WebApp reads it.</summary>
        public static readonly string iconName = "favicon.ico";
        public static readonly string iconName_slash = "\\" + iconName;
        public static readonly string iconTemp = temporary + iconName_slash;
    }
}
