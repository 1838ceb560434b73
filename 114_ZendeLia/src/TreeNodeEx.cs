using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class TreeNodeEx
    {
        public static String GetRootNode(this TreeNode theNode)
        {
            if (theNode != null)
            {
                // A root and a child both return the root's Text, because FullPath
                // is built from Text.
                if (theNode.Parent == null)
                    return theNode.Text;
                // Assumes the default backslash PathSeparator. FullPath throws for a node not in a
                // TreeView.
                return theNode.FullPath.Substring(0, theNode.FullPath.IndexOf('\\'));
            }
            return null;
        }
    }
}
