/*
 * Flattens a tree view's nodes by recursion and searches them by FullPath. GetExpandedNodes
 * collects the paths of expanded nodes whose ancestors are also expanded. GetAllNodes gathers all
 * nodes in pre-order, and the path lookups scan that flattened list without regard to case.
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
            List<String> ExpandedNodes = new List<string>();

            foreach (TreeNode Node in treeView.Nodes)
            {
                // A collapsed node stops the descent, so expanded nodes below a collapsed parent
                // are left out.
                if (Node.IsExpanded)
                {
                    ExpandedNodes.Add(Node.FullPath);

                    // Each child goes through the TreeNode overload, which returns an empty list
                    // when that child is collapsed.
                    foreach (TreeNode Child in Node.Nodes)
                    {
                        ExpandedNodes.AddRange(GetExpandedNodes(Child));
                    }
                }
            }

            return ExpandedNodes;
        }

        public static List<String> GetExpandedNodes(this TreeNode Node)
        {
            List<String> ExpandedNodes = new List<string>();

            if (Node.IsExpanded)
            {
                ExpandedNodes.Add(Node.FullPath);

                foreach (TreeNode Child in Node.Nodes)
                {
                    ExpandedNodes.AddRange(GetExpandedNodes(Child));
                }
            }

            return ExpandedNodes;
        }

        public static List<TreeNode> GetAllNodes(this TreeView treeView)
        {
            List<TreeNode> List = new List<TreeNode>();

            // Each node is added before its descendants, so root A with children B and C yields A,
            // B, B's subtree, then C.
            foreach (TreeNode Node in treeView.Nodes)
            {
                List.Add(Node);

                foreach (TreeNode Child in Node.Nodes)
                {
                    List.AddRange(GetAllNodes(Child));
                }
            }

            return List;
        }

        public static List<TreeNode> GetAllNodes(this TreeNode Node)
        {
            List<TreeNode> List = new List<TreeNode>();

            List.Add(Node);

            foreach (TreeNode Child in Node.Nodes)
            {
                List.AddRange(GetAllNodes(Child));
            }

            return List;
        }

        public static TreeNode FindByPath(this TreeView treeView, String Path)
        {
            foreach (TreeNode Node in treeView.GetAllNodes())
            {
                // The first node in pre-order whose path matches is returned, so with duplicate
                // paths the earliest one wins; no match gives null.
                if (Node.FullPath.Equals(Path, StringComparison.OrdinalIgnoreCase))
                {
                    return Node;
                }
            }

            return null;
        }

        public static List<TreeNode> FindNodesInPath(this TreeView treeView, String Path)
        {
            List<TreeNode> NodesInPath = new List<TreeNode>();

            foreach (TreeNode Node in treeView.GetAllNodes())
            {
                // This is a plain prefix test on the text, so Root\Item also matches a sibling
                // named Root\Items, as well as the node itself and all its descendants.
                if (Node.FullPath.StartsWith(Path, StringComparison.OrdinalIgnoreCase))
                {
                    NodesInPath.Add(Node);
                }
            }


            return NodesInPath;
        }

        public static bool ContainsPath(this TreeView treeView, String Path)
        {
            foreach (TreeNode Node in treeView.GetAllNodes())
            {
                if (Node.FullPath.Equals(Path, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
