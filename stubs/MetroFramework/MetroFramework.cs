// Stand-in for MetroFramework, which no package registry here serves: the enums, fonts and message
// box that the forms use, on plain Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Blue }

    public enum MetroThemeStyle { Default, Light }

    public static class MetroFonts
    {
        public static Font Default(float size) { return new Font("Segoe UI", size); }

        public static Font DefaultLight(float size) { return new Font("Segoe UI Light", size); }
    }

    /// <summary>A modal message that returns the button chosen; the height only styles.</summary>
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int height)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, int height)
        {
            return MessageBox.Show(owner, text);
        }
    }
}
