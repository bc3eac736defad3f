/*
 * Lets the user reorder tabs by dragging their headers. MouseDown stores the tab under the cursor
 * in the control's Tag. MouseMove with the left button starts a drag carrying that page. DragOver
 * swaps the dragged page with the hovered one and reselects it. MouseUp clears Tag, so Tag is
 * shared state owned by this feature.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>TabControl.</summary>
    public static class TabControlWork
    {
        /// <summary>Enable draging off of tabs.</summary>
        public static void TabControlEnableReordering(this TabControl tc)
        {
            if (tc == null) return;
            // Calling this twice attaches every handler twice. DragOver fires only if AllowDrop is
            // true, which the caller has to set.
            tc.MouseDown += new MouseEventHandler(TabControl_MouseDown);
            tc.MouseUp += new MouseEventHandler(TabControl_MouseUp);
            tc.MouseMove += new MouseEventHandler(TabControl_MouseMove);
            tc.DragOver += new DragEventHandler(TabControl_DragOver);
        }

        #region Work
        /// <summary>Get hover index.</summary>
        internal static int TabControlGetHoverTabIndex(this TabControl tc)
        {
            // A null control makes the lifted comparison false, so the loop is skipped and -1 is
            // returned. Cursor.Position is in screen coordinates, so it is converted to client
            // coordinates to match GetTabRect.
            for (int i = 0; i < tc?.TabPages.Count; i++)
            {
                Rectangle r = tc.GetTabRect(i);
                if (r.Contains(tc.PointToClient(Cursor.Position)))
                    return i;
            }
            return -1;
        }
        /// <summary>Swap the TabPage.</summary>
        internal static void TabControlSwapTabPages(this TabControl tc, TabPage src, TabPage dst)
        {
            int src_idx = tc.TabPages.IndexOf(src);
            int dst_idx = tc.TabPages.IndexOf(dst);
            // Both indexes are read before either move, because placing src first changes what
            // IndexOf would return. Each page is removed and inserted, since setting a page by
            // index while it is still in the collection drops another page under Mono.
            tc.TabPages.Remove(src);
            tc.TabPages.Insert(dst_idx, src);
            tc.TabPages.Remove(dst);
            tc.TabPages.Insert(src_idx, dst);
            tc.Refresh();
        }
        #endregion

        #region EventRegions
        /// <summary>Event - TabPage.</summary>
        internal static void TabControl_DragOver(object sender, DragEventArgs e)
        {
            var tc = (TabControl)sender;
            // Drags that carry no TabPage are ignored, leaving Effect unchanged.
            if (e.Data.GetData(typeof(TabPage)) == null) return;
            var src = (TabPage)e.Data.GetData(typeof(TabPage));
            int src_idx = tc.TabPages.IndexOf(src);
            int dst_idx = tc.TabControlGetHoverTabIndex();
            if (dst_idx < 0)
            {
                // The cursor is not over any tab header, so no drop is allowed there.
                e.Effect = DragDropEffects.None;
                return;
            }
            var dst = tc.TabPages[dst_idx];
            e.Effect = DragDropEffects.Move;
            // Hovering the dragged tab's own header keeps Move but swaps nothing.
            if (src == dst) return;
            Rectangle src_r = tc.GetTabRect(src_idx);
            Rectangle dst_r = tc.GetTabRect(dst_idx);
            // When the dragged tab is narrower, the swap waits until the cursor enters the last
            // (moving right) or first (moving left) src-width of the target. The cursor then lands
            // on the moved tab, which stops the tabs from swapping back. For example, with src
            // width 60 and a target at X=200 with width 100, moving right swaps once x > 240. e.X
            // is in screen coordinates, so the control's screen origin is subtracted.
            if (src_r.Width < dst_r.Width)
            {
                Point tcLoc = tc.PointToScreen(Point.Empty);
                if (src_idx < dst_idx)
                {
                    if (e.X - tcLoc.X > dst_r.X + dst_r.Width - src_r.Width)
                        tc.TabControlSwapTabPages(src, dst);
                }
                else if (src_idx > dst_idx)
                {
                    if (e.X - tcLoc.X < dst_r.X + src_r.Width)
                        tc.TabControlSwapTabPages(src, dst);
                }
            }
            else
                tc.TabControlSwapTabPages(src, dst);
            // The dragged page stays selected at its new index.
            tc.SelectedIndex = tc.TabPages.IndexOf(src);
        }
        /// <summary>Event - TabPage.</summary>
        internal static void TabControl_MouseMove(object sender, MouseEventArgs e)
        {
            var tc = (TabControl)sender;
            if (e.Button != MouseButtons.Left || tc.Tag == null)
                return;
            var tabpage = (TabPage)tc.Tag;
            // DoDragDrop runs until the drag ends, and the swaps happen in DragOver meanwhile.
            tc.DoDragDrop(tabpage, DragDropEffects.All);
            // The drag takes the mouse-up, so the page is cleared here.
            tc.Tag = null;
        }
        /// <summary>Event - TabPage.</summary>
        internal static void TabControl_MouseUp(object sender, MouseEventArgs e) { ((TabControl)sender).Tag = null; }
        /// <summary>Event - TabPage.</summary>
        internal static void TabControl_MouseDown(object sender, MouseEventArgs e)
        {
            var tc = (TabControl)sender;
            int index = tc.TabControlGetHoverTabIndex();
            // A press outside every header stores nothing.
            if (index >= 0)
                tc.Tag = tc.TabPages[index];
        }
        #endregion
    }
}
