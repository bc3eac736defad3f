using System.Windows.Forms;

namespace WebApp_x32
{
    public partial class NewWindow : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Shown as a modal choice: the first button returns OK and the second Cancel, and the
        /// caller branches on that result. A blank argument closes it as soon as it loads, as a Cancel.
        /// </summary>
        public NewWindow(string name, string text, string okText, string cancelText)
        {
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(text) ||
                string.IsNullOrWhiteSpace(okText) || string.IsNullOrWhiteSpace(cancelText))
            {
                this.Load += (sender, e) => this.Close();
            }
            InitializeComponent();

            this.Text = name;
            ml_text.Text = text;
            mb_ok.Text = okText;
            mb_cancel.Text = cancelText;
        }
    }
}
