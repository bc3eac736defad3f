using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>Invoke Control.</summary>
    public static class InvokeControl
    {
        /// <summary>Set the text, for the control object.</summary>
        public static void SetText(this Control control, string text)
        {
            // A null text is ignored rather than clearing the control.
            if (control == null || text == null) return;
            // Invoke blocks the calling thread until the UI thread has set the text; from the UI
            // thread it runs directly.
            control.Invoke(new System.Action(() => { control.Text = text; }));
        }
        /// <summary>Enabled the control object.</summary>
        public static void Enable(this Control control, bool enable) { control?.Invoke(new System.Action(() => { control.Enabled = enable; })); }
        /// <summary>Visible the control object.</summary>
        public static void Visible(this Control control, bool visible) { control?.Invoke(new System.Action(() => { control.Visible = visible; })); }
        /// <summary>Add the object / item, for the comboBox object.<para>- CanBeUnique = Can't add the same string more then one time.<para>- !CanBeUnique = Can add the same string more then one time.</para></para></summary>
        public static void ComboBoxAddItem(ComboBox comboBox, object item, bool unique) { comboBox?.Invoke(new System.Action(() => { comboBox.AddItem(item, unique); })); }
        /// <summary>Get the selectedItem, for the comboBox object.</summary>
        public static object ComboBoxGetSelectedItem(ComboBox comboBox)
        {
            // Stays null when the box is null or nothing is selected.
            object response = null;
            // The result is written inside the delegate, and Invoke returns only after it has run,
            // so the value is set before it is returned.
            comboBox?.Invoke(new System.Action(() => { response = comboBox.GetSelectedItem(); }));
            return response;
        }
        /// <summary>Add the text string, for the listBox object.<para>- CanBeUnique = Can't add the same string more then one time.<para>- !CanBeUnique = Can add the same string more then one time.</para></para></summary>
        public static void ListBoxAddText(this ListBox listBox, string text, bool unique) { listBox?.Invoke(new System.Action(() => { listBox.AddText(text, unique); })); }
        /// <summary>Set the ProgressBar limets => Min & Max.</summary>
        public static void ProgressBarSetLimits(ProgressBar progressBar, int min, int max) { progressBar?.Invoke(new System.Action(() => { ProgressBarWork.SetLimits(progressBar, min, max); })); }
        /// <summary>Set the ProgressBar progress Value.</summary>
        public static void ProgressBarSetValue(ProgressBar progressBar, int value) { progressBar?.Invoke(new System.Action(() => { ProgressBarWork.SetValue(progressBar, value); })); }
    }
}
