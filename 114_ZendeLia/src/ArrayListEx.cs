/*
 * Sorts an ArrayList in place and returns the same list, so calls can be chained. The caller's
 * Type picks the comparer. Menu items compare by Text and grid display columns by Name, both
 * ignoring case. Any other type falls back to the elements' own IComparable order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public static class ArrayListEx
    {
        public static ArrayList Sort(this ArrayList theArrayList, Type type)
        {
            if (type == typeof(ToolStripMenuItem))
            {
                theArrayList.Sort(new ToolStripMenuItemComparer());
            }
            else if (type == typeof(C1DisplayColumn))
            {
                theArrayList.Sort(new C1DisplayColumnComparer());
            }
            else
            {
                theArrayList.Sort();
            }

            return theArrayList;
        }

        /// <summary>
        /// If either element is not a ToolStripMenuItem, the pair compares as equal (0). Otherwise
        /// the Text values are compared ignoring case, so "open" and "Open" tie.
        /// </summary>
        class ToolStripMenuItemComparer : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                if (x is ToolStripMenuItem && y is ToolStripMenuItem)
                {
                    return new CaseInsensitiveComparer().Compare(((ToolStripMenuItem)x).Text, ((ToolStripMenuItem)y).Text);
                }
                return 0;
            }
        }

        class C1DisplayColumnComparer : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                if (x is C1DisplayColumn && y is C1DisplayColumn)
                {
                    return new CaseInsensitiveComparer().Compare(((C1DisplayColumn)x).Name, ((C1DisplayColumn)y).Name);
                }
                return 0;
            }
        }

    }
}
