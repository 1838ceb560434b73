/*
 * Edits the chlorine residual parameter name and its decimal-place count, stored as
 * CL2ResParameter and CL2ResDecimal under CyvaRix/Data/GeneralInformation of an XML report.
 * LoadData first looks for the first Section node. Without one, it disables every control and
 * reads nothing; with one, it keeps that section's FacName in facName, which the text box's button
 * passes to dataParameter for the parameter lookup. UpdateData copies the text box and decimal
 * value back into whichever of the two nodes exist, and changes made outside LoadData set IsDirty
 * through OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using ZendeLia;

namespace CyvaRix
{
    public class frmCol2 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblColumn;
        private ZendeLiaTextBox atbParameter;
        private Label lblParameter;
        private Button btnReset;
        private Label lblDecimal;
        private NumericUpDown nupdnDecimal;
        /// <summary>
        /// Facility name from the first report section; it stays empty until a LoadData call finds
        /// a section, and Clear does not reset it.
        /// </summary>
        private string facName = "";

        public frmCol2()
        {
            InitializeComponent();
            this.atbParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                lblColumn.Text = "Chlorine Residual (mg/L), System (Total)";

                // XPath indexes from 1, so Section[1] is the first Section child of Sections.
                XmlNode DataRootNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[1]");
                if (DataRootNode == null)
                {
                    // The previously loaded text and decimal remain but can't be edited; the next
                    // load that finds a section enables every control again.
                    foreach (Control control in this.Controls)
                    {
                        control.Enabled = false;
                    }
                }
                else
                {
                    foreach (Control control in this.Controls)
                    {
                        control.Enabled = true;
                    }

                    // Read before DataRootNode is reused for the GeneralInformation node below.
                    this.facName = DataRootNode.SelectNodeTextOrReportError("FacName");

                    DataRootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                    if (DataRootNode != null)
                    {
                        this.atbParameter.Text = DataRootNode.SelectNodeTextOrReportError("CL2ResParameter");

                        int Decimal;
                        if (Int32.TryParse(DataRootNode.SelectNodeTextOrReportError("CL2ResDecimal"), out Decimal))
                        {
                            // A value above the control's Maximum of 10 or below its Minimum is
                            // held to that range.
                            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, Decimal));
                        }
                        else
                        {
                            // A missing or non-integer CL2ResDecimal shows 2, the same default
                            // that Clear uses.
                            this.nupdnDecimal.Value = 2;
                        }
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode DataRootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (DataRootNode != null)
                {
                    // The same variable is reused for both fields; each is written only if its
                    // node exists, and no node is created.
                    XmlNode CWSNode = DataRootNode.SelectSingleNode("CL2ResParameter");

                    if (CWSNode != null)
                    {
                        CWSNode.InnerText = this.atbParameter.Text;
                    }

                    CWSNode = DataRootNode.SelectSingleNode("CL2ResDecimal");

                    if (CWSNode != null)
                    {
                        CWSNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            // Changes here fire OnUpdate with IsLoadingData false, so Reset marks the dialog
            // dirty; facName and the enabled state stay as LoadData left them.
            this.atbParameter.Text = null;
            this.nupdnDecimal.Value = 2;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Any exception raised in this block ends the handler with no message, and a parameter
            // name already assigned before the failure keeps its new value.
            try
            {
                // The current text is passed as the existing choice; a null row means nothing was
                // selected and leaves both fields unchanged.
                DataRow ParameterDrowSelected = new dataParameter(this.facName).GetSelectedItem(null, this.atbParameter.Text);

                if (ParameterDrowSelected != null)
                {
                    this.atbParameter.Text = ParameterDrowSelected["ParName"] as string;
                    // A DBNull decimal shows 0; otherwise the value is unboxed as int before it is
                    // assigned to the control.
                    this.nupdnDecimal.Value = ParameterDrowSelected["ParDecimal"] is DBNull ? 0 : (int)ParameterDrowSelected["ParDecimal"];
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Keeps the control updates made by LoadData from counting as user edits.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblParameter = new System.Windows.Forms.Label();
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
            // atbParameter
            // 
            this.atbParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbParameter.Location = new System.Drawing.Point(20, 91);
            this.atbParameter.Name = "atbParameter";
            this.atbParameter.ReadOnly = true;
            this.atbParameter.Size = new System.Drawing.Size(200, 20);
            this.atbParameter.TabIndex = 1;
            this.atbParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(12, 75);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(58, 13);
            this.lblParameter.TabIndex = 1;
            this.lblParameter.Text = "Parameter:";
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
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // frmCol2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.atbParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
