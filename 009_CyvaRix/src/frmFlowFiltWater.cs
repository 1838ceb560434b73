/*
 * Edits the facility, location and parameter selection for one report column, with no header
 * field. LoadData builds the _flp field from the Column2 node of the report XML and shows it in a
 * read-only box. UpdateData writes _flp back into the same node. Changes made after loading set
 * IsDirty through OnUpdate, which IsLoadingData silences during LoadData.
 */
namespace CyvaRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using ZendeLia;
    using System.ComponentModel;

    #region frmFlowFiltWater
    /// <summary>
    /// frmFlowFiltWater
    /// </summary>
    public class frmFlowFiltWater : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn1;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// The selection that UpdateData saves; the box only displays its ToString().
        /// </summary>
        private FLP _flp = new FLP();

        public frmFlowFiltWater()
        {
            this.InitializeComponent();
            // Routes every change of the displayed text to OnUpdate.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Prevents the assignment below from marking the dialog dirty.
                this.IsLoadingData = true;
                XmlNode xmlColumn = null;

                // With no Column2 node, the existing selection and box text remain.
                xmlColumn = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column2") as XmlNode;

                if (xmlColumn != null)
                {
                    // The three child texts form a new FLP that replaces the previous one.
                    _flp = new FLP(xmlColumn.SelectNodeTextOrReportError("FacName"),
                            xmlColumn.SelectNodeTextOrReportError("LocName"),
                            xmlColumn.SelectNodeTextOrReportError("ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();
                }

                this.IsLoadingData = false;
            }


        }

        /// <summary>
        /// Changes ReportSource in place and returns it; a null document is returned as null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode column = null;
                XmlNode value = null;

                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column2") as XmlNode;
                if (column != null)
                {
                    value = column.SelectSingleNode("FacName");
                    XmlNode loc = column.SelectSingleNode("LocName");
                    XmlNode par = column.SelectSingleNode("ParName");

                    // Writes only when all three child nodes exist, so a column missing any of
                    // them is left as it was.
                    if (value != null && loc != null && par != null)
                    {
                        value.InnerText = _flp.FacName;
                        loc.InnerText = _flp.LocName;
                        par.InnerText = _flp.ParName;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting the text passes through OnUpdate, so a reset outside loading marks the dialog
        /// dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;

        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result from GetFLP leaves _flp and the displayed text unchanged.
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
        /// The location box is read-only in Modal mode, so its button is the way to change the
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(172, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Plant Flow \"Filtered Water (GALS)\"";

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
            // frmFlowFiltWater
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFlowFiltWater";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
