/*
 * Holds a report's name, an optional state abbreviation and an editor string, shows the name as
 * its text, and orders items by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid.Viewer;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ZendeLia
{
	// Define a class to encapsulate list information.
	class ReportListItem : IComparable
	{
    private string _name;
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
    private string _stateAbbreviation;
    public string StateAbbreviation
    {
      get { return _stateAbbreviation; }
      set { _stateAbbreviation = value; }
    }
    private string _editor;
    public string Editor
    {
      get { return _editor; }
      set { _editor = value; }
    }

    /// <summary>
    /// Passes null for the state abbreviation to the three-argument constructor.
    /// </summary>
    public ReportListItem(string Name, string Editor)
			: this(Name, null, Editor)
		{}

    public ReportListItem(string Name, string StateAbbreviation, string Editor)
		{
			_name = Name;
      _stateAbbreviation = StateAbbreviation;
      _editor = Editor;
		}
		/// <summary>
		/// Returns only the name, so the item's text shows neither the state abbreviation nor the
		/// editor.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}

    /// <summary>
    /// obj must be a ReportListItem for the cast; the names are compared with string.CompareTo.
    /// </summary>
    public int CompareTo(object obj)
    {
      string otherName = ((ReportListItem)obj).Name;
      if (!(string.IsNullOrEmpty(otherName)))
		  {
		    return this.Name.CompareTo(otherName);
		  }
		  else
		  {
		    // An item whose other name is null or empty always counts as smaller; for example,
		    // comparing "Ohio" with "" gives -1.
		    return -1;
		  }
    }
	}
}
