using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Class to handle the actions pertaining to Facilities.
	/// </summary>
	public class dataServer : dataBaseClass
	{
		public const string Name = "Server";

		bool _allowFacChange;
		bool _allowManualServerEntry;
		public override string BaseName { get { return Name; } }
		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set { _allowFacChange = value; }
		}

		public bool AllowManualServerEntry
		{
			get { return _allowManualServerEntry; }
			set { _allowManualServerEntry = value; }
		}

		public dataServer() { }
		/// <summary>
		/// Constructor
		/// </summary>
		public dataServer(bool allowManualServerEntry) { AllowManualServerEntry = allowManualServerEntry; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="theGrid"></param>
		/// <param name="ID"></param>
		public dataServer(ZendeLiaGrid theGrid, string ID)
		{
			grid = theGrid;
			// A null or empty ID falls back to the class Name, which the grid then uses as its ID.
			grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
			grid.Text = Text;
			InitGrid();
		}

		/// <summary>
		/// manufactures a dummy data table since there is not source stream to receive a row.
		/// </summary>
		/// <returns></returns>
		public override DataTable GetSchema()
		{
			DataTable tableSchema = new DataTable();
			// The single column is named after the class, and 2047 sets the longest server name it
			// accepts.
			tableSchema.Columns.Add(Name).MaxLength = 2047;
			return tableSchema;
		}

		/// <summary>
		/// Retrieves the stream of rows for possible acceptance to the datagrid.
		/// </summary>
		/// <returns></returns>
		public override DataTable FetchRawData(object Argument)
		{
			// Get the list
			DataTable returnTable = GetSchema();
			// Every call enumerates the servers again; the list is never cached.
			foreach (string srvr in new dataServerEnum())
			{
				returnTable.Rows.Add(srvr);
			}

			return returnTable;
		}

		/// <summary>
		/// Saves any data changes to a row, at the source acquisition of the real data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (e.IsRejectChanging()) return;
			// Nothing is stored anywhere, so edits are only accepted into the in-memory table.
			e.Row.AcceptChanges();
		}

		#region Grid Stuff

		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
			{
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}_Main.htm", GetType().Name));
			}
			// Only one server can be picked at a time.
			grid.ZendeLia_AllowMultiSelect = false;

			base.grid_InitialLayout();
		}

		/// <summary>
		/// One of the few windows event to pass back the a selection event
		/// </summary>
		/// <param name="sender">tends to be a TableLayoutPanel or a ToolStrip</param>
		/// <param name="e"></param>
		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			if (sender is ToolStripItem)
			{
				// Toolbar actions turn off row editing, so the list can be picked from but not
				// changed.
				grid.ZendeLia_AllowEditRows = false;
			}
		}
		#endregion

		#region Picklist Stuff

		/// <summary>
		/// After specific choices are made, allow the customization of the datagrid
		/// </summary>
		public override void PickList_InitGrid()
		{
			dlgPickList.StatusText = "Select a single Server from the list.";
			// The picklist only offers manual entry when this instance was built to allow it.
			dlgPickList.AllowManualServerEntry = AllowManualServerEntry;
			base.PickList_InitGrid();
		}
		#endregion
	}
}
