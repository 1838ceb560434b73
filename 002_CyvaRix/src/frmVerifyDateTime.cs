/*
 * Dialog for editing the sample date and time kept under CyvaRix/Data/SampleObtained in a report
 * XML document. Given a ReportMap and report id, it reads ReportDate from the map, and
 * LoadFromReportMap can fetch the XML from the Reports table; that call has to run before the form
 * is shown, because Shown fills the boxes from ReportSource. Each box's Tag keeps the text it was
 * loaded with, and the TextChanged handlers compare against it to set the change flag.
 * SaveReportSource copies the boxes into the existing Date and Time nodes. Both the OK button and
 * SaveToReportMap call it, and SaveToReportMap then writes the whole document back to the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using ZendeLia;

namespace CyvaRix
{
	public class frmVerifyDateTime : Form, IReportVerifyDialog
	{
		#region Controls

		private System.ComponentModel.IContainer components = null;
		private ZendeLia.ZendeLiaToolStrip toolStrip;
		private System.Windows.Forms.Label lblDateSampleObtained;
		private ZendeLia.ZendeLiaTextBox atbSampleDate;
		private System.Windows.Forms.Label lblTimeSampleObtained;
		private System.Windows.Forms.MaskedTextBox txtSampleTime;

		#endregion

		#region Status

		private bool _hasChanges = false;
		public bool HasChanges
		{
			get
			{
				return _hasChanges;
			}
			set
			{
				_hasChanges = value;
			}
		}

		#endregion

		#region File Data

		private ZendeLia.ReportMap _map = null;
		private XmlDocument _reportSource = new XmlDocument();
		/// <summary>
		/// Int32.MinValue means no report id, and both database methods do nothing while it holds.
		/// </summary>
		private Int32 _reportID = Int32.MinValue;

		/// <summary>
		/// Defaults to the current time and is replaced from the map only when a map is passed in.
		/// </summary>
		public System.DateTime ReportDate = DateTime.Now;

		public System.Xml.XmlDocument ReportSource
		{
			get
			{
				return _reportSource;
			}
			set
			{
				_reportSource = value;
			}
		}

		#endregion

		public frmVerifyDateTime() : this(null, Int32.MinValue) { }

		public frmVerifyDateTime(ZendeLia.ReportMap Map, int ReportID)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // Set defaults
            DialogResult = DialogResult.None;

            // Set Map
            _map = Map;

            // Load
            if (_map != null)
			{
				_reportID = ReportID;

				// Get values
				LLDataItem item = _map.GetVariable("ReportDate");
				ReportDate = item.Value.ToDateTime();
			}
		}

		/// <summary>
		/// The layout style is switched away from Table because right alignment of items takes
		/// effect only in the stack layouts.
		/// </summary>
		private void frmVerifyDateTime_Load(object sender, System.EventArgs e)
		{
			// There is no parent tool strip
			if (_map == null)
			{
				ToolStripButton btnOK = new ToolStripButton();
				btnOK.Name = "btnOK";
				btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
				btnOK.ImageAlign = ContentAlignment.MiddleCenter;
				btnOK.Alignment = ToolStripItemAlignment.Right;
				btnOK.Click += new EventHandler(btnOK_Click);

				toolStrip.Items.Add(btnOK);
				toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
		}

		private void frmVerifyDateTime_Shown(object sender, EventArgs e)
		{
			// Load
			if (ReportSource != null)
			{
				toolStrip.ZendeLia_StatusText = "Edit Sewage Sludge Transfer Entries";

				// The rooted path matches the one used when saving.
				XmlNode nodeSampleObtained = ReportSource.SelectSingleNode("CyvaRix/Data/SampleObtained");

				if (nodeSampleObtained != null)
				{
					XmlNode childNode = nodeSampleObtained.SelectSingleNode("Date");

					if (childNode != null)
					{
						atbSampleDate.Text = childNode.InnerText;
						// Tag is assigned after Text, so the Text assignment above raises
						// TextChanged while Tag still holds its earlier value.
						atbSampleDate.Tag = childNode.InnerText;
		
                    }

					childNode = nodeSampleObtained.SelectSingleNode("Time");

					if (childNode != null)
					{
						txtSampleTime.Text = childNode.InnerText;
						txtSampleTime.Tag = childNode.InnerText;
					}
                }
            }
        }
        
		/// <summary>
		/// Changes go into ReportSource only; this handler does not write to the database.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Confirm changes
			if (_hasChanges)
			{
				SaveReportSource();
			}

			// Close
			DialogResult = DialogResult.OK;

			this.Close();
		}
		
		public void LoadFromReportMap()
		{
			// Load From Report Table
			if (_reportID != Int32.MinValue)
			{
				// When the query result is not a string or the XML fails to parse, _reportSource
				// keeps its previous document.
				using (Sql sql = new Sql())
				{
					if ((sql != null) && (sql.ConnectionOpen))
					{
						// Load Source
						object result = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));

						if (result is String)
						{
							try
							{
								XmlDocument file = new XmlDocument();
								file.LoadXml(result as String);

								if (file != null)
								{
									_reportSource = file;
								}
							}
							catch { return; }
						}
					}
				}
			}
		}

		private void SaveReportSource()
		{
			// No nodes are created here, so a missing SampleObtained, Date or Time node means that
			// value is not saved.
			XmlNode nodeSampleObtained = ReportSource.SelectSingleNode("CyvaRix/Data/SampleObtained");

			if (nodeSampleObtained != null)
			{
				XmlNode childNode = nodeSampleObtained.SelectSingleNode("Date");

				if (childNode != null)
				{
					if (!String.IsNullOrWhiteSpace(atbSampleDate.Text))
					{
						// The single-argument DateTime constructor reads date.Value as ticks, and
						// the result is stored in ToYYYYMMDDHHMM form.
						TypedDateTime date = new TypedDateTime(atbSampleDate.Text);												
						childNode.InnerText = new DateTime(date.Value).ToYYYYMMDDHHMM ();
					}
					else
					{
						// An empty or whitespace-only box clears the node's text but leaves the
						// node in place.
						childNode.InnerText = "";
					}
				}

				childNode = nodeSampleObtained.SelectSingleNode("Time");

				if (childNode != null)
				{
					if (!String.IsNullOrWhiteSpace(txtSampleTime.Text))
					{
						// TrimEnd removes only trailing colons, so for example "12:30:" is stored
						// as "12:30".
						childNode.InnerText = txtSampleTime.Text.TrimEnd(':');
					}
					else
					{
						childNode.InnerText = "";
					}
				}
			}
		}
		
		public void SaveToReportMap()
		{
			// Save in Report Map
			if ((_map != null) && (_hasChanges))
			{
				if (_reportID != Int32.MinValue)
				{
					SaveReportSource();

					// Save to Database Table
					using (Sql sql = new Sql())
					{
						if ((sql != null) && (sql.ConnectionOpen))
						{
							const string command = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
							SqlParams parameters = new SqlParams(new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true), new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));

							sql.Execute(command, parameters);
						}
					}
				}
			}
		}

		private void atbSampleDate_TextChanged(object sender, EventArgs e)
		{
			// The comparison is ordinal and case-sensitive. Once set, _hasChanges stays true even
			// if the text is later changed back to match the Tag.
			if (String.Compare(atbSampleDate.Tag as string, atbSampleDate.Text, false) != 0)
			{
				_hasChanges = true;
			}
		}

		private void txtSampleTime_TextChanged(object sender, EventArgs e)
		{
			if (String.Compare(txtSampleTime.Tag as string, txtSampleTime.Text, false) != 0)
			{
				_hasChanges = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
			this.lblDateSampleObtained = new System.Windows.Forms.Label();
			this.atbSampleDate = new ZendeLia.ZendeLiaTextBox();
			this.lblTimeSampleObtained = new System.Windows.Forms.Label();
			this.txtSampleTime = new System.Windows.Forms.MaskedTextBox();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.ZendeLia_IsStatus = true;
			this.toolStrip.ZendeLia_StatusText = "Enter sample date and time and press OK.";
			this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
			this.toolStrip.Size = new System.Drawing.Size(334, 30);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			// 
			// lblDateSampleObtained
			// 
			this.lblDateSampleObtained.AutoSize = true;
			this.lblDateSampleObtained.Location = new System.Drawing.Point(12, 40);
			this.lblDateSampleObtained.Name = "lblDateSampleObtained";
			this.lblDateSampleObtained.Size = new System.Drawing.Size(117, 13);
			this.lblDateSampleObtained.TabIndex = 1;
			this.lblDateSampleObtained.Text = "Date Sample Obtained:";
			// 
			// atbSampleDate
			// 
			this.atbSampleDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbSampleDate.Location = new System.Drawing.Point(135, 37);
			this.atbSampleDate.Name = "atbSampleDate";
			this.atbSampleDate.Size = new System.Drawing.Size(120, 20);
			this.atbSampleDate.TabIndex = 2;
			this.atbSampleDate.TextChanged += new System.EventHandler(this.atbSampleDate_TextChanged);
			// 
			// lblTimeSampleObtained
			// 
			this.lblTimeSampleObtained.AutoSize = true;
			this.lblTimeSampleObtained.Location = new System.Drawing.Point(12, 66);
			this.lblTimeSampleObtained.Name = "lblTimeSampleObtained";
			this.lblTimeSampleObtained.Size = new System.Drawing.Size(117, 13);
			this.lblTimeSampleObtained.TabIndex = 3;
			this.lblTimeSampleObtained.Text = "Time Sample Obtained:";
			// 
			// txtSampleTime
			// 
			this.txtSampleTime.Location = new System.Drawing.Point(135, 63);
			this.txtSampleTime.Mask = "90:00:00";
			this.txtSampleTime.Name = "txtSampleTime";
			this.txtSampleTime.Size = new System.Drawing.Size(52, 20);
			this.txtSampleTime.TabIndex = 4;
			this.txtSampleTime.TextChanged += new System.EventHandler(this.txtSampleTime_TextChanged);
			// 
			// frmVerifyDateTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 101);
			this.Controls.Add(this.txtSampleTime);
			this.Controls.Add(this.lblTimeSampleObtained);
			this.Controls.Add(this.atbSampleDate);
			this.Controls.Add(this.lblDateSampleObtained);
			this.Controls.Add(this.toolStrip);
			this.MinimumSize = new System.Drawing.Size(350, 140);
			this.Name = "frmVerifyDateTime";
			this.Text = "Sample Date and Time";
			this.Load += new System.EventHandler(this.frmVerifyDateTime_Load);
			this.Shown += new System.EventHandler(this.frmVerifyDateTime_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
