/*
 * xUnit tests for the WorkLibrary.Controls extensions on standard WinForms controls. Tests that
 * need a shown form, the real cursor or calls from a worker thread start with InProgram.Run. That
 * method reruns only the calling method in a child process and returns false in the runner, so the
 * body runs only in the child. Tree() builds a fresh copy of the same tree for each tree test,
 * padded with a hundred extra nodes so that a search in an unstable order would show.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WorkLibrary.Controls;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ItemsAreAddedUniqueOrNotAndTheSelectedOneIsRead()
        {
            var combo = new ComboBox();
            var list = new ListBox();
            // Each item is added once with true and once, with "!", with false, so the second "a"
            // is dropped but the second "a!" is kept: a, a!, a!, b, b!.
            foreach (string item in new[] { "a", "a", "b" })
            {
                combo.AddItem(item, true);
                combo.AddItem(item + "!", false);
                list.AddText(item, true);
                list.AddText(item + "!", false);
            }
            Assert.Equal(new object[] { "a", "a!", "a!", "b", "b!" }, combo.Items.Cast<object>());
            Assert.Equal(new object[] { "a", "a!", "a!", "b", "b!" }, list.Items.Cast<object>());
            // In that order index 3 is "b".
            combo.SelectedIndex = 3;
            Assert.Equal("b", combo.GetSelectedItem());
        }

        [Fact]
        public void ControlsAreSetFromAnotherThread()
        {
            if (!InProgram.Run(this)) return;
            var form = new Form();
            var combo = new ComboBox();
            var list = new ListBox();
            var bar = new ProgressBar();
            form.Controls.AddRange(new Control[] { combo, list, bar });
            // The form is shown so the controls have window handles before the worker thread
            // touches them.
            form.Show();
            object selected = "unset";
            var worker = new Thread(() =>
            {
                form.SetText("from worker");
                list.Enable(false);
                bar.Visible(false);
                InvokeControl.ComboBoxAddItem(combo, "x", true);
                InvokeControl.ComboBoxAddItem(combo, "x", true);
                list.ListBoxAddText("y", false);
                InvokeControl.ProgressBarSetLimits(bar, 10, 20);
                InvokeControl.ProgressBarSetValue(bar, 15);
                // The combo has no selection, so this read is expected to give null.
                selected = InvokeControl.ComboBoxGetSelectedItem(combo);
            });
            worker.Start();
            // While it waits for the worker, Until keeps processing this thread's messages, for at
            // most about ten seconds.
            Assert.True(Dialogs.Until(() => !worker.IsAlive));
            Assert.Equal("from worker", form.Text);
            Assert.False(list.Enabled);
            Assert.False(bar.Visible);
            Assert.Equal(new object[] { "x" }, combo.Items.Cast<object>());
            Assert.Equal(new object[] { "y" }, list.Items.Cast<object>());
            // The 10 to 20 range is applied first, so 15 falls inside it and is kept.
            Assert.Equal(new[] { 10, 20, 15 }, new[] { bar.Minimum, bar.Maximum, bar.Value });
            Assert.Null(selected);
        }

        [Fact]
        public void ImageIsZoomedWhenLargerThanTheBoxElseCentred()
        {
            // The box is 50x50, so the 80x10 image, wider than the box, is expected zoomed and the
            // 20x20 one centred.
            var box = new PictureBox { Size = new Size(50, 50) };
            string folder = Path.GetTempPath();
            foreach (var size in new[] { new Size(80, 10), new Size(20, 20) })
            {
                string file = Path.Combine(folder, "picture" + size.Width + ".png");
                // The bitmap is disposed once saved, so SetImage reads the image from the file
                // alone.
                using (var image = new Bitmap(size.Width, size.Height)) image.Save(file, ImageFormat.Png);
                PictureBoxWork.SetImage(box, file);
                Assert.Equal(size, box.BackgroundImage.Size);
                Assert.Equal(size.Width > 50 ? ImageLayout.Zoom : ImageLayout.Center, box.BackgroundImageLayout);
            }
            // A missing file is expected to clear the background image rather than throw.
            PictureBoxWork.SetImage(box, Path.Combine(folder, "missing.png"));
            Assert.Null(box.BackgroundImage);
        }

        [Fact]
        public void ProgressBarKeepsAValidRangeAndDropsValuesOutsideIt()
        {
            var bar = new ProgressBar();
            // Expected trace: -3 to 0 becomes 0 to 1; 5 to 5 becomes 5 to 6; 9 to 2, minimum above
            // maximum, leaves 5 to 6; then 6 is kept and 7, above the maximum, is dropped.
            ProgressBarWork.SetLimits(bar, -3, 0);
            Assert.Equal(new[] { 0, 1 }, new[] { bar.Minimum, bar.Maximum });
            ProgressBarWork.SetLimits(bar, 5, 5);
            Assert.Equal(new[] { 5, 6 }, new[] { bar.Minimum, bar.Maximum });
            ProgressBarWork.SetLimits(bar, 9, 2);
            Assert.Equal(new[] { 5, 6 }, new[] { bar.Minimum, bar.Maximum });
            ProgressBarWork.SetValue(bar, 6);
            ProgressBarWork.SetValue(bar, 7);
            Assert.Equal(6, bar.Value);
        }

        [Fact]
        public void DraggedTabSwapsWithTheTabUnderTheCursor()
        {
            if (!InProgram.Run(this)) return;
            var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            var tabs = new TabControl { Location = new Point(100, 50), Size = new Size(300, 200), AllowDrop = true };
            foreach (string name in new[] { "One", "Two", "Three, the widest" }) tabs.TabPages.Add(name, name);
            form.Controls.Add(tabs);
            tabs.TabControlEnableReordering();
            form.Show();
            // DoEvents lets the form lay out its tabs before GetTabRect measures them.
            Application.DoEvents();
            Rectangle three = tabs.GetTabRect(2);
            // Past the target's right edge less the dragged tab's width, in a control away from its parent's origin.
            Cursor.Position = tabs.PointToScreen(new Point(three.Right - 5, three.Y + three.Height / 2));
            // The cursor move may take effect later, so the test waits until it is really over tab
            // three.
            Assert.True(Dialogs.Until(() => tabs.RectangleToScreen(three).Contains(Cursor.Position)));
            // The drag data carries the first page, as dragging tab One would.
            var drag = new DragEventArgs(new DataObject(tabs.TabPages[0]), 1, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.All, DragDropEffects.None);
            // OnDragOver is protected, so reflection calls it to run the DragOver handlers as if
            // the drag moved over the control.
            typeof(Control).GetMethod("OnDragOver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, new object[] { drag });
            // One and Three swap places while Two stays put, and the dragged page stays selected
            // at its new index, 2.
            Assert.Equal(new[] { "Three, the widest", "Two", "One" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(2, tabs.SelectedIndex);
        }

        /// <summary>
        /// The shape is Root holding A and B, with A holding AB (which holds C) and then A0 to A99;
        /// every node's name equals its text.
        /// </summary>
        static TreeView Tree()
        {
            var tree = new TreeView();
            TreeNode root = tree.Nodes.Add("Root", "Root");
            TreeNode a = root.Nodes.Add("A", "A");
            a.Nodes.Add("AB", "AB").Nodes.Add("C", "C");
            root.Nodes.Add("B", "B");
            // Many later matches, so that an unordered search shows.
            for (int i = 0; i < 100; i++) a.Nodes.Add("A" + i, "A" + i);
            return tree;
        }

        [Fact]
        public void ExpandedStateIsSavedAndRestored()
        {
            TreeView tree = Tree();
            tree.Nodes[0].Expand();
            tree.Nodes[0].Nodes[0].Expand();
            var state = tree.Nodes.SaveTreeState();
            // Only expanded nodes are saved; AB has a child but is collapsed, so it is left out.
            Assert.Equal(new[] { "Root", "A" }, state);
            TreeView restored = Tree();
            restored.RestoreTreeState(state);
            // FlattenTree is expected in breadth-first order: Root, then its children A and B,
            // then A's children AB and A0 and so on.
            Assert.Equal(new[] { "Root", "A" }, restored.FlattenTree().Where(n => n.IsExpanded).Select(n => n.Name));
            // A restore changes only expansion, so all 105 nodes remain: five named ones plus A0
            // to A99.
            Assert.Equal(new[] { "Root", "A", "B", "AB", "A0" }, restored.FlattenTree().Take(5).Select(n => n.Name));
            Assert.Equal(105, restored.FlattenTree().Count());
        }

        [Fact]
        public void NodeIsFoundByNameInTreeOrderPassingOverTheSelectedOne()
        {
            TreeView tree = Tree();
            // The second call, with B selected, moves past it to AB, so a name that only contains
            // the text also matches, and B comes first because it precedes AB in breadth-first
            // order.
            Assert.True(tree.FindNodeName("B", true, true, false));
            Assert.Equal("B", tree.SelectedNode.Name);
            Assert.True(tree.FindNodeName("B", true, true, false));
            Assert.Equal("AB", tree.SelectedNode.Name);
            Assert.False(tree.FindNodeName("D", true, true, true));
            for (int i = 0; i < 200; i++)
            {
                // With no selection, every one of the 200 runs must find A first; a search in a
                // changing order would sometimes pick one of the A-numbered nodes instead.
                tree.SelectedNode = null;
                tree.FindNodeName("A", false, true, false);
                Assert.Equal("A", tree.SelectedNode.Name);
            }
        }

        [Fact]
        public void NodeIsFoundByPathTakingTheFirstInTreeOrder()
        {
            TreeView tree = Tree();
            for (int i = 0; i < 200; i++)
            {
                // Unlike the name search, this finds the selected node again on every repeat, and
                // expands it.
                Assert.True(tree.FindNodePath("Root\\A", true, true));
                Assert.Equal("Root\\A", tree.SelectedNode.FullPath);
                Assert.True(tree.SelectedNode.IsExpanded);
            }
            // A path whose last part names no node gives false.
            Assert.False(tree.FindNodePath("Root\\D", true, true));
        }
    }
}
