using ZendeLia;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class TreeNodeEx
    {
        /// <summary>
        /// For a root node, returns its Text. Otherwise returns the first FullPath segment (the
        /// root's Text), which requires the TreeView's PathSeparator to be a backslash.
        /// </summary>
        public static string GetRootNode(this TreeNode theNode)
        {
            if (theNode != null)
            {
                if (theNode.Parent == null)
                    return theNode.Text;

                return theNode.FullPath.Substring(0, theNode.FullPath.IndexOf('\\'));
            }

            return null;
        }
    }
}
