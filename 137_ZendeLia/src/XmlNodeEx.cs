/*
 * Reads the inner text of a node chosen by an XPath expression and shows an error message box when
 * the node is missing.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace ZendeLia
{
    public static class XmlNodeEx
    {
        public static String SelectNodeTextOrReportError(this XmlNode theNode, String NodeToSelect)
        {
            // Empty is returned both for a null node and for a missing item; only the missing item
            // shows a message.
            String Value = string.Empty;

            if (theNode != null)
            {
                XmlNode Node = theNode.SelectSingleNode(NodeToSelect);
                if (Node == null)
                    ZendeLiaMessageBox.Show("The item named above was not found in this report source.", "Item '" + NodeToSelect + "' Not Found",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else Value = Node.InnerText;
            }

            return Value;
        }
    }
}
