/*
 * Edits the Column28 node under CyvaRix/Data, headed "+12 hrs". It keeps a facility, location and
 * parameter selection in _flp and a decimal count in a spinner. LoadData fills both with
 * IsLoadingData raised, so OnUpdate marks the dialog dirty only for changes made later. The picker
 * button replaces _flp using the base GetFLP call, Reset swaps in an empty FLP, and UpdateData
 * writes _flp and the spinner value back into child elements that already exist under the node.
 */
using System;
using System.Windows.Forms;

using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public class frmCol28 : baseReportDialog
    {
        /// <summary>
        /// Selection shared by LoadData, the picker handler and UpdateData. It remains null until
        /// one of LoadData, Clear or the picker sets it.
        /// </summary>
        private FLP _flp = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblColumn2;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        public frmCol28()
        {
            InitializeComponent();

            // Text and spinner changes both route to OnUpdate, so edits from the user, the picker
            // or Reset all set IsDirty.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        #region Base Overrides

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the change events fired while filling the controls from marking the dialog
                // dirty.
                this.IsLoadingData = true;

                lblColumn.Text = "Distribution - 3 Sample Sets (FC)";
                lblColumn2.Text = "\"+12 hrs\"";

                XmlNode colNode = null;

                colNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column28");

                // When the document has no Column28 node, the earlier selection and spinner value
                // stay in place.
                if (colNode != null)
                {
                    this._flp = new FLP(

                        colNode.SelectNodeTextOrReportError("FacName"),
                        colNode.SelectNodeTextOrReportError("LocName"),
                        colNode.SelectNodeTextOrReportError("ParName")
                        );

                    atbLocationParameter.Text = _flp.ToString();

                    int decimaLimit;

                    // For example, "7" sets the spinner to 7, and text that is not an integer sets
                    // it to 0. The spinner only takes values from 0 to 10.
                    if (int.TryParse(colNode.SelectNodeTextOrReportError("Decimal"), out decimaLimit))
                    {
                        this.nupdnDecimal.Value = decimaLimit;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Copies the selection into existing FacName, LocName, ParName and Decimal children.
        /// Missing children are not added, and the same document is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode colNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column28");
                if (colNode != null)
                {
                    XmlNode subNode;

                    subNode = colNode.SelectSingleNode("FacName");
                    if (subNode != null) subNode.InnerText = this._flp.FacName;

                    subNode = colNode.SelectSingleNode("LocName");
                    if (subNode != null) subNode.InnerText = this._flp.LocName;

                    subNode = colNode.SelectSingleNode("ParName");
                    if (subNode != null) subNode.InnerText = this._flp.ParName;

                    subNode = colNode.SelectSingleNode("Decimal");
                    if (subNode != null) subNode.InnerText = nupdnDecimal.Value.ToString();
                }

            }
            return ReportSource;
        }

        public override void Clear()
        {
            // The selection becomes an empty FLP, not null. Emptying the controls raises their
            // change events, so the dialog becomes dirty.
            this._flp = new FLP();

            atbLocationParameter.Text = null;

            this.nupdnDecimal.Value = 0;
        }
        #endregion Base Overrides

        #region Button Clicks
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is offered to the picker, and a null result keeps it.
            // Otherwise the text box and spinner are refreshed from the returned value.
            FLP flp = base.GetFLP(_flp);

            if (flp != null)
            {
                this._flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                this.nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }
        #endregion Button Clicks

        /// <summary>
        /// Sets IsDirty only outside a load. It never clears the flag.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Disposes the designer container, when there is one, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls. The spinner's range is 0 to 10, and the location text box is
        /// read-only, so it changes only through its button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumn2 = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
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
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 123);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblColumn2
            // 
            this.lblColumn2.AutoSize = true;
            this.lblColumn2.Location = new System.Drawing.Point(22, 24);
            this.lblColumn2.Name = "lblColumn2";
            this.lblColumn2.Size = new System.Drawing.Size(55, 13);
            this.lblColumn2.TabIndex = 7;
            this.lblColumn2.Text = "Parameter";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // frmCol28
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumn2);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol28";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
