/*
 * Collects and searches TreeView nodes by recursive descent. GetExpandedNodes returns FullPath
 * strings and descends only through expanded branches, so an expanded node under a collapsed
 * parent is left out. GetAllNodes lists every node in depth-first pre-order. The search methods
 * rebuild that full list on every call and compare FullPath ignoring case, so the paths given must
 * use the TreeView's PathSeparator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class TreeViewEx
    {
        public static List<String> GetExpandedNodes(this TreeView treeView)
        {
            List<String> oList = new List<String>();

            foreach (TreeNode Node in treeView.Nodes)
            {
                if (Node.IsExpanded)
                {
                    oList.Add(Node.FullPath);

                    // Each child recurses through the TreeNode overload, which adds the child only
                    // if it is itself expanded.
                    foreach (TreeNode child in Node.Nodes)
                        oList.AddRange(GetExpandedNodes(child));
                }
            }

            return oList;
        }

        public static List<String> GetExpandedNodes(this TreeNode Node)
        {
            List<String> oList = new List<String>();

            if (Node.IsExpanded)
            {
                oList.Add(Node.FullPath);

                foreach (TreeNode child in Node.Nodes)
                    oList.AddRange(GetExpandedNodes(child));
            }

            return oList;
        }

        public static List<TreeNode> GetAllNodes(this TreeView treeView)
        {
            List<TreeNode> lNodes = new List<TreeNode>();

            foreach (TreeNode Node in treeView.Nodes)
            {
                lNodes.Add(Node);

                foreach (TreeNode child in Node.Nodes)
                    lNodes.AddRange(GetAllNodes(child));
            }

            return lNodes;
        }

        public static List<TreeNode> GetAllNodes(this TreeNode Node)
        {
            List<TreeNode> lNodes = new List<TreeNode>();
            // Each parent comes before its children; for a tree A{B{C},D} the order is A, B, C, D.
            lNodes.Add(Node);

            foreach (TreeNode child in Node.Nodes)
                lNodes.AddRange(GetAllNodes(child));

            return lNodes;
        }

        /// <summary>
        /// Returns the first match in pre-order. When siblings share the same text, and so the same
        /// path, the later nodes are never returned.
        /// </summary>
        public static TreeNode FindByPath(this TreeView treeView, string Path)
        {
            foreach (TreeNode Node in GetAllNodes(treeView))
                if (Node.FullPath.Equals(Path, StringComparison.OrdinalIgnoreCase))
                    return Node;

            return null;
        }

        /// <summary>
        /// A plain text prefix test: "A\B" matches the node A\B itself and "A\Bx" as well as the
        /// descendants of A\B.
        /// </summary>
        public static List<TreeNode> FindNodesInPath(this TreeView treeView, string Path)
        {
            List<TreeNode> Nodes = new List<TreeNode>();
            foreach (TreeNode Node in GetAllNodes(treeView))
                if (Node.FullPath.StartsWith(Path, StringComparison.OrdinalIgnoreCase))
                    Nodes.Add(Node);

            return Nodes;
        }

        /// <summary>
        /// Same test as FindByPath, reporting only whether a match exists.
        /// </summary>
        public static bool ContainsPath(this TreeView treeView, string Path)
        {
            foreach (TreeNode Node in GetAllNodes(treeView))
                if (Node.FullPath.Equals(Path, StringComparison.OrdinalIgnoreCase))
                    return true;

            return false;
        }
    }
}
