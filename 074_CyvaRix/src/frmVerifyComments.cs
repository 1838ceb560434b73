/*
 * Shows a ReportMap's Comment variable for checking and editing, and saves an edited comment both
 * to the map and to the report's stored XML in the Reports table. The caller constructs the form
 * with a map and report ID, calls LoadFromReportMap to fill the box and fetch the XML, shows the
 * form, then calls SaveToReportMap. SaveToReportMap does nothing unless the text changed after
 * loading. Editing is enabled only when the map's AllowComments variable is "1", and a report ID
 * of int.MinValue skips all database reads and writes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    public class frmVerifyComments : Form, IReportVerifyDialog
    {
        #region Globals
        private ReportMap _map;
        private XmlDocument _reportSource = new XmlDocument();
        private int _reportID = int.MinValue;
        private bool _hasChanges = false;
        /// <summary>
        /// This flag is set only after the stored XML parses, and SaveToReportMap requires it. A
        /// document assigned through ReportSource without a successful load is therefore never
        /// written back.
        /// </summary>
        private bool _sourceLoaded = false;
        #endregion

        #region Properties
        public bool HasChanges
        {
            get { return _hasChanges; }
            // Callers can set or clear this to force or cancel the write done by SaveToReportMap.
            set { _hasChanges = value; }
        }

        public XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }
        #endregion

        /// <summary>
        /// With no map, LoadFromReportMap and SaveToReportMap do nothing, and the Load handler adds
        /// an OK button.
        /// </summary>
        public frmVerifyComments()
            : this(null,
                int.MinValue)
        { }

        public frmVerifyComments(ReportMap Map,
            int ReportID)
            : base()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
            this.txtComments.TextChanged += new EventHandler(txtComments_TextChanged);
            this._map = Map;
            this._reportID = ReportID;
        }

        #region Events
        private void frmVerifyComments_Load(object sender, EventArgs e)
        {
            // The OK button is added only when no map was supplied; clicking it sets
            // DialogResult.OK and closes the form.
            if (this._map == null)
            {
                #region Status Buttons
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new EventHandler(btnOK_Click);
                this.statusBar_Main.Items.Add(btnOK);
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                #endregion
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// This is raised while LoadFromReportMap fills txtComments, so the TextChanged it fires is
        /// not counted as an edit.
        /// </summary>
        private bool isLoading = false;
        public void LoadFromReportMap()
        {
            if (this._map != null)
            {
                isLoading = true;
                LLDataItem llitm = _map.GetVariable("AllowComments");
                if ((llitm != null) &&
                    llitm.Value.Equals("1"))
                {
                     llitm = _map.GetVariable("Comment");
                    if (llitm != null)
                    {
                        txtComments.Text = llitm.Value;
                    }
                }
                else
                {
                    // When AllowComments is missing or not "1", the box stays empty and disabled,
                    // which also makes SaveToReportMap skip both the map and the database.
                    txtComments.Enabled = false;
                }

                #region Get XML Source
                this._sourceLoaded = false;
                if (this._reportID != int.MinValue)
                {
                    using (Sql sql = new Sql())
                    {
                        if ((sql != null) && 
                            (sql.ConnectionOpen))
                        {
                            object src = sql.DeserializeObject(
                                "SELECT ReportSource FROM Reports WHERE ReportID = @id",
                                new SqlParams("@id", this._reportID, SqlDbType.Int));
                            // Any result that is not a string, including no matching row, leaves
                            // _sourceLoaded false.
                            if (src is String)
                            {
                                // Malformed XML is swallowed: _reportSource keeps its previous
                                // document and _sourceLoaded stays false.
                                try
                                {
                                    XmlDocument doc = new XmlDocument();
                                    doc.LoadXml(src as string);
                                    if (doc != null)
                                    {
                                        this._reportSource = doc;
                                        this._sourceLoaded = true;
                                    }
                                }
                                catch
                                { }
                            }
                        }
                    }
                }
                #endregion

                isLoading = false;
            }
        }

        public void SaveToReportMap()
        {
            if ((this._map != null) &&
                (this._hasChanges))
            {
                LLDataItem llitm = this._map.GetVariable("Comment");
                // A disabled box means comments were not allowed at load time, so nothing is
                // saved.
                if ((llitm != null) &&
                    this.txtComments.Enabled)
                {
                    LLDataItem llitm1 = this._map.GetVariable("AllowComments");
                    if ((llitm1 != null) &&
                        (llitm1.Value.Equals("1")))
                    {
                        llitm.Value = this.txtComments.Text;
                    }
                    else
                    {
                        // When AllowComments is not "1" at save time, the map's comment is blanked
                        // rather than given the typed text.
                        llitm.Value = "";
                    }

                    if ((this._reportID != int.MinValue) &&
                        (this.ReportSource != null) &&
                        this._sourceLoaded)
                    {
                        // The leading // matches this path anywhere in the document. When no
                        // Comment node is found, the document is still written back unchanged.
                        XmlNode node = this.ReportSource.SelectSingleNode(
                            "//CyvaRix/Data/Comments/Comment");
                        if (node != null)
                        {
                            node.InnerText = llitm.Value;
                        }
                        using (Sql sql = new Sql())
                        {
                            if ((sql != null) &&
                                (sql.ConnectionOpen))
                            {
                                string strSql = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                                // The whole document is serialized with OuterXml and replaces the
                                // stored ReportSource of this ReportID.
                                SqlParams dicParams = new SqlParams(
                                    new ZendeLiaSqlParam("@source", this._reportSource.OuterXml, SqlDbType.VarBinary, true),
                                    new ZendeLiaSqlParam("@id", this._reportID, SqlDbType.Int, false));
                                sql.Execute(strSql, dicParams);
                            }
                        }
                    }
                }
            }
        }

        private void txtComments_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                this._hasChanges = true;
            }
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private System.Windows.Forms.Label lblComments;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;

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
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify comments and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(331, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 50);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 1;
            this.lblComments.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 73);
            this.txtComments.MaxLines = 4;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(304, 64);
            this.txtComments.TabIndex = 2;
            // 
            // frmVerifyComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 161);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.statusBar_Main);
            this.MinimumSize = new System.Drawing.Size(340, 200);
            this.Name = "frmVerifyComments";
            this.Text = "Verify Comments";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
