// Stand-in for MetroFramework's MetroForm, which no package registry here serves: a plain Form
// with a title band at the top, in which it draws its Text and turns a right click into the
// message that Windows sends for a right click on a title bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType { None }

    public enum MetroFormBorderStyle { None, FixedSingle }

    public class MetroForm : Form
    {
        /// <summary>WM_NCRBUTTONDOWN: a right click on the title bar.</summary>
        const int WM_NCRBUTTONDOWN = 0x00A4;

        public MetroForm()
        {
            Padding = new Padding(20, 60, 20, 20);
        }

        public bool Resizable { get; set; } = true;

        public MetroFormShadowType ShadowType { get; set; }

        public MetroFormBorderStyle BorderStyle { get; set; }

        public MetroThemeStyle Theme { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = MetroFonts.DefaultLight(18))
                TextRenderer.DrawText(e.Graphics, Text, font, new Point(20, 20), ForeColor);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Right || e.Y >= Padding.Top)
                return;
            // LParam holds the screen point: X in the low 16 bits, Y in the high 16 bits.
            Point screen = PointToScreen(e.Location);
            Message m = Message.Create(Handle, WM_NCRBUTTONDOWN, IntPtr.Zero, (IntPtr)((screen.Y << 16) | (screen.X & 0xFFFF)));
            WndProc(ref m);
        }
    }
}
