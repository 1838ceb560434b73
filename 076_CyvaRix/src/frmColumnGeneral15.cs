/*
 * Edits the saved settings of the report column labelled "User Defined": a
 * facility/location/parameter selection, a decimal count and two header labels, kept as children
 * of CyvaRix/Data/C15 in the report XML. LoadData reads the FacName, LocName, ParName, Decimal,
 * Header1 and Header2 children into _flp and the controls, and UpdateData writes the same six
 * children back. Clear, also bound to Reset, empties everything. The selection is replaced through
 * the text box's button via GetFLP. OnUpdate turns user edits in any of the four input controls
 * into IsDirty, and IsLoadingData suppresses this during LoadData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>Allows users to set the column 15 properties.</summary>
    public class frmColumnGeneral15 : baseReportDialog
    {
        private IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.TextBox txtHeader1;
        private System.Windows.Forms.TextBox txtHeader2;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// The selection UpdateData saves; the read-only text box only shows its ToString form. It
        /// begins empty so that saving before any load or pick still writes values.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>Displays the column 15 options.</summary>
        public frmColumnGeneral15()
        {
            InitializeComponent();
            // All four change handlers are wired after InitializeComponent, so designer defaults
            // are not mistaken for edits.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
            this.txtHeader1.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtHeader2.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>Loads the saved printing options.</summary>
        /// <param name="ReportSource">The saved parameter values.</param>
        /// <param name="ItemID">The column number.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps OnUpdate from setting IsDirty while the assignments below raise change
                // events; it is cleared when loading finishes.
                this.IsLoadingData = true;

                // Replaces the designer's "Parameter" caption even when C15 is absent.
                this.lblColumn.Text = "User Defined";
                XmlNode col = null;

                col = ReportSource.SelectSingleNode("CyvaRix/Data/C15");
                // If C15 does not exist, the selection, spinner and header boxes keep their
                // earlier contents.
                if (col != null)
                {
                    _flp = new FLP(col.SelectNodeTextOrReportError("FacName"), col.SelectNodeTextOrReportError("LocName"), col.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();

                    int dvalue;
                    // Unparsable text gives 0. A parsed number must be within the spinner's 0 to
                    // 10 range; "1", for example, sets 1.
                    if (Int32.TryParse(col.SelectNodeTextOrReportError("Decimal"), out dvalue))
                    {
                        this.nupdnDecimal.Value = dvalue;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }

                    // The header texts are copied as read, with no conversion.
                    this.txtHeader1.Text = col.SelectNodeTextOrReportError("Header1");
                    this.txtHeader2.Text = col.SelectNodeTextOrReportError("Header2");
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>Saves the printing options.</summary>
        /// <param name="ReportSource">The saved parameter values.</param>
        /// <param name="ItemID">The column number.</param>
        /// <returns>The updated parameter values.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                FLP flp = _flp;
                XmlNode col = ReportSource.SelectSingleNode("CyvaRix/Data/C15");

                if (col != null)
                {
                    // Only child nodes that already exist are updated; missing ones, including
                    // Header1 and Header2, are skipped and not created.
                    XmlNode node = col.SelectSingleNode("FacName");

                    if (node != null)
                    {
                        node.InnerText = flp.FacName;
                    }

                    node = col.SelectSingleNode("LocName");

                    if (node != null)
                    {
                        node.InnerText = flp.LocName;
                    }

                    node = col.SelectSingleNode("ParName");

                    if (node != null)
                    {
                        node.InnerText = flp.ParName;
                    }

                    node = col.SelectSingleNode("Decimal");

                    if (node != null)
                    {
                        // The spinner holds whole numbers, so 6 is saved as "6", which LoadData
                        // parses back.
                        node.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    node = col.SelectSingleNode("Header1");

                    if (node != null)
                    {
                        // Header texts are saved exactly as typed, including an empty string.
                        node.InnerText = this.txtHeader1.Text;
                    }

                    node = col.SelectSingleNode("Header2");

                    if (node != null)
                    {
                        node.InnerText = this.txtHeader2.Text;
                    }
                }
            }

            // The input document is returned after being edited in place; a null input returns
            // null.
            return ReportSource;
        }

        /// <summary>Clears the dialog box user interface.</summary>
        public override void Clear()
        {
            // IsLoadingData is not raised, so any actual change to the four controls here marks
            // the dialog dirty.
            _flp = new FLP();

            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
            this.txtHeader1.Text = null;
            this.txtHeader2.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves the selection, the
            // spinner and the headers unchanged.
            FLP flp = this.GetFLP(this._flp);

            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // A newly chosen selection overrides the spinner with its own Decimal. The header
                // texts are not affected.
                this.nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private new void OnUpdate(object sender, EventArgs e)
        {
            // Edits caused by LoadData are ignored, and all other changes set IsDirty.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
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
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(12, 193);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(78, 13);
            this.lblHeader1.TabIndex = 3;
            this.lblHeader1.Text = "Col 15 Label 1:";
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Location = new System.Drawing.Point(12, 242);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(78, 13);
            this.lblHeader2.TabIndex = 4;
            this.lblHeader2.Text = "Col 15 Label 2:";
            // 
            // txtHeader1
            // 
            this.txtHeader1.Location = new System.Drawing.Point(20, 209);
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(70, 20);
            this.txtHeader1.TabIndex = 3;
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new System.Drawing.Point(20, 258);
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(70, 20);
            this.txtHeader2.TabIndex = 4;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 150);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // frmColumnGeneral15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.txtHeader1);
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral15";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral15";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
