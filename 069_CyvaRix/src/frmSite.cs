/*
 * Shows and edits one report's settings (decimal precision, facility and location, months
 * reported, and whether to include the applications list) as a borderless report dialog. LoadData
 * copies the values from the CyvaRix/Data/Reporting node into the controls. UpdateData writes the
 * control values back into that same node and then empties the Sections node. The IsLoadingData
 * flag lets OnUpdate tell changes made in code from user edits, so only user edits set IsDirty.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;




namespace CyvaRix
{
    public class frmSite : baseReportDialog
    {

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        #endregion

        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.ComboBox cmbMonthsReported;
        private System.Windows.Forms.Label lblMonthsReported;
        private System.Windows.Forms.GroupBox groupBoxDateRange;
        private System.Windows.Forms.CheckBox chkbxIncludeAppList;
        private ZendeLia.ZendeLiaTextBox atbFLP;
        private System.Windows.Forms.Label lblFLP;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.GroupBox groupBoxSite;
        #region Class Properties
        /// <summary>
        /// Holds the chosen facility and location. UpdateData writes FacName and LocName from this
        /// object, not from the read-only text box, which only displays it.
        /// </summary>
        private FLP _flp = new FLP();
        #endregion
        public frmSite()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            LoadMonthsReportedCombo();
            // The handlers are attached after LoadMonthsReportedCombo, so filling the combo and
            // selecting its first item does not reach OnUpdate.
            cmbMonthsReported.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbMonthsReported.TextChanged += new EventHandler(OnUpdate);
            atbFLP.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            chkbxIncludeAppList.Click += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Verify we have a valid report source
            if (ReportSource is null)
            {
                return;
            }

            // While this flag is set, the value and text changes below still raise their events,
            // but OnUpdate ignores them.
            IsLoadingData = true;
            var xmlData = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (xmlData != null)
            {
                // A missing or non-numeric precision falls back to 0, the control's lowest value.
                if (Int32.TryParse(xmlData.SelectNodeTextOrReportError("DecimalPrecision"), out int iVal))
                {
                    nupdnDecimal.Value = iVal;
                }
                else
                {
                    nupdnDecimal.Value = 0;
                }
                _flp = new FLP(xmlData.SelectNodeTextOrReportError("FacName"), xmlData.SelectNodeTextOrReportError("LocName"), "");

                atbFLP.Text = _flp.ToString();

                var buffer = xmlData.SelectNodeTextOrReportError("MonthsReported");
                if (Int32.TryParse(buffer, out iVal))
                {
                    // The items are boxed ints, so Contains matches an int. For example, "12"
                    // selects the listed item, while "4" is put in as typed text. If parsing
                    // fails, the previous selection stays.
                    if (cmbMonthsReported.Items.Contains(iVal))
                    {
                        cmbMonthsReported.SelectedItem = iVal;
                    }
                    else
                    {
                        cmbMonthsReported.Text = iVal.ToString();
                    }
                }

                // Get the chkbxIncludeAppList value
                buffer = xmlData.SelectNodeTextOrReportError("IncludeAppList");
                // Only the exact text "1" checks the box; "true", "0" or any other text leaves it
                // unchecked.
                chkbxIncludeAppList.Checked = buffer.Equals("1");
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Only nodes that already exist are updated; none are created. The same document is
        /// returned, changed in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Verify we have a valid report source
            if (ReportSource is null)
            {
                return null;
            }

            // Locate our data node
            var xmlData = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            XmlNode xmlNode;

            if (xmlData != null)
            {
                // Update the DecimalPrecision node
                xmlNode = xmlData.SelectSingleNode("DecimalPrecision");
                if (xmlNode != null)
                {
                    xmlNode.InnerText = nupdnDecimal.Value.ToString();
                }

                // Update the FacName node
                xmlNode = xmlData.SelectSingleNode("FacName");
                if (xmlNode != null)
                {
                    xmlNode.InnerText = _flp.FacName;
                }

                // Update the LocName node
                xmlNode = xmlData.SelectSingleNode("LocName");
                if (xmlNode != null)
                {
                    xmlNode.InnerText = _flp.LocName;
                }

                // Update the MonthsReported node
                xmlNode = xmlData.SelectSingleNode("MonthsReported");
                if (xmlNode != null)
                {
                    // Typed text is parsed again here. For example, "4" is stored as "4", and
                    // "abc" or an empty box is stored as "1".
                    if (Int32.TryParse(cmbMonthsReported.Text, out Int32 value))
                    {
                        xmlNode.InnerText = value.ToString();
                    }
                    else
                    {
                        xmlNode.InnerText = "1";
                    }
                }

                // Update the IncludeAppList node
                xmlNode = xmlData.SelectSingleNode("IncludeAppList");
                if (xmlNode != null)
                {
                    xmlNode.InnerText = chkbxIncludeAppList.Checked ? "1" : "0";
                }
            }

            // This runs whether or not the Reporting node was found. RemoveAll drops every child
            // and attribute of the first Sections node.
            xmlNode = ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
            if (xmlNode != null)
            {
                // Yup, let's clear 'em!
                xmlNode.RemoveAll();
            }

            return ReportSource;
        }

        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp.FacName, dataLocation.LocType.BioSite, new object[] { _flp.LocName }, true, false);
            // A null result leaves _flp and the display unchanged. A new choice sets the text,
            // whose TextChanged then marks the report dirty.
            if (flp != null)
            {
                _flp = flp;
                atbFLP.Text = _flp.ToString();
            }
        }
        public override void Clear()
        {
            // These assignments raise the subscribed change events, so they set IsDirty unless
            // IsLoadingData is true. The first item is 1 month.
            cmbMonthsReported.SelectedIndex = 0;
            atbFLP.Text = null;
            nupdnDecimal.Value = 0;
            chkbxIncludeAppList.Checked = false;
        }

        private void LoadMonthsReportedCombo()
        {
            cmbMonthsReported.Items.Clear();
            // These are the preset choices, but the combo also accepts typed numbers, which
            // LoadData and UpdateData handle.
            cmbMonthsReported.Items.AddRange(new object[] { 1, 2, 3, 6, 12 });
            cmbMonthsReported.SelectedIndex = 0;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // only mark the report dirty if this was caused by user interaction.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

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

        /// <summary>
        /// nupdnDecimal keeps its default minimum of 0 and gets a maximum of 10, so the stored
        /// precision ranges from 0 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSite = new System.Windows.Forms.Label();
            this.cmbMonthsReported = new System.Windows.Forms.ComboBox();
            this.lblMonthsReported = new System.Windows.Forms.Label();
            this.groupBoxDateRange = new System.Windows.Forms.GroupBox();
            this.chkbxIncludeAppList = new System.Windows.Forms.CheckBox();
            this.atbFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblFLP = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBoxSite = new System.Windows.Forms.GroupBox();
            this.groupBoxDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.groupBoxSite.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(12, 9);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(25, 13);
            this.lblSite.TabIndex = 0;
            this.lblSite.Text = "Site";
            // 
            // cmbMonthsReported
            // 
            this.cmbMonthsReported.FormattingEnabled = true;
            this.cmbMonthsReported.Location = new System.Drawing.Point(104, 22);
            this.cmbMonthsReported.Name = "cmbMonthsReported";
            this.cmbMonthsReported.Size = new System.Drawing.Size(55, 21);
            this.cmbMonthsReported.TabIndex = 1;
            // 
            // lblMonthsReported
            // 
            this.lblMonthsReported.AutoSize = true;
            this.lblMonthsReported.Location = new System.Drawing.Point(6, 25);
            this.lblMonthsReported.Name = "lblMonthsReported";
            this.lblMonthsReported.Size = new System.Drawing.Size(92, 13);
            this.lblMonthsReported.TabIndex = 0;
            this.lblMonthsReported.Text = "Months Reported:";
            // 
            // groupBoxDateRange
            // 
            this.groupBoxDateRange.Controls.Add(this.lblMonthsReported);
            this.groupBoxDateRange.Controls.Add(this.cmbMonthsReported);
            this.groupBoxDateRange.Location = new System.Drawing.Point(21, 40);
            this.groupBoxDateRange.Name = "groupBoxDateRange";
            this.groupBoxDateRange.Size = new System.Drawing.Size(174, 58);
            this.groupBoxDateRange.TabIndex = 1;
            this.groupBoxDateRange.TabStop = false;
            this.groupBoxDateRange.Text = "Date Range";
            // 
            // chkbxIncludeAppList
            // 
            this.chkbxIncludeAppList.AutoSize = true;
            this.chkbxIncludeAppList.Location = new System.Drawing.Point(21, 262);
            this.chkbxIncludeAppList.Name = "chkbxIncludeAppList";
            this.chkbxIncludeAppList.Size = new System.Drawing.Size(140, 17);
            this.chkbxIncludeAppList.TabIndex = 3;
            this.chkbxIncludeAppList.Text = "Include Applications List";
            this.chkbxIncludeAppList.UseVisualStyleBackColor = true;
            // 
            // atbFLP
            // 
            this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLP.Location = new System.Drawing.Point(14, 44);
            this.atbFLP.Name = "atbFLP";
            this.atbFLP.ReadOnly = true;
            this.atbFLP.Size = new System.Drawing.Size(271, 20);
            this.atbFLP.TabIndex = 5;
            this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblFLP
            // 
            this.lblFLP.AutoSize = true;
            this.lblFLP.Location = new System.Drawing.Point(6, 28);
            this.lblFLP.Name = "lblFLP";
            this.lblFLP.Size = new System.Drawing.Size(86, 13);
            this.lblFLP.TabIndex = 4;
            this.lblFLP.Text = "Facility:Location:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(6, 80);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(94, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal Precision:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(104, 78);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 7;
            // 
            // groupBoxSite
            // 
            this.groupBoxSite.Controls.Add(this.nupdnDecimal);
            this.groupBoxSite.Controls.Add(this.atbFLP);
            this.groupBoxSite.Controls.Add(this.lblDecimal);
            this.groupBoxSite.Controls.Add(this.lblFLP);
            this.groupBoxSite.Location = new System.Drawing.Point(21, 124);
            this.groupBoxSite.Name = "groupBoxSite";
            this.groupBoxSite.Size = new System.Drawing.Size(296, 117);
            this.groupBoxSite.TabIndex = 8;
            this.groupBoxSite.TabStop = false;
            this.groupBoxSite.Text = "Application Site";
            // 
            // frmSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSite);
            this.Controls.Add(this.chkbxIncludeAppList);
            this.Controls.Add(this.groupBoxDateRange);
            this.Controls.Add(this.lblSite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSite";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.groupBoxDateRange.ResumeLayout(false);
            this.groupBoxDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.groupBoxSite.ResumeLayout(false);
            this.groupBoxSite.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
