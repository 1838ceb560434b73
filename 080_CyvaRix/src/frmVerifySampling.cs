/*
 * A dialog that lets the user check and edit one sample date and time. LoadFromReportMap fills the
 * date-time box from the map's SampleDate and SampleTime variables and, when a report ID is set,
 * loads that report's XML from the Reports table. Edits made after loading set HasChanges.
 * SaveToReportMap then writes the value back to the map variables, to the SampleDate and
 * SampleTime nodes of the XML, and to the database row. With no map, loading the form adds an OK
 * button that closes it with DialogResult.OK.
 */
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix
{
	public class frmVerifySampling : Form, IReportVerifyDialog
	{
		/// <summary>
		/// A null map makes LoadFromReportMap and SaveToReportMap do nothing.
		/// </summary>
		private ReportMap _map = null;
		// ReportSource is used to update the report XML itself
		private System.Xml.XmlDocument _reportSource = new System.Xml.XmlDocument();
		private bool _hasChanges = false;
		/// <summary>
		/// Int32.MinValue means there is no report row, so both database steps are skipped.
		/// </summary>
		private int _reportID = Int32.MinValue;

		public bool HasChanges
		{
			get { return _hasChanges; }
			set { _hasChanges = value; }
		}
		public System.Xml.XmlDocument ReportSource
		{
			get { return _reportSource; }
			set { _reportSource = value; }
		}

		private bool isLoading = false;

		/// <summary>
		/// Builds the form with no map and no report.
		/// </summary>
		public frmVerifySampling() : this(null, Int32.MinValue) { }
		public frmVerifySampling(ReportMap Map, int ReportID)
		{
			InitializeComponent();

			// Stays None unless btnOK_Click sets OK.
			DialogResult = DialogResult.None;

			_map = Map;
			_reportID = ReportID;
		}

		private void frmVerifyComments_Load(object sender, EventArgs e)
		{
			if (_map == null)
			{
				ToolStripButton btnOK = new ToolStripButton();
				btnOK.Name = "btnOK";
				btnOK.Image = Resources.OK_16x;
				btnOK.ImageAlign = ContentAlignment.MiddleCenter;
				btnOK.Alignment = ToolStripItemAlignment.Right;
				btnOK.Click += btnOK_Click;
				this.statusBar_Main.Items.Add(btnOK);

				// The designer sets Table layout; switching to a stacking layout lets the button's
				// right alignment apply.
				this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Load contents of the ReportMap / ReportData into the form
		/// </summary>
		public void LoadFromReportMap()
		{
			if (_map != null)
			{
				isLoading = true;

				// Sample Date & Time
				ZendeLia.LLDataItem item = _map.GetVariable("SampleDate");
				DateTime date = new DateTime();
				// A missing or empty SampleDate leaves the default DateTime.
				if (item != null && !String.IsNullOrEmpty(item.Value)) { date = item.Value.ToDateTime(); }

				item = _map.GetVariable("SampleTime");
				if (item != null && !String.IsNullOrEmpty(item.Value))
				{
					// If parsing fails, varTime stays at the default DateTime and the check below
					// keeps the date unchanged.
					DateTime.TryParse(item.Value, out DateTime varTime);
					if (!varTime.Equals(new DateTime()))
					{
						// Takes only hour and minute and drops seconds, so 14:30:45 becomes
						// 14:30:00.
						date = new DateTime(date.Year, date.Month, date.Day, varTime.Hour, varTime.Minute, 0);
					}
				}

				atbSampleDate.Text = date.ToString();
				
				// Get the ReportSource if we can
				if (_reportID != Int32.MinValue)
				{
					using (Sql sql = new Sql())
					{
						if (sql != null && sql.ConnectionOpen)
						{
							object dbSrc = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));
							// Any non-string result keeps the current ReportSource.
							if (dbSrc is string)
							{
								// Malformed XML is ignored and the previous document is kept.
								try
								{
									System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
									xDoc.LoadXml(dbSrc as string);
									if (xDoc != null) { _reportSource = xDoc; }
								}
								catch { }
							}
						}
					}
				}

				isLoading = false;
			}
		}
		/// <summary>
		/// Save changes to the ReportMap / ReportData
		/// </summary>
		public void SaveToReportMap()
		{
			// HasChanges is set either by typing in the box or through the public setter.
			if (_map != null && HasChanges)
			{
				DateTime dt = atbSampleDate.Text.ToDateTime(false);

				LLDataItem item = _map.GetVariable("SampleDate");
				// The first 8 characters of the YYYYMMDDHHMM form are the date part.
				if (item != null) { item.Value = dt.ToYYYYMMDDHHMM().Substring(0, 8); }
				item = _map.GetVariable("SampleTime");
				// Characters 8–9 are the hour and 10–11 the minute, so hour 14 and minute 30 give
				// "14:30".
				string time = dt.ToYYYYMMDDHHMM().Substring(8, 2) + ":" + dt.ToYYYYMMDDHHMM().Substring(10, 2);
				if (item != null) { item.Value = time; }

				// Save to Reports
				if (_reportID != Int32.MinValue && ReportSource != null)
				{
					// Nodes that are missing are skipped, but the UPDATE below still runs.
					System.Xml.XmlNode date = ReportSource.SelectSingleNode("//CyvaRix/Data/Location/SampleDate");
					if (date != null) { date.InnerText = dt.ToYYYYMMDDHHMM().Substring(0, 8); }

					date = ReportSource.SelectSingleNode("//CyvaRix/Data/Location/SampleTime");
					if (date != null) { date.InnerText = time; }

					using (Sql sql = new Sql())
					{
						if (sql != null && sql.ConnectionOpen)
						{
							string query = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
							SqlParams parms = new SqlParams(
								new ZendeLiaSqlParam("@source", ReportSource.OuterXml, SqlDbType.VarBinary, true),
								new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false)
							);

							sql.Execute(query, parms);
						}
					}
				}
			}
		}

		private void Textbox_TextChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				// Typing after load marks the form for saving.
				this._hasChanges = true;
			}
		}

		#region "Designer crap"
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblSampleDate = new System.Windows.Forms.Label();
            this.atbSampleDate = new ZendeLia.ZendeLiaTextBox();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.SuspendLayout();
            // 
            // lblSampleDate
            // 
            this.lblSampleDate.AutoSize = true;
            this.lblSampleDate.Location = new System.Drawing.Point(12, 40);
            this.lblSampleDate.Name = "lblSampleDate";
            this.lblSampleDate.Size = new System.Drawing.Size(97, 13);
            this.lblSampleDate.TabIndex = 0;
            this.lblSampleDate.Text = "Sample Date Time:";
            this.lblSampleDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbSampleDate
            // 
            this.atbSampleDate.ZendeLia_DisplayHourly = true;
            this.atbSampleDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.CalendarAndTime;
            this.atbSampleDate.Location = new System.Drawing.Point(25, 56);
            this.atbSampleDate.Name = "atbSampleDate";
            this.atbSampleDate.Size = new System.Drawing.Size(178, 20);
            this.atbSampleDate.TabIndex = 1;
            this.atbSampleDate.TextChanged += new System.EventHandler(this.Textbox_TextChanged);
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify sampling information and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(324, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // frmVerifySampling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 256);
            this.Controls.Add(this.statusBar_Main);
            this.Controls.Add(this.atbSampleDate);
            this.Controls.Add(this.lblSampleDate);
            this.MinimumSize = new System.Drawing.Size(340, 295);
            this.Name = "frmVerifySampling";
            this.Text = "Verify Samples";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

		private Label lblSampleDate;
		private ZendeLiaTextBox atbSampleDate;
		private ZendeLiaToolStrip statusBar_Main;
	}
}
