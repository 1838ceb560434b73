/*
 * Keeps a facility, location and parameter choice and a decimal-place count in step with one XML
 * node: LoadData fills the controls and _flp from it, and UpdateData copies them back.
 * IsLoadingData is held true during loading, so the TextChanged and ValueChanged handlers leave
 * IsDirty alone. Changes made afterwards set it.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;
namespace CyvaRix
{
    /// <summary>
    /// Settings panel for the C3 column ("Electric Meter Reading"); same layout and rules as the C4
    /// panel, bound to CyvaRix/Data/C3.
    /// </summary>
    public class frmColumnGeneral3 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        /// <summary>
        /// Source of the three names that UpdateData writes. The text box above only displays this
        /// object's ToString().
        /// </summary>
        private FLP _flp = new FLP();
        public frmColumnGeneral3()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }
        /// <summary>
        /// Returns without effect on a null document. If the C3 node is absent, only the caption is
        /// set.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the controls are filled, so the change events they fire during
                // loading do not count as edits.
                this.IsLoadingData = true;
                lblColumn.Text = "Electric Meter Reading";
                XmlNode n = null;
                n = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
                if (n != null)
                {
                    this._flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    int iDecimal;
                    // Unparseable Decimal text becomes 0. A parsed integer is assigned to the
                    // spinner, which allows 0 to 10.
                    if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                    {
                        nupdnDecimal.Value = iDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }
                this.IsLoadingData = false;
            }
        }
        /// <summary>
        /// Writes into the passed document's C3 node in place and returns the same object.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
                if (n != null)
                {
                    // Only elements that already exist are updated. An absent element is left
                    // absent.
                    XmlNode nmFacName = n.SelectSingleNode("FacName");
                    if (nmFacName != null)
                    {
                        nmFacName.InnerText = this._flp.FacName;
                    }
                    nmFacName = n.SelectSingleNode("LocName");
                    if (nmFacName != null)
                    {
                        nmFacName.InnerText = this._flp.LocName;
                    }
                    nmFacName = n.SelectSingleNode("ParName");
                    if (nmFacName != null)
                    {
                        nmFacName.InnerText = this._flp.ParName;
                    }
                    nmFacName = n.SelectSingleNode("Decimal");
                    if (nmFacName != null)
                    {
                        // The spinner value is written as plain text, for example "4", which
                        // LoadData parses back with int.TryParse.
                        nmFacName.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Runs without the loading flag, so Reset marks the panel dirty whenever a value actually
        /// changes.
        /// </summary>
        public override void Clear()
        {
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }
        /// <summary>
        /// If the picker returns null, nothing changes. Otherwise the pick replaces _flp, the shown
        /// text and the decimal count.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flpNew = base.GetFLP(this._flp);
            if (flpNew != null)
            {
                this._flp = flpNew;
                this.atbLocationParameter.Text = flpNew.ToString();
                nupdnDecimal.Value = flpNew.Decimal;
            }
        }
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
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
        /// <summary>
        /// Designer layout. The spinner's Maximum of 10 together with its default Minimum of 0
        /// bounds every Decimal value this panel can write.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // lblColumn
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // atbLocationParameter
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // lblLocationParameter
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // btnReset
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // lblDecimal
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // nupdnDecimal
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 150);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // frmColumnGeneral3
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral3";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
