/*
 * Edits one report column's facility, location and parameter selection and its header text.
 * LoadData copies the Column6 node of the report XML into the _flp field and the two text boxes.
 * UpdateData writes _flp and the header back to Column6 and then to Column7, so the pair always
 * receives identical values. While LoadData fills the boxes, IsLoadingData stops OnUpdate from
 * setting IsDirty.
 */
namespace CyvaRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using ZendeLia;
    using System.ComponentModel;

    #region frmChemUsed2
    /// <summary>
    /// frmChemUsed2
    /// </summary>
    public class frmChemUsed2 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn1;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit atbHeader;
        /// <summary>
        /// Source of the names that UpdateData saves; the location box text is only its ToString()
        /// display.
        /// </summary>
        private FLP _flp = new FLP();

        public frmChemUsed2()
        {
            this.InitializeComponent();
            // Both boxes route text changes to OnUpdate, which marks the dialog dirty outside
            // loading.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.atbHeader.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses IsDirty for the assignments below until the flag is lowered again.
                this.IsLoadingData = true;
                XmlNode xmlColumn = null;

                // If Column6 is absent, the current selection and box contents stay unchanged.
                xmlColumn = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column6") as XmlNode;

                if (xmlColumn != null)
                {
                    // Replaces the whole selection with the three names read from the column's
                    // child elements.
                    _flp = new FLP(xmlColumn.SelectNodeTextOrReportError("FacName"),
                            xmlColumn.SelectNodeTextOrReportError("LocName"),
                            xmlColumn.SelectNodeTextOrReportError("ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();
                    this.atbHeader.Text = xmlColumn.SelectNodeTextOrReportError("Header");
                }

                this.IsLoadingData = false;
            }


        }

        /// <summary>
        /// Edits ReportSource in place and returns it; a null document is returned unchanged as
        /// null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode column = null;
                XmlNode value = null;

                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column6") as XmlNode;
                if (column != null)
                {
                    value = column.SelectSingleNode("FacName");
                    XmlNode loc = column.SelectSingleNode("LocName");
                    XmlNode par = column.SelectSingleNode("ParName");

                    // All three child nodes must exist, or none of the names in this column is
                    // written.
                    if (value != null && loc != null && par != null)
                    {
                        value.InnerText = _flp.FacName;
                        loc.InnerText = _flp.LocName;
                        par.InnerText = _flp.ParName;
                    }

                    // Written independently of the selection check above.
                    value = column.SelectSingleNode("Header");
                    if (value != null) value.InnerText = this.atbHeader.Text;
                    
                    // Column7 is reached only when Column6 exists, and is given the same selection
                    // and header.
                    column = ReportSource.SelectSingleNode("CyvaRix/Data/Column7") as XmlNode;
                    if (column != null)
                    {
                        value = column.SelectSingleNode("FacName");
                        loc = column.SelectSingleNode("LocName");
                        par = column.SelectSingleNode("ParName");

                        if (value != null && loc != null && par != null)
                        {
                            value.InnerText = _flp.FacName;
                            loc.InnerText = _flp.LocName;
                            par.InnerText = _flp.ParName;
                        }

                        value = column.SelectSingleNode("Header");
                        if (value != null) value.InnerText = this.atbHeader.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Because the boxes are wired to OnUpdate, clearing them outside loading sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.atbHeader.Text = null;


        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Passes the current selection to GetFLP; on a null result nothing changes.
            FLP flp = (FLP)GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData) this.IsDirty = true;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The location box is read-only in Modal mode, so the selection changes through its
        /// button; the header box takes at most two lines.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.atbHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();

            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(92, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Chemicals Used 2";

            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";

            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);

            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 123);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header:";
            // 
            // atbHeader
            // 
            this.atbHeader.Location = new System.Drawing.Point(20, 139);
            this.atbHeader.MaxLines = 2;
            this.atbHeader.Multiline = true;
            this.atbHeader.Name = "atbHeader";
            this.atbHeader.Size = new System.Drawing.Size(150, 34);
            this.atbHeader.TabIndex = 6;
            // 
            // frmChemUsed2
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmChemUsed2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
