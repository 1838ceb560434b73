/*
 * Sorts an ArrayList in place through an extension method that picks a comparer from the element
 * type the caller names. Menu items are compared by Text and grid display columns by Name, both
 * case-insensitively. Any other type falls back to the elements' own IComparable ordering. The
 * same list instance is returned so calls can be chained.
 */
using System;
using System.Collections;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
	public static class ArrayListEx
	{
		#region ArrayList extentions

		public static ArrayList Sort(this ArrayList theArrayList, Type type)
		{
			if (type == typeof(System.Windows.Forms.ToolStripMenuItem))
				theArrayList.Sort(new ToolStripMenuItemComparer());
			else if (type == typeof(C1DisplayColumn))
				theArrayList.Sort(new C1DisplayColumnComparer());
			else
				theArrayList.Sort();
			return theArrayList;
		}

		#endregion ArrayList extentions

		#region Comparers

		private class ToolStripMenuItemComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				if (x is System.Windows.Forms.ToolStripMenuItem && y is System.Windows.Forms.ToolStripMenuItem)
					return new CaseInsensitiveComparer().Compare(((System.Windows.Forms.ToolStripMenuItem)x).Text, ((System.Windows.Forms.ToolStripMenuItem)y).Text);
				// Pairs where either element is not a menu item count as equal, so such elements
				// get no defined order.
				return 0;
			}
		}

		private class C1DisplayColumnComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				if (x is C1DisplayColumn && y is C1DisplayColumn)
					return new CaseInsensitiveComparer().Compare(((C1DisplayColumn)x).Name, ((C1DisplayColumn)y).Name);
				return 0;
			}
		}

		#endregion Comparers

	}
}
