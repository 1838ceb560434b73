/*
 * Shows and edits a report's number of days of operation, its each-day sampling flag and a grid of
 * water purchases and sales, all read from and written back to report XML. The form runs in one of
 * two ways. With a ReportMap, the report ID is kept, and LoadFromReportMap and SaveToReportMap
 * move the XML to and from the Reports table. Without a map, Load adds an OK button, and
 * btnOK_Click writes the edits into ReportSource in memory only. The Shown handler fills the
 * controls from ReportSource, so the document must be assigned or loaded before the form is
 * displayed. HasChanges, which any control edit sets, decides whether SaveReportSource runs.
 */
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmVerifyNumDays : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Sentinel meaning "no report ID"; both database methods do nothing while _reportID equals
        /// it.
        /// </summary>
        private const int MinReportID = int.MinValue;

        private ReportMap _map = null;
        private bool _hasChanges = false;

		private XmlDocument _reportSource = new XmlDocument();
		/// <summary>
		/// This literal equals int.MinValue, the same value as MinReportID.
		/// </summary>
		private int _reportID = -2147483648;

		public bool HasChanges
		{
			get
			{
				return this._hasChanges;
			}
			set
			{
				this._hasChanges = value;
			}
		}

		public XmlDocument ReportSource
		{
			get
			{
				return this._reportSource;
			}
			set
			{
				this._reportSource = value;
			}
		}
		/// <summary>
		/// Builds the form without a map, which selects in-memory editing with an OK button.
		/// </summary>
		public frmVerifyNumDays() : this(null, MinReportID)
		{
		}

		public frmVerifyNumDays(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // Only btnOK_Click sets OK, so closing any other way leaves the result as None.
            this.DialogResult = DialogResult.None;

            _map = Map;

            // The ID is kept only together with a map; otherwise _reportID stays at the sentinel.
            if (_map != null)
            {
                _reportID = ReportID;
            }
        }

        private void frmVerifyNumDays_Load(object sender, EventArgs e)
        {
            // Without a map there is no outside save step, so an OK button is added. The layout is
            // switched from Table because ToolStrip item Alignment.Right only takes effect in
            // HorizontalStackWithOverflow.
            if (_map == null)
            {
                ToolStripButton okBtn = new ToolStripButton();
                okBtn.Name = "btnOK";
                okBtn.Image = Resources.OK_16x;
                okBtn.ImageAlign = ContentAlignment.MiddleCenter;
                okBtn.Alignment = ToolStripItemAlignment.Right;
                okBtn.Click += new System.EventHandler(this.btnOK_Click);

                this.statusBar_Main.Items.Add(okBtn);
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }

            statusBar_Main.ZendeLia_StatusText = "Verify Number of Days in Operation and Edit Water Purchases/Sales";
        }

        /// <summary>
        /// Because these assignments raise TextChanged and CheckedChanged, HasChanges becomes true
        /// whenever a loaded value differs from the control's empty default, for example NumDays
        /// "30".
        /// </summary>
        private void frmVerifyNumDays_Shown(object sender, EventArgs e)
        {
            if (ReportSource != null)
            {
                txtNumDays.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumDays");

                // Only the exact text "1" checks the box; any other value, including empty, leaves
                // it unchecked.
                if (string.Compare(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/EachDay"), "1") == 0)
                {
                    checkBoxSamplesTaken.Checked = true;
                }
                else
                {
                    checkBoxSamplesTaken.Checked = false;
                }

                grid.AllowNewRows = true;
                grid.HasGroupHeaders = true;
                // The columns form two pairs, a PWS ID string and a typed amount, and each pair
                // shares one group header.
                grid.AddColumn(new GridColumn(1, false, "Purchased", ReportFlexGrid.ColumnType.String, null, 90));
                grid.AddColumn(new GridColumn(2, false, "Purchased", ReportFlexGrid.ColumnType.TypedData, null, 90));
                grid.AddColumn(new GridColumn(3, false, "Sold", ReportFlexGrid.ColumnType.String, null, 90));
                grid.AddColumn(new GridColumn(4, false, "Sold", ReportFlexGrid.ColumnType.TypedData, null, 90));
                // Three header rows stack as group name, question and unit.
                grid.AddHeaderRow(new string[] { "Purchased", "Purchased", "Sold", "Sold" });
                grid.AddHeaderRow(new string[] { "From Whom?", "How Much?", "To Whom?", "How Much?" });
                grid.AddHeaderRow(new string[] { "(PWS ID)", "(gallons)", "(PWS ID)", "(gallons)" });

                // Each Section must contain all four child elements, because InnerText is read
                // straight from each lookup; a missing child throws here. A query with no matches
                // yields an empty list, so the loop simply adds no rows.
                XmlNodeList WaterPurchasesAndSale = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                if (WaterPurchasesAndSale != null)
                {
                    for (int i = 0; i < WaterPurchasesAndSale.Count; i++)
                    {
                        XmlNode node = WaterPurchasesAndSale[i];
                        string purchasesPwsId = node.SelectSingleNode("PurchPWSID").InnerText;
                        string purchasesGal = node.SelectSingleNode("PurchGal").InnerText;
                        string soldPwsId = node.SelectSingleNode("SoldPWSID").InnerText;
                        string soldGal = node.SelectSingleNode("SoldGal").InnerText;
                        grid.AddDataRow(new object[] { purchasesPwsId, purchasesGal, soldPwsId, soldGal });
                    }
                }

                // Runs after all columns, header rows and data rows have been added.
                grid.Init();
            }
            else
            {
                // With no document the grid is hidden and an error label is added to the panel
                // instead.
                grid.Visible = false;

                Label errorLbl = new Label();
                errorLbl.Text = "Error Loading";

                movablePanel1.Controls.Add(errorLbl);
            }
        }

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			// The OK result is set before saving and holds whether or not anything was written.
			if (this.HasChanges)
			{
				this.SaveReportSource();
			}

			this.Close();
		}    

        /// <summary>
        /// Writes NumDays and EachDay only into nodes that already exist. The grid must flush its
        /// edits through SaveGridData before GridData is read. The Sections children are then
        /// rebuilt from the grid rows. If neither Sections nor Data exists, the method returns
        /// before any row is written, although the two general fields have already been updated.
        /// </summary>
        private void SaveReportSource()
        {
            XmlNode NumDays = ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/NumDays");
            if (NumDays != null)
            {
                NumDays.InnerText = txtNumDays.Text;
            }

            XmlNode EachDay = ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/EachDay");
            if (EachDay != null)
            {
                EachDay.InnerText = (checkBoxSamplesTaken.Checked) ? "1" : "0";
            }

            // Save FlexGrid data
            grid.SaveGridData();

            // Replace old data
            XmlNode Sections = ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
            if (Sections != null)
            {
                // RemoveAll drops the element's attributes as well as every old Section child.
                Sections.RemoveAll();
            }
            else
            {
                XmlNode Data = ReportSource.SelectSingleNode("//CyvaRix/Data");
                if (Data == null)
                {
                    return;
                }
                // The new Sections element is added as the last child of Data.
                Sections = Data.AppendChild(ReportSource.CreateElement("Sections"));
            }

            // String the table rows
            for (int i = 0; i < grid.GridData.Count; i++)
            {
                // Cells are read by position 0 to 3, matching the column order set up in the Shown
                // handler; a non-string cell value becomes null through the as cast.
                string purchasesPwsId = grid.GridData[i][0] as string;
                string purchasesGal = grid.GridData[i][1] as string;
                string soldPwsId = grid.GridData[i][2] as string;
                string soldGal = grid.GridData[i][3] as string;

                // Create the data blocks
                XmlNode Section = ReportSource.CreateElement("Section");
                // Child order matches what the Shown handler reads: PurchPWSID, PurchGal,
                // SoldPWSID, SoldGal.
                XmlNode newNode = ReportSource.CreateElement("PurchPWSID");
                newNode.InnerText = purchasesPwsId;
                Section.AppendChild(newNode);
                newNode = ReportSource.CreateElement("PurchGal");
                newNode.InnerText = purchasesGal;
                Section.AppendChild(newNode);
                newNode = ReportSource.CreateElement("SoldPWSID");
                newNode.InnerText = soldPwsId;
                Section.AppendChild(newNode);
                newNode = ReportSource.CreateElement("SoldGal");
                newNode.InnerText = soldGal;
                Section.AppendChild(newNode);

                // Append the data blocks
                Sections.AppendChild(Section);
            }
        }

		/// <summary>
		/// Replaces the in-memory document only when a report ID is set, the connection opens, the
		/// query returns a string and that string parses as XML. In every other case the current
		/// ReportSource is kept. Call this before the form is shown so that the Shown handler reads
		/// the loaded document.
		/// </summary>
		public void LoadFromReportMap()
		{
			if (_reportID != MinReportID)
			{
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						object blob = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));
						// A null or non-string result leaves _reportSource unchanged.
						if (blob is string)
						{
							try
							{
								XmlDocument doc = new XmlDocument();
								doc.LoadXml(blob as string);
								if (doc != null)
								{
									_reportSource = doc;
								}
							}
							catch
							{
								// do nothing
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing unless a control was edited. It first applies the control values to the
		/// XML, then stores the whole OuterXml in the Reports row when a report ID is set; without
		/// an ID, only the in-memory document changes.
		/// </summary>
		public void SaveToReportMap()
		{
			if (HasChanges)
			{
				SaveReportSource();

				if (_reportID != MinReportID)
				{
					using (Sql sql = new Sql())
					{
						if (sql != null && sql.ConnectionOpen)
						{
							string cmd_str = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";

							ZendeLiaSqlParam[] arr = new ZendeLiaSqlParam[]
							{
								new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
								new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false)
							};

							SqlParams p = new SqlParams(arr);

							sql.Execute(cmd_str, p);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the flag once; nothing in this class ever clears it again.
		/// </summary>
		private void control_ValueChanged(object sender, EventArgs e)
		{
			if (!HasChanges)
			{
				this.HasChanges = true;
			}
		}
    }
}
