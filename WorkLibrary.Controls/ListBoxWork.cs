using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>ListBox.</summary>
    public static class ListBoxWork
    {
        /// <summary>Add the text string.
        /// <para>- CanBeUnique = Can't add the same object / item more then one time.</para> 
        /// <para>- !CanBeUnique = Can add the same object / item more then one time.</para> 
        /// </summary>
        public static void AddText(this ListBox listBox, string text, bool unique)
        {
            // Null box or null text leaves the list unchanged.
            if (listBox == null || text == null) return;
            if (unique)
            {
                // Uniqueness is an exact, case-sensitive string match against the existing items.
                if (!listBox.Items.Contains(text))
                    listBox.Items.Add(text);
            }
            else
                listBox.Items.Add(text);
        }
    }
}
