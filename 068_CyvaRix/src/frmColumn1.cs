/*
 * Binds one settings page to the C1.* children of the Sections node. LoadData fills a read-only
 * picker box and a decimal spinner from the XML, and UpdateData writes the values back into the
 * same document. The facility/location/parameter choice is held in _flp, and the text box only
 * displays it. Every control event goes to OnUpdate, which marks the page dirty unless a load is
 * in progress, so LoadData wraps its assignments in IsLoadingData.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for the first column, water withdrawn from the permitted source. It keeps its
    /// C1.* values in the CyvaRix/Data/Sections node.
    /// </summary>
    public class frmColumn1 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private Label lblDescription;
        private NumericUpDown nupdnDecimal;
        private Button btnReset;

        /// <summary>
        /// Current selection. UpdateData writes its three names rather than the box text, so this
        /// object is what gets saved. It stays an empty FLP until LoadData or the picker replaces
        /// it.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmColumn1()
        {
            this.InitializeComponent();
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Set before touching the controls so the TextChanged and ValueChanged events
                // raised below do not mark the page dirty. It is cleared again even when the
                // Sections node is missing.
                base.IsLoadingData = true;

                XmlNode sectionsNode =
                    ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (sectionsNode != null)
                {
                    this._flp = new ZendeLia.FLP(sectionsNode.SelectNodeTextOrReportError("C1.FacName"),
                                              sectionsNode.SelectNodeTextOrReportError("C1.LocName"),
                                              sectionsNode.SelectNodeTextOrReportError("C1.ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();

                    Int32 outInt32;
                    // A missing or non-numeric value becomes 0. A number above the spinner maximum
                    // of 10 is held to it.
                    if (Int32.TryParse(sectionsNode.SelectNodeTextOrReportError("C1.Decimal"), out outInt32))
                    {
                        // The lower bound is the spinner Minimum, left at its default of 0, so
                        // "-3" becomes 0, "15" becomes 10 and "4" stays 4.
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, outInt32));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                }
                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node =
                    ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (node != null)
                {
                    // Each C1.* node is written only if it already exists. A missing node is
                    // skipped rather than created, so that value is simply not stored.
                    XmlNode subNode = node.SelectSingleNode("C1.FacName");
                    if (subNode != null)
                    {
                        subNode.InnerText = this._flp.FacName;
                    }
                    subNode = node.SelectSingleNode("C1.LocName");
                    if (subNode != null)
                    {
                        subNode.InnerText = this._flp.LocName;
                    }
                    subNode = node.SelectSingleNode("C1.ParName");
                    if (subNode != null)
                    {
                        subNode.InnerText = this._flp.ParName;
                    }
                    subNode = node.SelectSingleNode("C1.Decimal");
                    if (subNode != null)
                    {
                        subNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not set IsLoadingData, so any text or spinner value that actually changes
            // reaches OnUpdate and marks the page dirty. Reset therefore counts as an edit.
            this._flp = new ZendeLia.FLP();

            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection. A null result leaves both _flp and the text
            // untouched. A new selection replaces _flp, and the resulting text change marks the
            // page dirty.
            ZendeLia.FLP flp = base.GetFLP((this._flp));
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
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

        #region Windows Form Designer generated code

        /// <summary>
        /// The spinner Maximum of 10 set here, together with the default Minimum of 0, gives the
        /// bounds that LoadData clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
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
            this.lblRow.Size = new System.Drawing.Size(70, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Water Usage";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ((ZendeLia.ZendeLiaTextBoxMode)((ZendeLia.ZendeLiaTextBoxMode.Modal | ZendeLia.ZendeLiaTextBoxMode.Modal)));
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 104);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(191, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Withdrawn from Permitted Source (MG)";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 120);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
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
            // frmColumn1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
