/*
 * Edits the Column1 entry of a report's XML document. LoadData copies the FacName, LocName and
 * ParName texts into an FLP object, shown in a read-only text box, and copies the Decimal text
 * into a spinner with range 0 to 10. UpdateData writes the same values back into the existing
 * elements. The IsLoadingData flag is set around loading, so the change handlers hooked in the
 * constructor mark the page IsDirty only after user edits, Clear or the picker button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public class frmCol1 : baseReportDialog
    {
        /// <summary>
        /// Current selection, replaced by LoadData, the picker button or Clear; UpdateData takes
        /// the three name fields only from here, not from the text box.
        /// </summary>
        private FLP _flp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        public frmCol1()
        {
            InitializeComponent();
            // Both controls share one handler so that any change to either goes through the same
            // IsLoadingData check.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }

        /// <summary>
        /// Load XML Data in Dialog Box
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // OnUpdate checks this flag, so filling the controls during load does not mark the
                // page dirty.
                this.IsLoadingData = true;

                // Replaces the designer caption "Parameter" on every load that has a document,
                // even when the Column1 node is absent.
                lblColumn.Text = "Raw";

                XmlNode Node = null;
                Node = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (Node != null)
                {
                    _flp = new FLP(Node.SelectNodeTextOrReportError("FacName"),
                                   Node.SelectNodeTextOrReportError("LocName"),
                                   Node.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                    int i;
                    // A Decimal text that is not a number falls back to 0; for example, "3" sets
                    // the spinner to 3.
                    if (int.TryParse(Node.SelectNodeTextOrReportError("Decimal"), out i))
                    {
                        nupdnDecimal.Value = i;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }
                // Cleared only after every control has been filled, so each change event raised
                // above still saw the flag set.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Save Data back to XML 
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (Node != null)
                {
                    XmlNode fn = Node.SelectSingleNode("FacName");
                    XmlNode ln = Node.SelectSingleNode("LocName");
                    XmlNode pn = Node.SelectSingleNode("ParName");
                    // The three name fields are written together or not at all; Decimal is handled
                    // separately below, so it is saved even if one of them is absent.
                    if (fn != null && ln != null && pn != null)
                    {
                        fn.InnerText = _flp.FacName;
                        ln.InnerText = _flp.LocName;
                        pn.InnerText = _flp.ParName;
                    }
                    XmlNode d = Node.SelectSingleNode("Decimal");
                    if (d != null)
                    {
                        // A spinner value of 3 is written as "3", which int.TryParse in LoadData
                        // reads back.
                        d.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }

            }
            // Returns the same document, edited in place; with no Column1 node it comes back
            // unchanged.
            return ReportSource;
        }

        /// <summary>
        /// Clear values in Dialog box (used by Reset Button on Report Dialog)</summary>
        public override void Clear()
        {
            // A fresh FLP replaces the old one, so the next UpdateData writes its values instead
            // of the previous selection.
            _flp = new FLP();
            atbLocationParameter.Text= null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection; when it returns null, both _flp and the
            // displayed text stay as they were.
            FLP _newFLP = GetFLP(_flp);
            if (_newFLP != null)
            {
                _flp = _newFLP;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // Reset is ignored while a load is in progress.
            if (!this.IsLoadingData)
            {
                this.Clear();
            }
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
                // Sets IsDirty on every text or value change, including those made by Clear but not
                // those made by LoadData.
                if (!this.IsLoadingData)
                {
                    IsDirty = true;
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
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 124);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 140);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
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
            // frmCol1
            // 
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
            this.Name = "frmCol1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
