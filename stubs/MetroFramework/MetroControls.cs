// Stand-in for MetroFramework's controls and components, which no package registry here serves:
// each is the plain Windows Forms class it stands for, and the properties that only style are
// stored and do nothing more.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        /// <summary>
        /// Stored only, so the button stays selectable whatever is set, unlike MetroFramework,
        /// where this property turns the control's Selectable style on or off.
        /// </summary>
        public bool UseSelectable { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public MetroColorStyle Style { get; set; }
    }

    public class MetroLabel : Label
    {
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        public MetroButton CustomButton { get; } = new MetroButton();

        public bool IconRight { get; set; }

        public string PromptText { get; set; }

        public string WaterMark { get; set; }

        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }

        public bool UseSelectable { get; set; }
    }

    public class MetroContextMenu : ContextMenuStrip
    {
        public MetroContextMenu(IContainer container) : base(container)
        {
        }
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component
    {
    }

    public class MetroToolTip : ToolTip
    {
        public MetroColorStyle Style { get; set; }

        public MetroStyleManager StyleManager { get; set; }

        public MetroThemeStyle Theme { get; set; }
    }
}
