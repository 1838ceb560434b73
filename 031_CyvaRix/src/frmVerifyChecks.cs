/*
 * A Windows Forms dialog for one report's XML. It shows yes/no radio pairs, paired checkboxes,
 * text and calendar fields, and a grid of filter-event rows, and writes edits back into the same
 * XmlDocument. The constructor stores an optional ReportMap and report ID. Load adds an OK button
 * only when there is no map. Shown fills every control from the Reporting node and the grid from
 * the Section nodes, so ReportSource must be set, or LoadFromReportMap called, before the form is
 * shown. Change handlers raise HasChanges; the OK button and SaveToReportMap both funnel into
 * SaveReportSource, and SaveToReportMap then writes the document to the Reports table when an ID
 * is known.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// The form works in two modes, decided by whether a ReportMap was passed. With no map it is a
	/// standalone dialog closed by its own OK button. With a map, the host drives loading and
	/// saving through LoadFromReportMap and SaveToReportMap.
	/// </summary>
	public class frmVerifyChecks : System.Windows.Forms.Form, ZendeLia.IReportVerifyDialog
	{		
		/// <summary>
		/// Null means standalone mode; both the constructor and the Load handler test it.
		/// </summary>
		private ZendeLia.ReportMap _map;
		/// <summary>
		/// Dirty flag that gates every save. Control handlers set it true, the grid event copies
		/// the grid's own flag into it, and Shown resets it to false after populating.
		/// </summary>
		private bool _hasChanges;

		public bool HasChanges
		{
			get { return this._hasChanges; }
			set { this._hasChanges = value; }
		}

		/// <summary>
		/// Starts as an empty document rather than null, so Shown takes its loading branch unless a
		/// caller assigns null. With an empty document the Reporting lookup finds nothing and the
		/// grid is built with headers and no rows.
		/// </summary>
		private System.Xml.XmlDocument _reportSource = new XmlDocument();
		public XmlDocument ReportSource
		{
			get { return this._reportSource; }
			set { this._reportSource = value; }
		}

        /// <summary>
        /// int.MinValue is the sentinel for no database row; LoadFromReportMap and SaveToReportMap
        /// skip all SQL work while it holds.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Defaults to the construction time and is replaced by the map's ReportDate variable when
        /// a map is given.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;
        /// <summary>
        /// Chains with a null map and the sentinel ID, producing the standalone mode.
        /// </summary>
        public frmVerifyChecks() : this(null, int.MinValue) { }
        /// <summary>
        /// ReportID is kept only when Map is non-null, so an ID passed without a map is dropped and
        /// nothing reaches the database.
        /// </summary>
        public frmVerifyChecks(ZendeLia.ReportMap Map, int ReportID)
		{
			InitializeComponent();
			// Stays None unless btnOK_Click sets OK, so closing the form any other way does not
			// report OK.
			this.DialogResult = System.Windows.Forms.DialogResult.None;
			
			//	Initialize the report data, if reportmap is available.
			this._map = Map;
			if (this._map != null)
			{
				this._reportID = ReportID;
				// Only the map-backed mode reads the report date from the map's ReportDate
				// variable.
				ReportDate = this._map.GetVariable("ReportDate").Value.ToDateTime();
			}

		}

		/// <summary>
		/// Standalone mode has no host to call SaveToReportMap, so it gets a right-aligned OK
		/// button on the status strip. The layout is switched from Table to
		/// HorizontalStackWithOverflow because a ToolStrip honours item Alignment only in that
		/// layout.
		/// </summary>
		private void frmVerifyChecks_Load(object sender, System.EventArgs e)
		{
			//	If this is a standalone report then display the OK button.
			if(this._map == null)
			{
				System.Windows.Forms.ToolStripButton btnSave = new ToolStripButton();
				btnSave.Name = "btnOK";
				btnSave.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
				btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
				btnSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
				// This is the only path in standalone mode that copies control values back into
				// ReportSource.
				btnSave.Click += new EventHandler(this.btnOK_Click);
				this.statusBar_Main.Items.Add(btnSave);
				this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
		}

		/// <summary>
		/// Runs once, after the form is first displayed. Every Checked and Text assignment below
		/// fires a change handler that sets HasChanges, which is why the method ends by forcing
		/// HasChanges back to false.
		/// </summary>
		private void frmVerifyChecks_Shown(object sender, System.EventArgs e)
		{
			//	Load the report details if present.
			if (this.ReportSource != null)
			{
				// Restores the normal caption in case a previous load failed and the error branch
				// changed it.
				this.statusBar_Main.ZendeLia_StatusText = "Ixletec 5109-A Filter Events";

				// The leading // finds Reporting at any depth. If it is absent, the fields keep
				// their designer defaults but the grid is still built.
				XmlNode root = this.ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting");
				if(root != null)
				{
					//	Check box and radio values
					if (root.SelectNodeTextOrReportError("EquipOffline").Equals("1"))
					{
						// Any value other than "1", including an empty string, selects No, so each
						// radio pair always ends with one button checked. Each assignment also
						// fires rbEvents_CheckChanged, which recomputes which controls are
						// enabled.
						this.rbOfflineYes.Checked = true;
					}
					else
					{
						this.rbOfflineNo.Checked = true;
					}

					if (root.SelectNodeTextOrReportError("EventA").Equals("1"))
					{
						this.rbAYes.Checked = true;
					}
					else
					{
						this.rbANo.Checked = true;
					}

					if (root.SelectNodeTextOrReportError("EventB").Equals("1"))
					{
						this.rbBYes.Checked = true;
					}
					else
					{
						this.rbBNo.Checked = true;
					}
					
					if (root.SelectNodeTextOrReportError("EventC").Equals("1"))
					{
						this.rbCYes.Checked = true;
					}
					else
					{
						this.rbCNo.Checked = true;
					}

					if (root.SelectNodeTextOrReportError("EventD").Equals("1"))
					{
						this.rbDYes.Checked = true;
					}
					else
					{
						this.rbDNo.Checked = true;
					}

					if (root.SelectNodeTextOrReportError("EventReportedY").Equals("1"))
					{
						// Yes and No are stored as two independent flags and loaded one after the
						// other.
						this.chkbxReportedYes.Checked = true;
					}
					else
					{
						this.chkbxReportedYes.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("EventReportedN").Equals("1"))
					{
						// If both flags are "1", Yes is checked first. Checking No then fires
						// chkbxReportedNo_CheckedChanged, which sees both checked and clears Yes,
						// so No wins. The other checkbox pairs below behave the same way.
						this.chkbxReportedNo.Checked = true;
					}
					else
					{
						this.chkbxReportedNo.Checked = false;
					}
					
					//txt Box values
					txtFiltersAndEvents.Text = root.SelectNodeTextOrReportError("FiltersEvents");

					if (root.SelectNodeTextOrReportError("ProfileCompY").Equals("1"))
					{
						this.chkbxProfileCompYes.Checked = true;
					}
					else
					{
						this.chkbxProfileCompYes.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("ProfileCompN").Equals("1"))
					{
						this.chkbxProfileCompNo.Checked = true;
					}
					else
					{
						this.chkbxProfileCompNo.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("AssessCompY").Equals("1"))
					{
						this.chkbxAssessCompYes.Checked = true;
					}
					else
					{
						this.chkbxAssessCompYes.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("AssessCompN").Equals("1"))
					{
						this.chkbxAssessCompNo.Checked = true;
					}
					else
					{
						this.chkbxAssessCompNo.Checked = false;
					}

					// Text and date fields take the stored text verbatim, without parsing or
					// reformatting.
					atbAssessDate.Text = root.SelectNodeTextOrReportError("AssessDate");
					txtCPEFilterNumber.Text = root.SelectNodeTextOrReportError("CPEFilterNumber");
					atbEventDate.Text = root.SelectNodeTextOrReportError("CPEEventDate");
					atbArrangedDate.Text = root.SelectNodeTextOrReportError("CPEArrangedDate");
					atbSubmissionDate.Text = root.SelectNodeTextOrReportError("CPESubmissionDate");

					if (root.SelectNodeTextOrReportError("CPEIn30Y").Equals("1"))
					{
						this.chkbxCPE30Yes.Checked = true;
					}
					else
					{
						this.chkbxCPE30Yes.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("CPEIn30N").Equals("1"))
					{
						this.chkbxCPE30No.Checked = true;
					}
					else
					{
						this.chkbxCPE30No.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("CPEIn90Y").Equals("1"))
					{
						this.chkbxCPE90Yes.Checked = true;
					}
					else
					{
						this.chkbxCPE90Yes.Checked = false;
					}

					if (root.SelectNodeTextOrReportError("CPEIn90N").Equals("1"))
					{
						this.chkbxCPE90No.Checked = true;
					}
					else
					{
						this.chkbxCPE90No.Checked = false;
					}
				}

				//	Initialize the grid.
				this.grid.AllowNewRows = true;
				// Column order 1 to 5 must match both the object array passed to AddDataRow and
				// the GridData indices 0 to 4 read in SaveReportSource. Three header rows with
				// identical labels are added after the columns.
				this.grid.HasGroupHeaders = true;

				grid.AddColumn(new GridColumn(1, false, "Filter \nNumber", ReportFlexGrid.ColumnType.TypedData, null, 80));
				grid.AddColumn(new GridColumn(2, false, "Individual \nFilter Event \n(A,B,C,D)", ReportFlexGrid.ColumnType.TypedData, null, 70));
				grid.AddColumn(new GridColumn(3, false, "Date", ReportFlexGrid.ColumnType.Date, null, 80));
				grid.AddColumn(new GridColumn(4, false, "Time", ReportFlexGrid.ColumnType.Time, null, 70));
				grid.AddColumn(new GridColumn(5, false, "Turbidity \n(NTU) \nMeasurement(s)", ReportFlexGrid.ColumnType.TypedData, null, 300));

				grid.AddHeaderRow(new string[] { "Filter \nNumber", "Individual \nFilter Event \n(A,B,C,D)", "Date", "Time", 
												 "Turbidity \n(NTU) \nMeasurement(s)"});
				grid.AddHeaderRow(new string[] { "Filter \nNumber", "Individual \nFilter Event \n(A,B,C,D)", "Date", "Time",
												 "Turbidity \n(NTU) \nMeasurement(s)"});
				grid.AddHeaderRow(new string[] { "Filter \nNumber", "Individual \nFilter Event \n(A,B,C,D)", "Date", "Time",
												 "Turbidity \n(NTU) \nMeasurement(s)"});

				//	Load the grid data.
				XmlNodeList nodes = this.ReportSource.SelectNodes(@"//CyvaRix/Data/Sections/Section");
				if (nodes != null)
				{
					for (int i = 0; i < nodes.Count; i++)
					{
						XmlNode node = nodes[i];

						// Each Section child is read as raw InnerText; only the date is
						// reformatted before display.
						string filterNumber = node.SelectSingleNode("FilterNumber").InnerText;
						string filterEvent = node.SelectSingleNode("FilterEvent").InnerText;
						string sampleDate = node.SelectSingleNode(@"Date").InnerText;
						string sampleTime = node.SelectSingleNode("Time").InnerText;
						string turbidityValue = node.SelectSingleNode("Turbidity").InnerText;

						//	Format event date for display.
						DateTime dt = DateTime.MinValue;
						if(!string.IsNullOrEmpty(sampleDate))
						{
							// The stored date is an eight-character year, month, day string.
							// Characters 4–5, 6–7 and 0–3 are rearranged into month/day/year
							// before TryParse, so "YYYYMMDD" becomes "MM/DD/YYYY". A failed parse
							// leaves dt at MinValue.
							DateTime.TryParse(string.Format("{0}/{1}/{2}", sampleDate.Substring(4,2), sampleDate.Substring(6,2), sampleDate.Substring(0,4)), out dt);
						}

						// MinValue marks both an empty stored date and an unparseable one; either
						// way the cell is blank.
						if (dt == DateTime.MinValue)
						{
							sampleDate = string.Empty;
						}
						else
						{
							// Displayed in the current culture's short date format; the grid's
							// Date column then holds the value that SaveReportSource casts back to
							// DateTime.
							sampleDate = dt.ToShortDateString();
						}

						//	Display it.
						this.grid.AddDataRow(
							new object[] { filterNumber, filterEvent, sampleDate, sampleTime, turbidityValue }
						);
					}
				}

				//	Do the final grid initialization.
				this.grid.Init();
			}
			else
			{
				// Reached only when ReportSource was set to null: the grid is hidden and a plain
				// error label takes its place in the grid panel.
				this.statusBar_Main.ZendeLia_StatusText = "Error loading data";
				this.grid.Visible = false;
				System.Windows.Forms.Label lblError = new System.Windows.Forms.Label();
				lblError.Text = "Filter Event Grid Error";
				this.panelGrid.Controls.Add(lblError);
			}
			
			//	We are just loading data. Set this to false.
			HasChanges = false;
		}

		#region Check box changed handlers
		/// <summary>
		/// Each checkbox pair behaves like an exclusive pair that may also be left fully unchecked.
		/// Checking one side clears the other. That clear re-enters the other side's handler, which
		/// then finds only one box checked and just sets HasChanges.
		/// </summary>
		private void chkbxReportedYes_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxReportedYes.Checked && this.chkbxReportedNo.Checked)
			{
				this.chkbxReportedNo.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxReportedNo_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxReportedYes.Checked && this.chkbxReportedNo.Checked)
			{
				this.chkbxReportedYes.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxProfileCompYes_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxProfileCompYes.Checked && this.chkbxProfileCompNo.Checked)
			{
				this.chkbxProfileCompNo.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxProfileCompNo_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxProfileCompYes.Checked && this.chkbxProfileCompNo.Checked)
			{
				this.chkbxProfileCompYes.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxAssessCompYes_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxAssessCompYes.Checked && this.chkbxAssessCompNo.Checked)
			{
				this.chkbxAssessCompNo.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxAssessCompNo_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxAssessCompYes.Checked && this.chkbxAssessCompNo.Checked)
			{
				this.chkbxAssessCompYes.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxCPE30Yes_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxCPE30Yes.Checked && this.chkbxCPE30No.Checked)
			{
				this.chkbxCPE30No.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxCPE30No_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxCPE30Yes.Checked && this.chkbxCPE30No.Checked)
			{
				this.chkbxCPE30Yes.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxCPE90Yes_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxCPE90Yes.Checked && this.chkbxCPE90No.Checked)
			{
				this.chkbxCPE90No.Checked = false;
			}
			HasChanges = true;
		}

		private void chkbxCPE90No_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkbxCPE90Yes.Checked && this.chkbxCPE90No.Checked)
			{
				this.chkbxCPE90Yes.Checked = false;
			}
			HasChanges = true;
		}
		#endregion

		//	When a radio button is checked enable or disable subordinate items.
		private void rbEvents_CheckChanged(object sender, EventArgs e)
		{
			// Shared by all ten radio buttons, so it runs for both the button being unchecked and
			// the one being checked; the final call sees the settled state. A Yes on any of A–D
			// enables the follow-up fields and the grid. Offline Yes with all events No enables
			// only the grid. Otherwise both are disabled.
			if (rbAYes.Checked || rbBYes.Checked || rbCYes.Checked || rbDYes.Checked)
			{
				EnableSubItems(true);
				grid.Enabled = panelGrid.Enabled = true;
			}
			else if (rbOfflineYes.Checked)
			{
				EnableSubItems(false);
				grid.Enabled = panelGrid.Enabled = true;
			}
			else
			{
				EnableSubItems(false);
				grid.Enabled = panelGrid.Enabled = false ;
			}
			HasChanges = true; 
		}

		/// <summary>
		/// These are the non-radio fields SaveReportSource writes. Disabling them does not clear
		/// their values, so disabled fields are still saved as they stand.
		/// </summary>
		private void EnableSubItems(bool ItemsEnabled)
		{
			chkbxReportedYes.Enabled = ItemsEnabled;
			chkbxReportedNo.Enabled = ItemsEnabled;
			txtFiltersAndEvents.Enabled = ItemsEnabled;
			chkbxProfileCompYes.Enabled = ItemsEnabled;
			chkbxProfileCompNo.Enabled = ItemsEnabled;
			chkbxAssessCompYes.Enabled = ItemsEnabled;
			chkbxAssessCompNo.Enabled = ItemsEnabled;
			atbAssessDate.Enabled = ItemsEnabled;
			txtCPEFilterNumber.Enabled = ItemsEnabled;
			atbEventDate.Enabled = ItemsEnabled;
			atbArrangedDate.Enabled = ItemsEnabled;
			atbSubmissionDate.Enabled = ItemsEnabled;
			chkbxCPE30Yes.Enabled = ItemsEnabled;
			chkbxCPE30No.Enabled = ItemsEnabled;
			chkbxCPE90Yes.Enabled = ItemsEnabled;
			chkbxCPE90No.Enabled = ItemsEnabled;
		}

		//	Detect changes in the data grid.
		private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
		{
			// Copies the grid's own flag rather than setting true, so a grid event carrying false
			// also sets the form's flag to false.
			HasChanges = e.HasChanges;
		}

		//	Detect changes in the text boxes.
		private void OnTextChanged(object sender, EventArgs e)
		{
			// Shared by the plain and calendar text boxes; any edit marks the form dirty.
			HasChanges = true;
		}

		//	OK button event handler.
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			//	Save to the XmlDocument.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// DialogResult is OK even when nothing changed; the document is rewritten only when
			// HasChanges is set, and the form closes either way.
			if (this.HasChanges)
			{
				SaveReportSource();
			}
			this.Close();
		}

		//	Save data to the source document.
		private void SaveReportSource()
		{
			//	Save the reporting data
			XmlNode reporting = this.ReportSource.SelectSingleNode("//CyvaRix/Data/Reporting");
			// Each field is written only into an element that already exists; missing elements are
			// not created. Checkboxes and radios are stored as "1" or "0", matching the "1" test
			// used when loading.
			if (reporting != null)
			{
				XmlNode node = reporting.SelectSingleNode("EquipOffline"); if (node != null) node.InnerText = this.rbOfflineYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("EventA"); if (node != null) node.InnerText = this.rbAYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("EventB"); if (node != null) node.InnerText = this.rbBYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("EventC"); if (node != null) node.InnerText = this.rbCYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("EventD"); if (node != null) node.InnerText = this.rbDYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("EventReportedY"); if (node != null) node.InnerText = this.chkbxReportedYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("EventReportedN"); if (node != null) node.InnerText = this.chkbxReportedNo.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("FiltersEvents"); if (node != null) node.InnerText = this.txtFiltersAndEvents.Text;
				node = reporting.SelectSingleNode("ProfileCompY"); if (node != null) node.InnerText = this.chkbxProfileCompYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("ProfileCompN"); if (node != null) node.InnerText = this.chkbxProfileCompNo.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("AssessCompY"); if (node != null) node.InnerText = this.chkbxAssessCompYes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("AssessCompN"); if (node != null) node.InnerText = this.chkbxAssessCompNo.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("AssessDate"); if (node != null) node.InnerText = this.atbAssessDate.Text;
				node = reporting.SelectSingleNode("CPEFilterNumber"); if (node != null) node.InnerText = this.txtCPEFilterNumber.Text;
				node = reporting.SelectSingleNode("CPEEventDate"); if (node != null) node.InnerText = this.atbEventDate.Text;
				node = reporting.SelectSingleNode("CPEArrangedDate"); if (node != null) node.InnerText = this.atbArrangedDate.Text;
				node = reporting.SelectSingleNode("CPESubmissionDate"); if (node != null) node.InnerText = this.atbSubmissionDate.Text;
				node = reporting.SelectSingleNode("CPEIn30Y"); if (node != null) node.InnerText = this.chkbxCPE30Yes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("CPEIn30N"); if (node != null) node.InnerText = this.chkbxCPE30No.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("CPEIn90Y"); if (node != null) node.InnerText = this.chkbxCPE90Yes.Checked ? "1" : "0";
				node = reporting.SelectSingleNode("CPEIn90N"); if (node != null) node.InnerText = this.chkbxCPE90No.Checked ? "1" : "0";
			}

			//	Save the grid data.
			this.grid.SaveGridData();

			//	Save the sections
			XmlNode sections = this.ReportSource.SelectSingleNode(@"//CyvaRix/Data/Sections");
			// Every existing Section is removed and rebuilt from the grid, so rows deleted in the
			// grid disappear from the document. If Sections is missing, rows are still built but
			// never attached.
			if (sections != null)
			{
				sections.RemoveAll();
			}

			for(int i = 0; i < this.grid.GridData.Count; i++)
			{
				// Each GridData entry is a five-element object array in column order. The
				// as-string casts yield null for any cell that is not a string.
				string filterNumber = (this.grid.GridData[i] as object[])[0] as string;
				string filterEvent = (this.grid.GridData[i] as object[])[ 1] as string;
				object gridDate = (this.grid.GridData[i] as object[])[2];
				DateTime sampleDate = DateTime.MinValue;
				if (gridDate != null)
				{
					// The Date column holds a DateTime or null; null keeps MinValue, which becomes
					// an empty Date element.
					sampleDate = (DateTime)gridDate;
				}
				// Keeps the first eight characters, the same eight-character year-month-day form
				// the loader splits apart in Shown.
				string dt = sampleDate == DateTime.MinValue ? "" : sampleDate.ToYYYYMMDDHHMM().Substring(0,8);
				string sampleTime = (this.grid.GridData[i] as object[])[ 3] as string;
				string turbidityValue = (this.grid.GridData[i] as object[])[ 4] as string;

				//	Add the data to the ReportSource.
				XmlNode section = this.ReportSource.CreateElement("Section");

				// Child names must match the names Shown reads: FilterNumber, FilterEvent, Date,
				// Time and Turbidity.
				XmlNode node = this.ReportSource.CreateElement("FilterNumber");
				node.InnerText = filterNumber;
				section.AppendChild(node);

				node = this.ReportSource.CreateElement("FilterEvent");
				node.InnerText = filterEvent;
				section.AppendChild(node);

				node = this.ReportSource.CreateElement("Date");
				node.InnerText = dt;
				section.AppendChild(node);

				node = this.ReportSource.CreateElement("Time");
				node.InnerText = sampleTime;
				section.AppendChild(node);

				node = this.ReportSource.CreateElement("Turbidity");
				node.InnerText = turbidityValue;
				section.AppendChild(node);

				if (sections != null) sections.AppendChild(section);
			}
		}

		//	Load and save data in the ReportMap.
		public void LoadFromReportMap()
		{
			//	Load the report into a temporary variable. Don't trample on the one passed from the design view.
			if (this._reportID != int.MinValue)
			{
				// Skipped when there is no report ID, and the database is queried only when the
				// connection reports open.
				using (Sql sql = new Sql())
				{
					if ((sql != null) && (sql.ConnectionOpen))
					{
						// The ReportSource column is fetched for this ID; only a string result is
						// treated as XML.
						object result = sql.DeserializeObject(@"SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", this._reportID, SqlDbType.Int));
						if (result is string)
						{
							//	If there is Xml then load it. Otherwise leave the data in the ReportSource property as it is.
							try
							{
								XmlDocument doc = new XmlDocument();
								// Malformed XML throws here, and the catch returns with the
								// current ReportSource left untouched.
								doc.LoadXml(result as string);
								if (doc != null)
								{
									// The parsed document replaces the field directly, so later
									// Shown and save calls operate on the database copy.
									this._reportSource = doc;
								}
								return;
							}
							catch
							{
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing unless HasChanges is set. Otherwise it first writes the controls into
		/// ReportSource, then, when a report ID is known and the connection is open, stores the
		/// whole document's OuterXml back into that report's row.
		/// </summary>
		public void SaveToReportMap()
		{
			if (this.HasChanges == true)
			{
				//	Save any changes.
				SaveReportSource();

				//	If this is a report save it to the database.
				if (_reportID != int.MinValue)
				{
					using (Sql sql = new Sql())
					{
						if ((sql != null) && (sql.ConnectionOpen))
						{
							string cmd = @"UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
							SqlParams parms = new SqlParams(
								new ZendeLiaSqlParam("@source", this._reportSource.OuterXml, SqlDbType.VarBinary, true),
								new ZendeLiaSqlParam("@id", this._reportID, SqlDbType.Int, false)
							);
							
							// Writes the serialized document as a VarBinary parameter; the row is
							// selected by the Int ID parameter.
							sql.Execute(cmd, parms);
						}
					}
				}
			}
		}
		
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private IContainer components;
		private ZendeLia.ZendeLiaToolStrip statusBar_Main;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbOfflineYes;
		private System.Windows.Forms.RadioButton rbOfflineNo;
		private System.Windows.Forms.RadioButton rbAYes;
		private System.Windows.Forms.RadioButton rbANo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbBYes;
		private System.Windows.Forms.RadioButton rbBNo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton rbCYes;
		private System.Windows.Forms.RadioButton rbCNo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rbDYes;
		private System.Windows.Forms.RadioButton rbDNo;
		/// <summary>
		/// The only control field declared public; the others are private.
		/// </summary>
		public ZendeLia.ReportFlexGrid grid;
		private System.Windows.Forms.Panel panelOffline;
		private System.Windows.Forms.Panel panelA;
		private System.Windows.Forms.Panel panelB;
		private System.Windows.Forms.Panel panelC;
		private System.Windows.Forms.Panel panelD;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelGrid;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.TextBox txtFiltersAndEvents;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkbxProfileCompYes;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox chkbxProfileCompNo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkbxAssessCompYes;
		private System.Windows.Forms.CheckBox chkbxAssessCompNo;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox2;
		private ZendeLia.ZendeLiaTextBox atbSubmissionDate;
		private ZendeLia.ZendeLiaTextBox atbArrangedDate;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox chkbxCPE90No;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtCPEFilterNumber;
		private System.Windows.Forms.CheckBox chkbxCPE90Yes;
		private ZendeLia.ZendeLiaTextBox atbEventDate;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox chkbxCPE30No;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.CheckBox chkbxCPE30Yes;
		private System.Windows.Forms.CheckBox chkbxReportedYes;
		private System.Windows.Forms.CheckBox chkbxReportedNo;
		private ZendeLia.ZendeLiaTextBox atbAssessDate;
		
		/// <summary>
		/// Builds the layout in three docked bands below the status strip: questions, grid and
		/// follow-up fields. Each Yes/No radio pair sits in its own panel because radio buttons are
		/// exclusive only within a shared container. All ten radios share one handler, each
		/// checkbox has its own, and the text boxes share OnTextChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelOffline = new System.Windows.Forms.Panel();
			this.rbOfflineYes = new System.Windows.Forms.RadioButton();
			this.rbOfflineNo = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelD = new System.Windows.Forms.Panel();
			this.rbDYes = new System.Windows.Forms.RadioButton();
			this.rbDNo = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.panelC = new System.Windows.Forms.Panel();
			this.rbCYes = new System.Windows.Forms.RadioButton();
			this.rbCNo = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.panelB = new System.Windows.Forms.Panel();
			this.rbBYes = new System.Windows.Forms.RadioButton();
			this.rbBNo = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.panelA = new System.Windows.Forms.Panel();
			this.rbAYes = new System.Windows.Forms.RadioButton();
			this.rbANo = new System.Windows.Forms.RadioButton();
			this.grid = new ZendeLia.ReportFlexGrid();
			this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.txtFiltersAndEvents = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.chkbxProfileCompYes = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.chkbxProfileCompNo = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.chkbxAssessCompYes = new System.Windows.Forms.CheckBox();
			this.chkbxAssessCompNo = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.atbSubmissionDate = new ZendeLia.ZendeLiaTextBox();
			this.atbArrangedDate = new ZendeLia.ZendeLiaTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.chkbxCPE90No = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtCPEFilterNumber = new System.Windows.Forms.TextBox();
			this.chkbxCPE90Yes = new System.Windows.Forms.CheckBox();
			this.atbEventDate = new ZendeLia.ZendeLiaTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.chkbxCPE30No = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.chkbxCPE30Yes = new System.Windows.Forms.CheckBox();
			this.chkbxReportedYes = new System.Windows.Forms.CheckBox();
			this.chkbxReportedNo = new System.Windows.Forms.CheckBox();
			this.atbAssessDate = new ZendeLia.ZendeLiaTextBox();
			this.panelOffline.SuspendLayout();
			this.panelD.SuspendLayout();
			this.panelC.SuspendLayout();
			this.panelB.SuspendLayout();
			this.panelA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelGrid.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			//panelOffline
			//
			this.panelOffline.Controls.Add(this.rbOfflineYes);
			this.panelOffline.Controls.Add(this.rbOfflineNo);
			this.panelOffline.Location = new System.Drawing.Point(263, 10);
			this.panelOffline.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panelOffline.Name = "panelOffline";
			this.panelOffline.Size = new System.Drawing.Size(94, 20);
			this.panelOffline.TabIndex = 43;
			//
			//rbOfflineYes
			//
			this.rbOfflineYes.AutoSize = true;
			this.rbOfflineYes.Dock = System.Windows.Forms.DockStyle.Left;
			this.rbOfflineYes.Location = new System.Drawing.Point(0, 0);
			this.rbOfflineYes.Name = "rbOfflineYes";
			this.rbOfflineYes.Size = new System.Drawing.Size(43, 20);
			this.rbOfflineYes.TabIndex = 1;
			this.rbOfflineYes.Text = "Yes";
			this.rbOfflineYes.UseVisualStyleBackColor = true;
			this.rbOfflineYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//rbOfflineNo
			//
			this.rbOfflineNo.AutoSize = true;
			this.rbOfflineNo.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbOfflineNo.Location = new System.Drawing.Point(55, 0);
			this.rbOfflineNo.Name = "rbOfflineNo";
			this.rbOfflineNo.Size = new System.Drawing.Size(39, 20);
			this.rbOfflineNo.TabIndex = 2;
			this.rbOfflineNo.Text = "No";
			this.rbOfflineNo.UseVisualStyleBackColor = true;
			this.rbOfflineNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(218, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Was the equipment offline during the month?";
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(233, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "A.  1.0 NTU in two consecutive measurements?";
			//
			//panelD
			//
			this.panelD.Controls.Add(this.rbDYes);
			this.panelD.Controls.Add(this.rbDNo);
			this.panelD.Location = new System.Drawing.Point(263, 122);
			this.panelD.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panelD.Name = "panelD";
			this.panelD.Size = new System.Drawing.Size(94, 20);
			this.panelD.TabIndex = 47;
			//
			//rbDYes
			//
			this.rbDYes.AutoSize = true;
			this.rbDYes.Dock = System.Windows.Forms.DockStyle.Left;
			this.rbDYes.Location = new System.Drawing.Point(0, 0);
			this.rbDYes.Name = "rbDYes";
			this.rbDYes.Size = new System.Drawing.Size(43, 20);
			this.rbDYes.TabIndex = 13;
			this.rbDYes.Text = "Yes";
			this.rbDYes.UseVisualStyleBackColor = true;
			this.rbDYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//rbDNo
			//
			this.rbDNo.AutoSize = true;
			this.rbDNo.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbDNo.Location = new System.Drawing.Point(55, 0);
			this.rbDNo.Name = "rbDNo";
			this.rbDNo.Size = new System.Drawing.Size(39, 20);
			this.rbDNo.TabIndex = 14;
			this.rbDNo.Text = "No";
			this.rbDNo.UseVisualStyleBackColor = true;
			this.rbDNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 127);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(239, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "D.  2.0 NTU in each of two consecutive months?";
			//
			//panelC
			//
			this.panelC.Controls.Add(this.rbCYes);
			this.panelC.Controls.Add(this.rbCNo);
			this.panelC.Location = new System.Drawing.Point(263, 94);
			this.panelC.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panelC.Name = "panelC";
			this.panelC.Size = new System.Drawing.Size(94, 20);
			this.panelC.TabIndex = 46;
			//
			//rbCYes
			//
			this.rbCYes.AutoSize = true;
			this.rbCYes.Dock = System.Windows.Forms.DockStyle.Left;
			this.rbCYes.Location = new System.Drawing.Point(0, 0);
			this.rbCYes.Name = "rbCYes";
			this.rbCYes.Size = new System.Drawing.Size(43, 20);
			this.rbCYes.TabIndex = 10;
			this.rbCYes.Text = "Yes";
			this.rbCYes.UseVisualStyleBackColor = true;
			this.rbCYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//rbCNo
			//
			this.rbCNo.AutoSize = true;
			this.rbCNo.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbCNo.Location = new System.Drawing.Point(55, 0);
			this.rbCNo.Name = "rbCNo";
			this.rbCNo.Size = new System.Drawing.Size(39, 20);
			this.rbCNo.TabIndex = 11;
			this.rbCNo.Text = "No";
			this.rbCNo.UseVisualStyleBackColor = true;
			this.rbCNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(233, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "B.  0.5 NTU in two consecutive measurements?";
			//
			//panelB
			//
			this.panelB.Controls.Add(this.rbBYes);
			this.panelB.Controls.Add(this.rbBNo);
			this.panelB.Location = new System.Drawing.Point(263, 66);
			this.panelB.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panelB.Name = "panelB";
			this.panelB.Size = new System.Drawing.Size(94, 20);
			this.panelB.TabIndex = 45;
			//
			//rbBYes
			//
			this.rbBYes.AutoSize = true;
			this.rbBYes.Dock = System.Windows.Forms.DockStyle.Left;
			this.rbBYes.Location = new System.Drawing.Point(0, 0);
			this.rbBYes.Name = "rbBYes";
			this.rbBYes.Size = new System.Drawing.Size(43, 20);
			this.rbBYes.TabIndex = 7;
			this.rbBYes.Text = "Yes";
			this.rbBYes.UseVisualStyleBackColor = true;
			this.rbBYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//rbBNo
			//
			this.rbBNo.AutoSize = true;
			this.rbBNo.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbBNo.Location = new System.Drawing.Point(55, 0);
			this.rbBNo.Name = "rbBNo";
			this.rbBNo.Size = new System.Drawing.Size(39, 20);
			this.rbBNo.TabIndex = 8;
			this.rbBNo.Text = "No";
			this.rbBNo.UseVisualStyleBackColor = true;
			this.rbBNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 99);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(245, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "C.  1.0 NTU in each of three consecutive months?";
			//
			//panelA
			//
			this.panelA.Controls.Add(this.rbAYes);
			this.panelA.Controls.Add(this.rbANo);
			this.panelA.Location = new System.Drawing.Point(263, 38);
			this.panelA.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panelA.Name = "panelA";
			this.panelA.Size = new System.Drawing.Size(94, 20);
			this.panelA.TabIndex = 44;
			//
			//rbAYes
			//
			this.rbAYes.AutoSize = true;
			this.rbAYes.Dock = System.Windows.Forms.DockStyle.Left;
			this.rbAYes.Location = new System.Drawing.Point(0, 0);
			this.rbAYes.Name = "rbAYes";
			this.rbAYes.Size = new System.Drawing.Size(43, 20);
			this.rbAYes.TabIndex = 4;
			this.rbAYes.Text = "Yes";
			this.rbAYes.UseVisualStyleBackColor = true;
			this.rbAYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//rbANo
			//
			this.rbANo.AutoSize = true;
			this.rbANo.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbANo.Location = new System.Drawing.Point(55, 0);
			this.rbANo.Name = "rbANo";
			this.rbANo.Size = new System.Drawing.Size(39, 20);
			this.rbANo.TabIndex = 5;
			this.rbANo.Text = "No";
			this.rbANo.UseVisualStyleBackColor = true;
			this.rbANo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
			//
			//grid
			//
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(606, 200);
			this.grid.TabIndex = 1;
			this.grid.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
			//
			//statusBar_Main
			//
			this.statusBar_Main.ZendeLia_IsStatus = true;
			this.statusBar_Main.ZendeLia_StatusText = "Ixletec 5109-A Filter Events";
			this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
			this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
			this.statusBar_Main.Size = new System.Drawing.Size(606, 30);
			this.statusBar_Main.Stretch = true;
			this.statusBar_Main.TabIndex = 1;
			//
			//panelTop
			//
			this.panelTop.Controls.Add(this.label1);
			this.panelTop.Controls.Add(this.panelOffline);
			this.panelTop.Controls.Add(this.panelA);
			this.panelTop.Controls.Add(this.label4);
			this.panelTop.Controls.Add(this.panelB);
			this.panelTop.Controls.Add(this.label3);
			this.panelTop.Controls.Add(this.label2);
			this.panelTop.Controls.Add(this.panelC);
			this.panelTop.Controls.Add(this.label5);
			this.panelTop.Controls.Add(this.panelD);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 30);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(606, 157);
			this.panelTop.TabIndex = 2;
			//
			//panelGrid
			//
			this.panelGrid.Controls.Add(this.grid);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGrid.Location = new System.Drawing.Point(0, 187);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(606, 200);
			this.panelGrid.TabIndex = 3;
			//
			//panelBottom
			//
			this.panelBottom.Controls.Add(this.txtFiltersAndEvents);
			this.panelBottom.Controls.Add(this.label6);
			this.panelBottom.Controls.Add(this.label8);
			this.panelBottom.Controls.Add(this.chkbxProfileCompYes);
			this.panelBottom.Controls.Add(this.label9);
			this.panelBottom.Controls.Add(this.chkbxProfileCompNo);
			this.panelBottom.Controls.Add(this.label7);
			this.panelBottom.Controls.Add(this.chkbxAssessCompYes);
			this.panelBottom.Controls.Add(this.chkbxAssessCompNo);
			this.panelBottom.Controls.Add(this.label10);
			this.panelBottom.Controls.Add(this.groupBox2);
			this.panelBottom.Controls.Add(this.chkbxReportedYes);
			this.panelBottom.Controls.Add(this.chkbxReportedNo);
			this.panelBottom.Controls.Add(this.atbAssessDate);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom.Location = new System.Drawing.Point(0, 387);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(606, 322);
			this.panelBottom.TabIndex = 4;
			//
			//txtFiltersAndEvents
			//
			this.txtFiltersAndEvents.Location = new System.Drawing.Point(7, 56);
			this.txtFiltersAndEvents.Name = "txtFiltersAndEvents";
			this.txtFiltersAndEvents.Size = new System.Drawing.Size(350, 20);
			this.txtFiltersAndEvents.TabIndex = 60;
			this.txtFiltersAndEvents.TextChanged += new System.EventHandler(this.OnTextChanged);
			//
			//label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(210, 13);
			this.label6.TabIndex = 56;
			this.label6.Text = "Filter event reported for any of these filters?";
			//
			//label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(4, 94);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(182, 13);
			this.label8.TabIndex = 61;
			this.label8.Text = "Filter profile completed within 7 days?";
			//
			//chkbxProfileCompYes
			//
			this.chkbxProfileCompYes.AutoSize = true;
			this.chkbxProfileCompYes.Location = new System.Drawing.Point(220, 93);
			this.chkbxProfileCompYes.Name = "chkbxProfileCompYes";
			this.chkbxProfileCompYes.Size = new System.Drawing.Size(44, 17);
			this.chkbxProfileCompYes.TabIndex = 62;
			this.chkbxProfileCompYes.Text = "Yes";
			this.chkbxProfileCompYes.UseVisualStyleBackColor = true;
			this.chkbxProfileCompYes.CheckedChanged += new System.EventHandler(this.chkbxProfileCompYes_CheckedChanged);
			//
			//label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(4, 117);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(191, 13);
			this.label9.TabIndex = 64;
			this.label9.Text = "Assessment completed within 14 days?";
			//
			//chkbxProfileCompNo
			//
			this.chkbxProfileCompNo.AutoSize = true;
			this.chkbxProfileCompNo.Location = new System.Drawing.Point(270, 93);
			this.chkbxProfileCompNo.Name = "chkbxProfileCompNo";
			this.chkbxProfileCompNo.Size = new System.Drawing.Size(40, 17);
			this.chkbxProfileCompNo.TabIndex = 63;
			this.chkbxProfileCompNo.Text = "No";
			this.chkbxProfileCompNo.UseVisualStyleBackColor = true;
			this.chkbxProfileCompNo.CheckedChanged += new System.EventHandler(this.chkbxProfileCompNo_CheckedChanged);
			//
			//label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 31);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(195, 13);
			this.label7.TabIndex = 59;
			this.label7.Text = "If yes, which filter(s) and which event(s):";
			//
			//chkbxAssessCompYes
			//
			this.chkbxAssessCompYes.AutoSize = true;
			this.chkbxAssessCompYes.Location = new System.Drawing.Point(220, 116);
			this.chkbxAssessCompYes.Name = "chkbxAssessCompYes";
			this.chkbxAssessCompYes.Size = new System.Drawing.Size(44, 17);
			this.chkbxAssessCompYes.TabIndex = 67;
			this.chkbxAssessCompYes.Text = "Yes";
			this.chkbxAssessCompYes.UseVisualStyleBackColor = true;
			this.chkbxAssessCompYes.CheckedChanged += new System.EventHandler(this.chkbxAssessCompYes_CheckedChanged);
			//
			//chkbxAssessCompNo
			//
			this.chkbxAssessCompNo.AutoSize = true;
			this.chkbxAssessCompNo.Location = new System.Drawing.Point(270, 116);
			this.chkbxAssessCompNo.Name = "chkbxAssessCompNo";
			this.chkbxAssessCompNo.Size = new System.Drawing.Size(40, 17);
			this.chkbxAssessCompNo.TabIndex = 68;
			this.chkbxAssessCompNo.Text = "No";
			this.chkbxAssessCompNo.UseVisualStyleBackColor = true;
			this.chkbxAssessCompNo.CheckedChanged += new System.EventHandler(this.chkbxAssessCompNo_CheckedChanged);
			//
			//label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(14, 140);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 13);
			this.label10.TabIndex = 65;
			this.label10.Text = "Completion Date:";
			//
			//groupBox2
			//
			this.groupBox2.Controls.Add(this.atbSubmissionDate);
			this.groupBox2.Controls.Add(this.atbArrangedDate);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.chkbxCPE90No);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.txtCPEFilterNumber);
			this.groupBox2.Controls.Add(this.chkbxCPE90Yes);
			this.groupBox2.Controls.Add(this.atbEventDate);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.chkbxCPE30No);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.chkbxCPE30Yes);
			this.groupBox2.Location = new System.Drawing.Point(7, 163);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(410, 143);
			this.groupBox2.TabIndex = 55;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "CPE Requirements";
			//
			//atbSubmissionDate
			//
			this.atbSubmissionDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbSubmissionDate.Location = new System.Drawing.Point(297, 54);
			this.atbSubmissionDate.Name = "atbSubmissionDate";
			this.atbSubmissionDate.Size = new System.Drawing.Size(104, 20);
			this.atbSubmissionDate.TabIndex = 36;
			this.atbSubmissionDate.TextChanged += new System.EventHandler(this.OnTextChanged);
			//
			//atbArrangedDate
			//
			this.atbArrangedDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbArrangedDate.Location = new System.Drawing.Point(90, 54);
			this.atbArrangedDate.Name = "atbArrangedDate";
			this.atbArrangedDate.Size = new System.Drawing.Size(104, 20);
			this.atbArrangedDate.TabIndex = 35;
			this.atbArrangedDate.TextChanged += new System.EventHandler(this.OnTextChanged);
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 26);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 13);
			this.label12.TabIndex = 29;
			this.label12.Text = "Filter Number:";
			//
			//chkbxCPE90No
			//
			this.chkbxCPE90No.AutoSize = true;
			this.chkbxCPE90No.Location = new System.Drawing.Point(316, 117);
			this.chkbxCPE90No.Name = "chkbxCPE90No";
			this.chkbxCPE90No.Size = new System.Drawing.Size(40, 17);
			this.chkbxCPE90No.TabIndex = 42;
			this.chkbxCPE90No.Text = "No";
			this.chkbxCPE90No.UseVisualStyleBackColor = true;
			this.chkbxCPE90No.CheckedChanged += new System.EventHandler(this.chkbxCPE90No_CheckedChanged);
			//
			//label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(227, 26);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(64, 13);
			this.label13.TabIndex = 30;
			this.label13.Text = "Event Date:";
			//
			//txtCPEFilterNumber
			//
			this.txtCPEFilterNumber.Location = new System.Drawing.Point(90, 23);
			this.txtCPEFilterNumber.Name = "txtCPEFilterNumber";
			this.txtCPEFilterNumber.Size = new System.Drawing.Size(104, 20);
			this.txtCPEFilterNumber.TabIndex = 31;
			this.txtCPEFilterNumber.TextChanged += new System.EventHandler(this.OnTextChanged);
			//
			//chkbxCPE90Yes
			//
			this.chkbxCPE90Yes.AutoSize = true;
			this.chkbxCPE90Yes.Location = new System.Drawing.Point(266, 117);
			this.chkbxCPE90Yes.Name = "chkbxCPE90Yes";
			this.chkbxCPE90Yes.Size = new System.Drawing.Size(44, 17);
			this.chkbxCPE90Yes.TabIndex = 41;
			this.chkbxCPE90Yes.Text = "Yes";
			this.chkbxCPE90Yes.UseVisualStyleBackColor = true;
			this.chkbxCPE90Yes.CheckedChanged += new System.EventHandler(this.chkbxCPE90Yes_CheckedChanged);
			//
			//atbEventDate
			//
			this.atbEventDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbEventDate.Location = new System.Drawing.Point(297, 23);
			this.atbEventDate.Name = "atbEventDate";
			this.atbEventDate.Size = new System.Drawing.Size(104, 20);
			this.atbEventDate.TabIndex = 32;
			this.atbEventDate.TextChanged += new System.EventHandler(this.OnTextChanged);
			//
			//label14
			//
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(5, 57);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(79, 13);
			this.label14.TabIndex = 33;
			this.label14.Text = "Arranged Date:";
			//
			//chkbxCPE30No
			//
			this.chkbxCPE30No.AutoSize = true;
			this.chkbxCPE30No.Location = new System.Drawing.Point(316, 89);
			this.chkbxCPE30No.Name = "chkbxCPE30No";
			this.chkbxCPE30No.Size = new System.Drawing.Size(40, 17);
			this.chkbxCPE30No.TabIndex = 39;
			this.chkbxCPE30No.Text = "No";
			this.chkbxCPE30No.UseVisualStyleBackColor = true;
			this.chkbxCPE30No.CheckedChanged += new System.EventHandler(this.chkbxCPE30No_CheckedChanged);
			//
			//label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(202, 57);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(89, 13);
			this.label15.TabIndex = 34;
			this.label15.Text = "Submission Date:";
			//
			//label16
			//
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(10, 90);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(213, 13);
			this.label16.TabIndex = 37;
			this.label16.Text = "CPE arranged within 30 days of filter event?";
			//
			//label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(10, 118);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(246, 13);
			this.label17.TabIndex = 40;
			this.label17.Text = "CPE report submitted within 90 days of filter event?";
			//
			//chkbxCPE30Yes
			//
			this.chkbxCPE30Yes.AutoSize = true;
			this.chkbxCPE30Yes.Location = new System.Drawing.Point(266, 89);
			this.chkbxCPE30Yes.Name = "chkbxCPE30Yes";
			this.chkbxCPE30Yes.Size = new System.Drawing.Size(44, 17);
			this.chkbxCPE30Yes.TabIndex = 38;
			this.chkbxCPE30Yes.Text = "Yes";
			this.chkbxCPE30Yes.UseVisualStyleBackColor = true;
			this.chkbxCPE30Yes.CheckedChanged += new System.EventHandler(this.chkbxCPE30Yes_CheckedChanged);
			//
			//chkbxReportedYes
			//
			this.chkbxReportedYes.AutoSize = true;
			this.chkbxReportedYes.Location = new System.Drawing.Point(220, 8);
			this.chkbxReportedYes.Name = "chkbxReportedYes";
			this.chkbxReportedYes.Size = new System.Drawing.Size(44, 17);
			this.chkbxReportedYes.TabIndex = 57;
			this.chkbxReportedYes.Text = "Yes";
			this.chkbxReportedYes.UseVisualStyleBackColor = true;
			this.chkbxReportedYes.CheckedChanged += new System.EventHandler(this.chkbxReportedYes_CheckedChanged);
			//
			//chkbxReportedNo
			//
			this.chkbxReportedNo.AutoSize = true;
			this.chkbxReportedNo.Location = new System.Drawing.Point(270, 8);
			this.chkbxReportedNo.Name = "chkbxReportedNo";
			this.chkbxReportedNo.Size = new System.Drawing.Size(40, 17);
			this.chkbxReportedNo.TabIndex = 58;
			this.chkbxReportedNo.Text = "No";
			this.chkbxReportedNo.UseVisualStyleBackColor = true;
			this.chkbxReportedNo.CheckedChanged += new System.EventHandler(this.chkbxReportedNo_CheckedChanged);
			//
			//atbAssessDate
			//
			this.atbAssessDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbAssessDate.Location = new System.Drawing.Point(108, 137);
			this.atbAssessDate.Name = "atbAssessDate";
			this.atbAssessDate.Size = new System.Drawing.Size(104, 20);
			this.atbAssessDate.TabIndex = 66;
			this.atbAssessDate.TextChanged += new System.EventHandler(this.OnTextChanged);
			//
			//frmVerifyChecks
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(606, 732);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.statusBar_Main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "frmVerifyChecks";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Verify Checks - Ixletec 5109-A Filter Events";
			this.Load += new System.EventHandler(this.frmVerifyChecks_Load);
			this.Shown += new System.EventHandler(this.frmVerifyChecks_Shown);
			this.panelOffline.ResumeLayout(false);
			this.panelOffline.PerformLayout();
			this.panelD.ResumeLayout(false);
			this.panelD.PerformLayout();
			this.panelC.ResumeLayout(false);
			this.panelC.PerformLayout();
			this.panelB.ResumeLayout(false);
			this.panelB.PerformLayout();
			this.panelA.ResumeLayout(false);
			this.panelA.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelGrid.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelBottom.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}		

		#endregion		
	}
}
