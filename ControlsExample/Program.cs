/*
 * Builds one window holding a combo box, list, progress bar, label, picture box, tabs and tree,
 * and runs the WorkLibrary.Controls calls on them. Before Application.Run it loads the picture
 * from the first argument, adds three reorderable tabs and builds a small tree. Once the form is
 * shown, the tree's expanded state is saved, collapsed and restored, and two searches run. A
 * background thread then fills the combo and list, advances the progress bar step by step, and
 * finally writes its counts plus the earlier search results into the label.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WorkLibrary.Controls;

namespace ControlsExample
{
    /// <summary>A window that shows each call of WorkLibrary.Controls; the image file is the first argument.</summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // A 620x400 client area fits three columns: the controls on the left span x 10 to 160,
            // the picture 170 to 320 and the tabs 330 to 610, with the tree below the picture and
            // tabs down to y 390.
            var form = new Form { Text = "WorkLibrary.Controls example", ClientSize = new Size(620, 400) };
            var combo = new ComboBox { Location = new Point(10, 10), Width = 150 };
            var list = new ListBox { Location = new Point(10, 40), Size = new Size(150, 120) };
            var progress = new ProgressBar { Location = new Point(10, 170), Width = 150 };
            var status = new Label { Location = new Point(10, 200), Size = new Size(150, 190) };
            var picture = new PictureBox { Location = new Point(170, 10), Size = new Size(150, 150), BorderStyle = BorderStyle.FixedSingle };
            var tabs = new TabControl { Location = new Point(330, 10), Size = new Size(280, 150), AllowDrop = true };
            var tree = new TreeView { Location = new Point(170, 170), Size = new Size(440, 220) };
            form.Controls.AddRange(new Control[] { combo, list, progress, status, picture, tabs, tree });

            // Without an argument the picture box stays empty.
            if (args.Length > 0) PictureBoxWork.SetImage(picture, args[0]);
            foreach (string name in new[] { "One", "Two", "Three" }) tabs.TabPages.Add(name, name);
            // The tab control was created with AllowDrop true, which WinForms needs before it
            // raises drag events on it.
            tabs.TabControlEnableReordering();
            // Nodes.Add(key, text) returns the new node, so a is Root\A; B goes under A and C
            // under a.Parent, giving Root with children A (holding B) and C.
            TreeNode a = tree.Nodes.Add("Root", "Root").Nodes.Add("A", "A");
            a.Nodes.Add("B", "B");
            a.Parent.Nodes.Add("C", "C");

            // This runs once the window is on screen, so the tree is searched and the worker
            // thread updates controls that already exist.
            form.Shown += (sender, e) =>
            {
                tree.ExpandAll();
                // The state is a list of node names, as string.Join prints it below.
                var state = tree.Nodes.SaveTreeState();
                tree.CollapseAll();
                // Collapsing first shows that the saved names alone bring the expansion back.
                tree.RestoreTreeState(state);
                // After each search the SelectedNode's FullPath is read, so the line shows which
                // node that call left selected; ?. prints nothing when none is.
                string found = "Saved expanded: " + string.Join(", ", state) +
                    "\nFindNodeName C: " + tree.FindNodeName("C", false, true, true) + ", selected " + tree.SelectedNode?.FullPath +
                    "\nFindNodePath Root\\A\\B: " + tree.FindNodePath("Root\\A\\B", true, true) + ", selected " + tree.SelectedNode?.FullPath;
                Console.WriteLine(found);
                new Thread(() =>
                {
                    // "apple" appears twice, so the combo, added with true, keeps one (3 items)
                    // and the list, added with false, keeps both (4 items).
                    string[] items = { "apple", "apple", "pear", "plum" };
                    // A 0 to 4 range makes each of the four steps fill a quarter of the bar.
                    InvokeControl.ProgressBarSetLimits(progress, 0, items.Length);
                    for (int i = 0; i < items.Length; i++)
                    {
                        InvokeControl.ComboBoxAddItem(combo, items[i], true);
                        list.ListBoxAddText(items[i], false);
                        InvokeControl.ProgressBarSetValue(progress, i + 1);
                        Thread.Sleep(300);
                    }
                    string filled = "ComboBox (unique): " + combo.Items.Count + " items\nListBox: " + list.Items.Count + " items\n";
                    Console.WriteLine(filled);
                    // The text is set from the worker thread, as the tests also do with SetText.
                    status.SetText(filled + found);
                }) { IsBackground = true }.Start();
            };
            // Run blocks until the window closes; the background thread does not keep the process
            // alive after that.
            Application.Run(form);
        }
    }
}
