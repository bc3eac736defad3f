using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>TreeView.</summary>
    public static class TreeViewWork
    {
        /// <summary>Save the TreeNodeCollection.</summary>
        public static List<string> SaveTreeState(this TreeNodeCollection nodes)
        {
            List<string> coll = new List<string>();
            foreach (TreeNode treeNode in nodes)
            {
                // Only names are stored, so nodes that share a name cannot be told apart when
                // restoring.
                if (treeNode.IsExpanded) coll.Add(treeNode.Name);
                coll.AddRange(treeNode.Nodes.SaveTreeState());
            }
            return coll;
        }
        /// <summary>Restore the TreeView.</summary>
        public static void RestoreTreeState(this TreeView tree, List<string> treeState)
        {
            foreach (string s in treeState)
            {
                // Only the first match by name is expanded, searching all levels; names that are
                // not found are skipped.
                TreeNode[] result = tree.Nodes.Find(s, true);
                if (result.Length != 0)
                    result[0].Expand();
            }
        }
        /// <summary>Get all nodes, in pseudo-flat-thread, from TreeView.</summary>
        public static IEnumerable<TreeNode> FlattenTree(this TreeView tv) { return FlattenTree(tv.Nodes); }
        /// <summary>Get all nodes, in pseudo-flat-thread, from TreeNodeCollection.</summary>
        public static IEnumerable<TreeNode> FlattenTree(this TreeNodeCollection coll) { return coll.Cast<TreeNode>().Concat(coll.Cast<TreeNode>().SelectMany(x => FlattenTree(x.Nodes))); }
        /// <summary>Find the node.</summary>
        /// <param name="tv">TreeView.</param>
        /// <param name="nodeName">Name of node, for search.</param>
        /// <param name="expand">Expand the node / folder.</param>
        /// <param name="select">Select the node / folder.</param>
        /// <param name="equal">Search full equal names, or part of names.</param>
        public static bool FindNodeName(this TreeView tv, string nodeName, bool expand, bool select, bool equal)
        {
            if (tv == null || nodeName == null) return false;
            TreeNode[] nodes = null;

            // AsOrdered keeps tree order, so the first matching node is the same on every call.
            if(equal) nodes = tv.FlattenTree().AsParallel().AsOrdered().Where(r => r.Name == nodeName).ToArray(); // strict equality, only
            else nodes = tv.FlattenTree().AsParallel().AsOrdered().Where(r => (r.Name).Contains(nodeName)).ToArray(); // strict equality, and other strings, too.
            if (nodes == null || nodes.Length == 0) return false;
            for(int i = 0;i < nodes.Length ; ++i)
            {
                if(ActOnNode(tv, nodes[i],expand,select)) break;
            }
            // True means some node matched, even if none was expanded or selected.
            return true;bool ActOnNode(TreeView tv_, TreeNode node, bool expand_, bool select_)
            {
                // The node already selected is passed over; any other node is acted on.
                if (tv_.SelectedNode != node)
                {
                    if (expand_) node.Expand();
                    if(select_) { tv.SelectedNode = node; } return true;
                } return false;
            }
        }
        /// <summary>Find the full path node.</summary>
        /// <param name="tv">TreeView.</param>
        /// <param name="fullPath">FullPath of node, for search.</param>
        /// <param name="expand">Expand the node / folder.</param>
        /// <param name="select">Select the node / folder.</param>
        public static bool FindNodePath(this TreeView tv, string fullPath, bool expand, bool select)
        {
            if (tv == null || fullPath == null) return false;
            // Matches any node whose full path contains the text, so a short path can match a
            // deeper node; the first match in tree order is taken.
            TreeNode[] nodes = tv.FlattenTree().AsParallel().AsOrdered().Where(r => (r.FullPath).Contains(fullPath)).ToArray(); 
            if (nodes == null || nodes.Length == 0) return false;
            if(expand) nodes[0].Expand();
            if(select) tv.SelectedNode = nodes[0];
            return true;
        }
    }
}
