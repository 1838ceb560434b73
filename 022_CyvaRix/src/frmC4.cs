using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings dialog for the report row stored under CyvaRix/Data/Reporting/C4, holding one
    /// Facility:Location:Parameter choice and a decimal count. Unlike the other rows, picking an
    /// FLP here leaves the decimal count as the user set it.
    /// </summary>
    public class frmC4 : baseReportDialog
    {
        // Instantiate local variables
        FLP _flp = new FLP();

        public frmC4()
        {
            // Handlers are attached after InitializeComponent so the designer's initial values do
            // not mark the form dirty.
            InitializeComponent();
            atbFLP.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Load data into system form from RDF file using XmlDocument object.
        /// </summary>
        /// <param name="ReportSource">XmlDocument object.</param>
        /// <param name="ItemID">Not used. Simply to match interface with other dialogs.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Check if XmlDocument object is null
            if (ReportSource != null)
            {
                // Set IsLoadingData property to true
                IsLoadingData = true;   // Ignore all actions on during the process of loading data

                // Change label as required
                lblRow.Text = "Duration Residual Fell Below Requirement";


                // Get node object from structure
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C4");

                // If the C4 node is missing, the controls keep their previous values, but the
                // caption above has already changed.
                if (node != null)
                {
                    // Report file contains Facility:Location:Parameter details.
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                   node.SelectNodeTextOrReportError("LocName"),
                                   node.SelectNodeTextOrReportError("ParName"));

                    // Populate Facility:Location:Parameter details to form textbox.
                    atbFLP.Text = _flp.ToString();

                    // Ensure Decimal node values exist and are of numeric value.
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out int temp))
                    {
                        // NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to
                        // 10, so the stored value is held within the control's range.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, temp));
                    }
                    else
                    {
                        // Default to zero if value is missing or not numeric.
                        nupdnDecimal.Value = 0;
                    }
                }

                // Set IsLoadingData property to false
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update relevant data into XmlDocument object from system form.
        /// </summary>
        /// <param name="ReportSource">XmlDocument object.</param>
        /// <param name="ItemID">Not used. Simply to match interface with other dialogs.</param>
        /// <returns>Updated XmlDocument object.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Check if XmlDocument object is null
            if (ReportSource != null)
            {
                // Check if required node exists
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C4");

                // Only existing child nodes are written; a missing FacName, LocName, ParName or
                // Decimal element is not created, so that value is silently dropped.
                if (node != null)
                {
                    // Update node value based on form variables

                    XmlNode child_node = null;

                    child_node = node.SelectSingleNode("FacName");
                    if (child_node != null)
                    {
                        child_node.InnerText = _flp.FacName;
                    }
                    child_node = node.SelectSingleNode("LocName");
                    if (child_node != null)
                    {
                        child_node.InnerText = _flp.LocName;
                    }
                    child_node = node.SelectSingleNode("ParName");
                    if (child_node != null)
                    {
                        child_node.InnerText = _flp.ParName;
                    }
                    child_node = node.SelectSingleNode("Decimal");
                    if (child_node != null)
                    {
                        // A decimal with no fraction prints as a whole number, so a count of 0 is
                        // stored as "0" and int.TryParse reads it back on the next load.
                        child_node.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            // Return updated XmlDocument object to caller
            return ReportSource;
        }

        /// <summary>
        /// Clear value from all fields in dialog.
        /// </summary>
        public override void Clear()
        {
            // Clear form and local variables.

            _flp = new FLP();
            // These assignments raise the change events wired in the constructor, so a Reset marks
            // the form dirty.
            atbFLP.Text = null;
            nupdnDecimal.Value = 0;
        }

        /// <summary>
        /// Event handler atbFLP Button Click event. Update form and local variables.
        /// </summary>
        /// <param name="sender">Object reference issuing event.</param>
        /// <param name="e">EventArgs object</param>
        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            // A null result means no choice was returned, and the current FLP stays as it was.
            FLP flp_data = GetFLP(_flp, false, true);

            if (flp_data != null)
            {
                _flp = flp_data;
                // Only the text changes here; the decimal count is neither read from the chosen
                // FLP nor reset.
                atbFLP.Text = _flp.ToString();
            }
        }

        /// <summary>
        /// Event handler Reset button Click event. Update form as appropriate.
        /// </summary>
        /// <param name="sender">Object reference issuing event.</param>
        /// <param name="e">EventArgs object.</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Event handler for value change. Mark form as dirty.
        /// </summary>
        /// <param name="sender">Object reference issuing event.</param>
        /// <param name="e">EventArgs object.</param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData fills the controls must not count as user edits.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        private System.ComponentModel.IContainer components = null;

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
            this.lblRow = new System.Windows.Forms.Label();
            this.lblFLPDryCake = new System.Windows.Forms.Label();
            this.atbFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            this.lblFLPDryCake.AutoSize = true;
            this.lblFLPDryCake.Location = new System.Drawing.Point(12, 54);
            this.lblFLPDryCake.Name = "lblFLPDryCake";
            this.lblFLPDryCake.Size = new System.Drawing.Size(137, 13);
            this.lblFLPDryCake.TabIndex = 1;
            this.lblFLPDryCake.Text = "Facility:Location:Parameter:";
            this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLP.Location = new System.Drawing.Point(20, 70);
            this.atbFLP.Name = "atbFLP";
            this.atbFLP.ReadOnly = true;
            this.atbFLP.Size = new System.Drawing.Size(319, 20);
            this.atbFLP.TabIndex = 1;
            this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 103);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 119);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblFLPDryCake);
            this.Controls.Add(this.atbFLP);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmC4";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmDistributionDisinfectant";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblFLPDryCake;
        private ZendeLia.ZendeLiaTextBox atbFLP;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
    }
}
