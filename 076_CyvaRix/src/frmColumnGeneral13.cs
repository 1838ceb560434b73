/*
 * Edits the saved settings of the report column labelled "Phosphate, Finished": a
 * facility/location/parameter selection plus a decimal count, stored as children of the
 * CyvaRix/Data/C13 node in the report XML. LoadData copies the FacName, LocName, ParName and
 * Decimal children into _flp and the controls, and UpdateData writes _flp and the spinner value
 * back into those same children. Clear and the Reset button empty both. Outside loading and
 * clearing, the selection changes only through the text box's button, which asks GetFLP for a new
 * FLP. User edits set IsDirty through OnUpdate, while IsLoadingData keeps LoadData's own control
 * updates from doing so.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>Allows users to set the column 13 properties.</summary>
    public class frmColumnGeneral13 : baseReportDialog
    {
        private IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// Holds the current selection; UpdateData saves from this field, not from the text box,
        /// which only displays its ToString form. It starts as an empty FLP so UpdateData has
        /// values to write even before any load or pick.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>Displays the column 13 options.</summary>
        public frmColumnGeneral13()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent, so the designer's initial
            // control values never mark the dialog dirty.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>Loads the saved printing options.</summary>
        /// <param name="ReportSource">The saved parameter values.</param>
        /// <param name="ItemID">The column number.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so that the TextChanged and ValueChanged events fired by the assignments
                // below do not set IsDirty; it is lowered again at the end.
                this.IsLoadingData = true;

                // Replaces the designer's "Parameter" caption, and does so even when the C13 node
                // is absent.
                this.lblColumn.Text = "Phosphate, Finished";
                XmlNode col = null;

                col = ReportSource.SelectSingleNode("CyvaRix/Data/C13");
                // Without a C13 node, _flp and the controls keep whatever they held before.
                if (col != null)
                {
                    _flp = new FLP(col.SelectNodeTextOrReportError("FacName"), col.SelectNodeTextOrReportError("LocName"), col.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();

                    int dvalue;
                    // Text that does not parse falls back to 0. A parsed value has to fit the
                    // spinner's 0 to 10 range; for example, a stored "2" shows as 2.
                    if (Int32.TryParse(col.SelectNodeTextOrReportError("Decimal"), out dvalue))
                    {
                        this.nupdnDecimal.Value = dvalue;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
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
                XmlNode col = ReportSource.SelectSingleNode("CyvaRix/Data/C13");

                if (col != null)
                {
                    // Only child nodes that already exist are overwritten; a missing one is
                    // skipped rather than created, so the document keeps the shape it was loaded
                    // with.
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
                        // The spinner shows no decimal places, so a value of 3 is written as "3",
                        // which LoadData's integer parse reads back.
                        node.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }

            // The document passed in is changed in place and returned; a null input is returned as
            // null.
            return ReportSource;
        }

        /// <summary>Clears the dialog box user interface.</summary>
        public override void Clear()
        {
            // IsLoadingData is not raised here, so if the text or value actually changes, the
            // dialog is marked dirty.
            _flp = new FLP();

            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection. A null result leaves both the selection and
            // the spinner as they were.
            FLP flp = this.GetFLP(this._flp);

            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // Choosing a selection overwrites any decimal count entered earlier with the
                // chosen FLP's own Decimal.
                this.nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private new void OnUpdate(object sender, EventArgs e)
        {
            // Only changes made outside LoadData count as edits.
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
            this.lblDecimal.Location = new System.Drawing.Point(12, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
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
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral13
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
            this.Name = "frmColumnGeneral13";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral13";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
