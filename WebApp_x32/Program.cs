/*
 * Starts the message loop with one WebApp form. When a command-line argument is given, its first
 * entry names the web app to open, and any further entries are ignored.
 */
using System;
using System.Windows.Forms;

namespace WebApp_x32
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args != null && args.Length != 0)
            {
                Application.Run(new WebApp(args[0]));
            }
            else
            {
                Application.Run(new WebApp());
            }
        }
    }
}
