using ZendeLia;
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class SplitContainerEx
    {
        /// <summary>
        /// The key joins the form name and the container name, so same-named splitters on different
        /// forms stay apart. The container must already be on a form.
        /// </summary>
        public static bool SavePosition(this SplitContainer theValue)
        {
            return dataUserInfo.SetItemData(dataUserInfo.Category.SplitterPosition, theValue.FindForm().Name + theValue.Name, theValue.SplitterDistance);
        }

        public static void LoadPosition(this SplitContainer theValue)
        {
            Object Value = dataUserInfo.GetItemData(dataUserInfo.Category.SplitterPosition, theValue.FindForm().Name + theValue.Name);
            if (Value != null && Value is int)
            {
                int iValue = (int)Value;
                // Only a distance that fits the current size is applied. For example, with a vertical
                // splitter of Width 500, SplitterWidth 4 and Panel2MinSize 25, values up to 471 are accepted.
                int iSize = theValue.Orientation == Orientation.Horizontal ? theValue.Height : theValue.Width;
                if (iValue >= theValue.Panel1MinSize && iValue <= (iSize - theValue.SplitterWidth - theValue.Panel2MinSize))
                    theValue.SplitterDistance = (int)Value;
            }
        }
    }
}
