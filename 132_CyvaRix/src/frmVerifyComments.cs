/*
 * A dialog for editing two blocks of report remarks, kept as the Remarks1 and Remarks2 nodes under
 * CyvaRix/Data/Comments in a report's XML. The XML lives in ReportSource. When the form is built
 * with a map and report id, LoadFromReportMap can replace it with the stored ReportSource from the
 * Reports table, and SaveToReportMap writes edits back to the XML and then to that row. Shown
 * fills the text boxes from whatever XML is held at that moment and clears HasChanges, so later
 * text changes count as edits.
 */
using System;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmVerifyComments : Form, ZendeLia.IReportVerifyDialog
    {
        ZendeLia.ReportMap _map;
        bool _hasChanges;
        public bool HasChanges { get { return _hasChanges; } set { _hasChanges = value; } }
        public System.Xml.XmlDocument ReportSource { get { return _reportSource; } set { _reportSource = value; } }

        System.Xml.XmlDocument _reportSource = new System.Xml.XmlDocument();
        /// <summary>
        /// Holds int.MinValue unless a map was passed to the constructor.
        /// </summary>
        int _reportID = int.MinValue;
        /// <summary>
        /// Set true only after a successful database read in LoadFromReportMap; SaveToReportMap
        /// writes to the database only while it is true.
        /// </summary>
        bool _sourceLoaded = false;
        /// <summary>
        /// Defaults to the time the form is created and is replaced by the map's ReportDate
        /// variable when a map is given.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        private System.ComponentModel.IContainer components = null;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblRemarks1;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtRemarks1;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtRemarks2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSampleText;

        /// <summary>
        /// Leaves the id at int.MinValue, so this form can never read or write the database.
        /// </summary>
        public frmVerifyComments() : this(null, int.MinValue) { }
        public frmVerifyComments(ZendeLia.ReportMap Map, int ReportID)
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
            // The designer's copy of this text holds escaped backslashes, which would show
            // literally; this assignment replaces it with real CR LF line breaks.
            txtSampleText.Text = "Sample tag to insert a value from Additional Parameters for Remarks:     %%tP1.Sum%%\r\nSummary Values Available:     Sum     Avg     Count     Min     Max     GMean";

            _map = Map;
            if (_map != null)
            {
                _reportID = ReportID;
                ZendeLia.LLDataItem variable = _map.GetVariable("ReportDate");
                ReportDate = ZendeLia.StringEx.ToDateTime(variable.Value);
            }
        }
        private void frmVerifyComments_Load(object sender, EventArgs e)
        {
            // Without a map the form adds its own OK button. The right alignment takes effect only
            // in HorizontalStackWithOverflow layout, so the layout is switched from Table.
            if (_map == null)
            {
                ToolStripButton ok = new ToolStripButton();
                ok.Name = "btnOK";
                ok.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                ok.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                ok.Alignment = ToolStripItemAlignment.Right;
                ok.Click += new EventHandler(btnOK_Click);

                statusBar_Main.Items.Add(ok);
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }
        private void frmVerifyComments_Shown(object sender, EventArgs e)
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode node;
                // The leading // matches the Comments node at any depth; an empty document returns
                // null, leaving both boxes blank.
                System.Xml.XmlNode comments = ReportSource.SelectSingleNode("//CyvaRix/Data/Comments");
                if (comments != null)
                {
                    node = comments.SelectSingleNode("Remarks1");
                    if (node != null) { txtRemarks1.Text = node.InnerText; }
                    node = comments.SelectSingleNode("Remarks2");
                    if (node != null) { txtRemarks2.Text = node.InnerText; }
                }
            }


            // Filling the boxes raises TextChanged, which sets HasChanges; clearing it here keeps
            // loaded text from counting as an edit.
            this.HasChanges = false;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Only the in-memory XML is updated here; nothing is written to the database.
            if (HasChanges) { SaveReportSource(); }
            this.Close();
        }
        private void SaveReportSource()
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode node;
                System.Xml.XmlNode comments = ReportSource.SelectSingleNode("//CyvaRix/Data/Comments");
                comments = ReportSource.SelectSingleNode("//CyvaRix/Data/Comments");
                if (comments != null)
                {
                    // Only existing nodes are updated; a missing Remarks node is not created, so
                    // that box's text is dropped.
                    node = comments.SelectSingleNode("Remarks1");
                    if (node != null) { node.InnerText = txtRemarks1.Text; }
                    node = comments.SelectSingleNode("Remarks2");
                    if (node != null) { node.InnerText = txtRemarks2.Text; }
                }
            }
        }

        #region Form IReportVerifyDialog implementation
        public void LoadFromReportMap()
        {
            // Cleared first so that a failed or skipped read blocks a later database write.
            _sourceLoaded = false;
            if (_reportID != int.MinValue)
            {
                using (ZendeLia.Sql sql = new ZendeLia.Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        object obj = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new ZendeLia.SqlParams("@id", _reportID, System.Data.SqlDbType.Int));
                        // Any non-string result keeps the previous document and leaves
                        // _sourceLoaded false; malformed XML throws from LoadXml.
                        if (obj is string)
                        {
                            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                            xml.LoadXml(obj as string);

                            if (xml != null) { _reportSource = xml; _sourceLoaded = true; }
                        }
                    }
                }
            }
        }
        public void SaveToReportMap()
        {
            // With no edits, neither the XML nor the database is touched.
            if (HasChanges)
            {
                SaveReportSource();
                // int.MinValue marks a dialog opened without a map, and a stored report that was
                // not read is not overwritten; the XML is still updated in memory but nothing is
                // written to the database.
                if (_reportID != int.MinValue && _sourceLoaded)
                {
                    using (ZendeLia.Sql sql = new ZendeLia.Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string command = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            ZendeLia.SqlParams parms = new ZendeLia.SqlParams(
                                    new ZendeLia.ZendeLiaSqlParam("@source", _reportSource.OuterXml, System.Data.SqlDbType.VarBinary, true),
                                    new ZendeLia.ZendeLiaSqlParam("@id", _reportID, System.Data.SqlDbType.Int, false)
                                );
                            sql.Execute(command, parms);
                        }
                    }
                }
            }
        }
        #endregion

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                string s = tb.Tag as string;
                // With no string in Tag, any text counts as a change, because a null string never
                // compares equal to text. The flag is only ever set here, never cleared.
                if (String.Compare(s, tb.Text, false) != 0) { this.HasChanges = true; }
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

        #region Windows Form Designer generated code
        /// <summary>
        /// The text boxes sit in column 2 and the labels span columns 1–2. MaxLines 16 and 15 match
        /// the labelled line ranges 1–16 and 17–31.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemarks2 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRemarks1 = new System.Windows.Forms.Label();
            this.txtRemarks1 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtSampleText = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit comments and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(546, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(546, 573);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 4;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.label1, 1, 6);
            this.movableTableLayout1.Controls.Add(this.txtRemarks2, 2, 7);
            this.movableTableLayout1.Controls.Add(this.lblRemarks1, 1, 3);
            this.movableTableLayout1.Controls.Add(this.txtRemarks1, 2, 4);
            this.movableTableLayout1.Controls.Add(this.txtSampleText, 2, 1);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 9;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Size = new System.Drawing.Size(546, 573);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(13, 321);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(520, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Remarks ( lines 17 through 31 ):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemarks2
            // 
            this.txtRemarks2.AcceptsReturn = true;
            this.txtRemarks2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks2.Location = new System.Drawing.Point(33, 337);
            this.txtRemarks2.MaxLines = 15;
            this.txtRemarks2.Multiline = true;
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(500, 222);
            this.txtRemarks2.TabIndex = 2;
            this.txtRemarks2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblRemarks1
            // 
            this.lblRemarks1.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblRemarks1, 2);
            this.lblRemarks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemarks1.Location = new System.Drawing.Point(13, 70);
            this.lblRemarks1.Name = "lblRemarks1";
            this.lblRemarks1.Size = new System.Drawing.Size(520, 13);
            this.lblRemarks1.TabIndex = 0;
            this.lblRemarks1.Text = "Remarks ( lines 1 through 16 ):";
            this.lblRemarks1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemarks1
            // 
            this.txtRemarks1.AcceptsReturn = true;
            this.txtRemarks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks1.Location = new System.Drawing.Point(33, 86);
            this.txtRemarks1.MaxLines = 16;
            this.txtRemarks1.Multiline = true;
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Size = new System.Drawing.Size(500, 222);
            this.txtRemarks1.TabIndex = 1;
            this.txtRemarks1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtSampleText
            // 
            this.txtSampleText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSampleText.Location = new System.Drawing.Point(33, 13);
            this.txtSampleText.Multiline = true;
            this.txtSampleText.Name = "txtSampleText";
            this.txtSampleText.ReadOnly = true;
            this.txtSampleText.Size = new System.Drawing.Size(500, 44);
            this.txtSampleText.TabIndex = 4;
            this.txtSampleText.Text = "Sample tag to insert a value from Additional Parameters for Remarks:     %%tP1.Sum%%\\r\\nSummary Values Available:     Sum     Avg     Count     Min     Max     GMean";
            // 
            // frmVerifyComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 603);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmVerifyComments";
            this.Text = "Verify Comments";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.Shown += new System.EventHandler(this.frmVerifyComments_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
