/*
 * Confirms off-site removal for a report: a no-events check box and dry tons for four sites, read
 * from and written to a report XML document. With a ReportMap it keeps a report ID and reads
 * ReportDate from the map; without one it runs standalone and adds its own OK button. Shown copies
 * NoEvents and Site1 to Site4 DryTons into the controls, then clears HasChanges, which the control
 * handlers set. SaveReportSource writes the controls back into the document, from OK or from
 * SaveToReportMap, which also stores it in the Reports table; LoadFromReportMap fetches it and
 * must run before Shown for the controls to show it.
 */
using System;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmVerifyRemoval : Form, ZendeLia.IReportVerifyDialog
    {
        /// <summary>
        /// Null selects standalone mode: the constructor then ignores the report ID and the Load
        /// handler adds an OK button.
        /// </summary>
        private ZendeLia.ReportMap _map = null;
        private bool _hasChanges = false;

        /// <summary>
        /// Set by any site box or check box change and cleared at the end of Shown; writes to the
        /// document and database happen only while it is true.
        /// </summary>
        public bool HasChanges
        {
            get { return this._hasChanges; }
            set { this._hasChanges = value; }
        }

        public XmlDocument ReportSource
        {
            get { return this._reportSource; }
            set { this._reportSource = value; }
        }

        public frmVerifyRemoval()
            : this(null, Int32.MinValue)
        {
        }

        /// <summary>
        /// Starts as an empty document, so the lookups in Shown and SaveReportSource find nothing
        /// until a report is loaded or assigned.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        /// <summary>
        /// Int32.MinValue means no report; LoadFromReportMap and SaveToReportMap then skip the
        /// database.
        /// </summary>
        private int _reportID = Int32.MinValue;

        /// <summary>
        /// Holds the construction time unless a map supplies its ReportDate variable.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        public frmVerifyRemoval(ZendeLia.ReportMap Map, int ReportID)
        {
            this.InitializeComponent();
            this.DialogResult = DialogResult.None;
            this._map = Map;
            if (this._map != null)
            {
                // The ID is kept only with a map, so a null map leaves it at Int32.MinValue
                // whatever was passed.
                this._reportID = ReportID;
                ZendeLia.LLDataItem ReportDateVar = this._map.GetVariable("ReportDate");
                this.ReportDate = ZendeLia.StringEx.ToDateTime(ReportDateVar.Value);
            }
        }

        private void frmVerifyRemoval_Load(object sender, EventArgs e)
        {
            // Only the standalone dialog gets this button; with a map, nothing on the form is
            // wired to btnOK_Click.
            if (this._map == null)
            {
                ToolStripButton tBtn_OK = new ToolStripButton();
                tBtn_OK.Name = "btnOK";
                tBtn_OK.Image = global::ZendeLia.SharedResources.Properties.Resources.OK_16x;
                tBtn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                tBtn_OK.Alignment = ToolStripItemAlignment.Right;
                tBtn_OK.Click += new EventHandler(this.btnOK_Click);
                this.statusBar_Main.Items.Add(tBtn_OK);
                // Right alignment of a ToolStrip item only takes effect in
                // HorizontalStackWithOverflow layout, so the designer's Table layout is replaced.
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        private void frmVerifyRemoval_Shown(object sender, System.EventArgs e)
        {
            if (this.ReportSource != null)
            {
                this.statusBar_Main.ZendeLia_StatusText = "Edit Sewage Sludge Transfer Entries";

                XmlNode GeneralNode = null;
                XmlNode DataNode = null;

                // The "//" prefix matches CyvaRix at any depth, unlike the rooted path used in
                // frmGeneralProperties.
                GeneralNode = this.ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralProperties");
                if (GeneralNode != null)
                {
                    DataNode = GeneralNode.SelectSingleNode("NoEvents");
                    // Setting Checked fires chkbxNoEvents_CheckedChanged when the value changes,
                    // which disables the site group and sets HasChanges.
                    if (DataNode != null) { this.chkbxNoEvents.Checked = DataNode.InnerText.Equals("1"); }
                }

                // For i = 3 the path is //CyvaRix/Data/Site3 and its DryTons text goes to
                // txtSite3; a missing site or DryTons node leaves that box as it was.
                for (int i = 1; i <= 4; i++)
                {
                    GeneralNode = this.ReportSource.SelectSingleNode("//CyvaRix/Data/Site" + i);
                    if (GeneralNode != null)
                    {
                        DataNode = GeneralNode.SelectSingleNode("DryTons");
                        if (DataNode != null)
                        {
                            switch (i)
                            {
                                case 1: this.txtSite1.Text = DataNode.InnerText; break;
                                case 2: this.txtSite2.Text = DataNode.InnerText; break;
                                case 3: this.txtSite3.Text = DataNode.InnerText; break;
                                case 4: this.txtSite4.Text = DataNode.InnerText; break;
                                default: break;
                            }
                        }
                    }
                }
            }
            // Runs after the loads, whose assignments fire the change handlers, so only later user
            // edits count; it runs even when ReportSource is null.
            this.HasChanges = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is OK whether or not anything changed; the document is written only
            // when HasChanges is true.
            this.DialogResult = DialogResult.OK;
            if (this.HasChanges)
            {
                this.SaveReportSource();
            }
            this.Close();
        }

        /// <summary>
        /// Mirrors the reads in Shown: each value goes back only into a node that already exists,
        /// and box text is stored as typed, capped at 12 characters by MaxLength. DryTons are
        /// written even while NoEvents is checked and the group is disabled.
        /// </summary>
        private void SaveReportSource()
        {
            XmlNode GeneralNode = null;
            XmlNode DataNode = null;

            GeneralNode = this.ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralProperties");
            if (GeneralNode != null)
            {
                DataNode = GeneralNode.SelectSingleNode("NoEvents");
                if (DataNode != null) { DataNode.InnerText = this.chkbxNoEvents.Checked ? "1" : "0"; }
            }

            for (int i = 1; i <= 4; i++)
            {
                GeneralNode = this.ReportSource.SelectSingleNode("//CyvaRix/Data/Site" + i);
                if (GeneralNode != null)
                {
                    DataNode = GeneralNode.SelectSingleNode("DryTons");
                    if (DataNode != null)
                    {
                        switch (i)
                        {
                            case 1: DataNode.InnerText = this.txtSite1.Text; break;
                            case 2: DataNode.InnerText = this.txtSite2.Text; break;
                            case 3: DataNode.InnerText = this.txtSite3.Text; break;
                            case 4: DataNode.InnerText = this.txtSite4.Text; break;
                            default: break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a string result is parsed; a parse failure is swallowed and keeps the previous
        /// document. The controls are not refreshed here, so the loaded values appear only if this
        /// runs before Shown.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (this._reportID != Int32.MinValue)
            {
                using (ZendeLia.Sql clsSql = new ZendeLia.Sql())
                {
                    if ((clsSql != null) && (clsSql.ConnectionOpen))
                    {
                        Object objXML = clsSql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                            new ZendeLia.SqlParams("@id", this._reportID, SqlDbType.Int));

                        if (objXML is string)
                        {
                            try
                            {
                                XmlDocument xmlReport = new XmlDocument();
                                xmlReport.LoadXml((string)objXML);
                                if (xmlReport != null) { this._reportSource = xmlReport; }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing without changes. Otherwise the controls are first written into the
        /// in-memory document, even with no report ID, and then its OuterXml replaces the row's
        /// ReportSource; HasChanges stays true afterwards.
        /// </summary>
        public void SaveToReportMap()
        {
            if (this.HasChanges)
            {
                this.SaveReportSource();
                if (this._reportID != Int32.MinValue)
                {
                    using (ZendeLia.Sql clsSql = new ZendeLia.Sql())
                    {
                        if ((clsSql != null) && (clsSql.ConnectionOpen))
                        {
                            string strSQL = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            ZendeLia.SqlParams cmpSqlParams = new ZendeLia.SqlParams(new ZendeLia.ZendeLiaSqlParam[] {
                                new ZendeLia.ZendeLiaSqlParam("@source", this._reportSource.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLia.ZendeLiaSqlParam("@id", this._reportID, SqlDbType.Int, false) });
                            clsSql.Execute(strSQL, cmpSqlParams);
                        }
                    }
                }
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            this.HasChanges = true;
        }

        private void chkbxNoEvents_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group only blocks editing; the site values stay in the boxes and are
            // still saved.
            this.groupBoxDisposed.Enabled = !this.chkbxNoEvents.Checked;
            this.HasChanges = true;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.CheckBox chkbxNoEvents;
        private System.Windows.Forms.GroupBox groupBoxDisposed;
        private System.Windows.Forms.TextBox txtSite1;
        private System.Windows.Forms.Label lblSite1;
        private System.Windows.Forms.TextBox txtSite4;
        private System.Windows.Forms.Label lblSite4;
        private System.Windows.Forms.TextBox txtSite3;
        private System.Windows.Forms.Label lblSite3;
        private System.Windows.Forms.TextBox txtSite2;
        private System.Windows.Forms.Label lblSite2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.lblInfo = new System.Windows.Forms.Label();
            this.chkbxNoEvents = new System.Windows.Forms.CheckBox();
            this.groupBoxDisposed = new System.Windows.Forms.GroupBox();
            this.txtSite4 = new System.Windows.Forms.TextBox();
            this.lblSite4 = new System.Windows.Forms.Label();
            this.txtSite3 = new System.Windows.Forms.TextBox();
            this.lblSite3 = new System.Windows.Forms.Label();
            this.txtSite2 = new System.Windows.Forms.TextBox();
            this.lblSite2 = new System.Windows.Forms.Label();
            this.txtSite1 = new System.Windows.Forms.TextBox();
            this.lblSite1 = new System.Windows.Forms.Label();
            this.groupBoxDisposed.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit Sewage Sludge Transfer Entries";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(314, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(19, 41);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(283, 55);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Check if there were not Off-Site removal events. Otherwise edit the Dry Tons Appl" +
    "ied/Disposed:";
            // 
            // chkbxNoEvents
            // 
            this.chkbxNoEvents.AutoSize = true;
            this.chkbxNoEvents.Location = new System.Drawing.Point(22, 99);
            this.chkbxNoEvents.Name = "chkbxNoEvents";
            this.chkbxNoEvents.Size = new System.Drawing.Size(159, 17);
            this.chkbxNoEvents.TabIndex = 6;
            this.chkbxNoEvents.Text = "No Off-Site Removal Events";
            this.chkbxNoEvents.UseVisualStyleBackColor = true;
            this.chkbxNoEvents.CheckedChanged += new System.EventHandler(this.chkbxNoEvents_CheckedChanged);
            // 
            // groupBoxDisposed
            // 
            this.groupBoxDisposed.Controls.Add(this.txtSite4);
            this.groupBoxDisposed.Controls.Add(this.lblSite4);
            this.groupBoxDisposed.Controls.Add(this.txtSite3);
            this.groupBoxDisposed.Controls.Add(this.lblSite3);
            this.groupBoxDisposed.Controls.Add(this.txtSite2);
            this.groupBoxDisposed.Controls.Add(this.lblSite2);
            this.groupBoxDisposed.Controls.Add(this.txtSite1);
            this.groupBoxDisposed.Controls.Add(this.lblSite1);
            this.groupBoxDisposed.Location = new System.Drawing.Point(22, 138);
            this.groupBoxDisposed.Name = "groupBoxDisposed";
            this.groupBoxDisposed.Size = new System.Drawing.Size(159, 199);
            this.groupBoxDisposed.TabIndex = 7;
            this.groupBoxDisposed.TabStop = false;
            this.groupBoxDisposed.Text = "Dry Tons Disposed";
            // 
            // txtSite4
            // 
            this.txtSite4.Location = new System.Drawing.Point(19, 159);
            this.txtSite4.MaxLength = 12;
            this.txtSite4.Name = "txtSite4";
            this.txtSite4.Size = new System.Drawing.Size(81, 20);
            this.txtSite4.TabIndex = 11;
            this.txtSite4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblSite4
            // 
            this.lblSite4.AutoSize = true;
            this.lblSite4.Location = new System.Drawing.Point(11, 143);
            this.lblSite4.Name = "lblSite4";
            this.lblSite4.Size = new System.Drawing.Size(37, 13);
            this.lblSite4.TabIndex = 12;
            this.lblSite4.Text = "Site 4:";
            // 
            // txtSite3
            // 
            this.txtSite3.Location = new System.Drawing.Point(19, 120);
            this.txtSite3.MaxLength = 12;
            this.txtSite3.Name = "txtSite3";
            this.txtSite3.Size = new System.Drawing.Size(81, 20);
            this.txtSite3.TabIndex = 9;
            this.txtSite3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblSite3
            // 
            this.lblSite3.AutoSize = true;
            this.lblSite3.Location = new System.Drawing.Point(11, 104);
            this.lblSite3.Name = "lblSite3";
            this.lblSite3.Size = new System.Drawing.Size(37, 13);
            this.lblSite3.TabIndex = 10;
            this.lblSite3.Text = "Site 3:";
            // 
            // txtSite2
            // 
            this.txtSite2.Location = new System.Drawing.Point(19, 81);
            this.txtSite2.MaxLength = 12;
            this.txtSite2.Name = "txtSite2";
            this.txtSite2.Size = new System.Drawing.Size(81, 20);
            this.txtSite2.TabIndex = 7;
            this.txtSite2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblSite2
            // 
            this.lblSite2.AutoSize = true;
            this.lblSite2.Location = new System.Drawing.Point(11, 65);
            this.lblSite2.Name = "lblSite2";
            this.lblSite2.Size = new System.Drawing.Size(37, 13);
            this.lblSite2.TabIndex = 8;
            this.lblSite2.Text = "Site 2:";
            // 
            // txtSite1
            // 
            this.txtSite1.Location = new System.Drawing.Point(19, 42);
            this.txtSite1.MaxLength = 12;
            this.txtSite1.Name = "txtSite1";
            this.txtSite1.Size = new System.Drawing.Size(81, 20);
            this.txtSite1.TabIndex = 5;
            this.txtSite1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblSite1
            // 
            this.lblSite1.AutoSize = true;
            this.lblSite1.Location = new System.Drawing.Point(11, 26);
            this.lblSite1.Name = "lblSite1";
            this.lblSite1.Size = new System.Drawing.Size(37, 13);
            this.lblSite1.TabIndex = 6;
            this.lblSite1.Text = "Site 1:";
            // 
            // frmVerifyRemoval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 365);
            this.Controls.Add(this.groupBoxDisposed);
            this.Controls.Add(this.chkbxNoEvents);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyRemoval";
            this.Text = "Verify Removal Events";
            this.Load += new System.EventHandler(this.frmVerifyRemoval_Load);
            this.Shown += new System.EventHandler(this.frmVerifyRemoval_Shown);
            this.groupBoxDisposed.ResumeLayout(false);
            this.groupBoxDisposed.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
