using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>ComboBox.</summary>
    public static class ComboBoxWork
    {
        /// <summary>Add the object / item.<para>- CanBeUnique = Can't add the same string more then one time.<para>- !CanBeUnique = Can add the same string more then one time.</para></para></summary>
        public static void AddItem(this ComboBox comboBox, object item, bool unique)
        {
            // A null box or null item does nothing, so callers need no check of their own.
            if (comboBox == null || item == null) return;
            if (unique)
            {
                // Duplicates are found with Items.Contains, which compares by Equals, so two
                // distinct objects that are equal count as the same item.
                if (!comboBox.Items.Contains(item))
                    comboBox.Items.Add(item);
            }
            else
                comboBox.Items.Add(item);
        }
        /// <summary>Get SelectedItem.</summary>
        public static object GetSelectedItem(this ComboBox comboBox) { return comboBox?.SelectedItem; }
    }
}
