/*
 * Edits one row of a report's Sections data: a facility, location and parameter triple held in an
 * FLP, and a decimal-places count from 0 to 10. LoadData copies the C2.* elements under
 * CyvaRix/Data/Sections into _flp and the spinner, UpdateData writes them back into those same
 * elements, and Clear resets both. Edits made after loading set IsDirty through OnUpdate, and
 * IsLoadingData keeps the load itself from counting as an edit.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmColumn2 : baseReportDialog
    {
        private IContainer components = null;

        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;

        /// <summary>
        /// Holds the current triple. The text box only shows its ToString, so UpdateData writes
        /// from this field and not from the box text.
        /// </summary>
        private FLP _flp = new FLP();

        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private Button btnReset;

        public frmColumn2()
        {
            InitializeComponent();

            this.atbLocationParameter.TextChanged += OnUpdate;
            this.nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any control is filled, so the TextChanged and ValueChanged events
                // raised below reach OnUpdate without marking the dialog dirty; it is reset at the
                // end.
                this.IsLoadingData = true;

                this.lblRow.Text = "Water pumped from source well or spring and treated (Gallons)";

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (node != null)
                {
                    this._flp = new FLP(node.SelectNodeTextOrReportError("C2.FacName"), node.SelectNodeTextOrReportError("C2.LocName"), node.SelectNodeTextOrReportError("C2.ParName"));

                    this.atbLocationParameter.Text = this._flp.ToString();

                    decimal v;

                    // Text that does not parse falls back to 0. A parsed value must lie in the
                    // spinner's 0 to 10 range for the Value setter to accept it.
                    if (decimal.TryParse(node.SelectNodeTextOrReportError("C2.Decimal"), out v))
                    {
                        this.nupdnDecimal.Value = v;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (node != null)
                {
                    XmlNode child = node.SelectSingleNode("C2.FacName");
                    if (child != null) child.InnerText = this._flp.FacName;

                    child = node.SelectSingleNode("C2.LocName");
                    if (child != null) child.InnerText = this._flp.LocName;

                    child = node.SelectSingleNode("C2.ParName");
                    if (child != null) child.InnerText = this._flp.ParName;

                    child = node.SelectSingleNode("C2.Decimal");
                    // Written with the current culture, the same one LoadData parses with; for
                    // example, 3 becomes "3".
                    if (child != null) child.InnerText = this.nupdnDecimal.Value.ToString();
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Not wrapped in IsLoadingData, so any value that actually changes here fires OnUpdate
            // and marks the dialog dirty.
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;

        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP v = GetFLP(this._flp);

            // A null result leaves the current triple and its displayed text in place.
            if (v != null)
            {
                this._flp = v;

                this.atbLocationParameter.Text = this._flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 65);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 81);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(15, 109);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(27, 125);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumn2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
