/*
 * Edits one report column in a borderless dialog. LoadData copies the facility, location and
 * parameter names and a decimal-place count from the CyvaRix/Data/Column1 node of an XML report
 * into the dialog, and UpdateData writes them back into the same nodes. The three names live in
 * the _flp field, which the read-only text box only displays. The box's button replaces _flp
 * through GetFLP, and Reset replaces it with an empty one. Edits set IsDirty through OnUpdate,
 * except while LoadData holds IsLoadingData true.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmCol1 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblDecimal;
        private NumericUpDown nupdnDecimal;
        /// <summary>
        /// Source of the names that UpdateData writes back; it starts as an empty instance so
        /// UpdateData and the button handler have one before any load.
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol1()
        {
            InitializeComponent();
            // Wired after InitializeComponent, so the designer's initial settings never reach
            // OnUpdate.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Held true around the control updates below so their change events do not mark
                // the dialog dirty.
                IsLoadingData = true;

                lblColumn.Text = "Chlorine Residual (mg/L), Plant (Free)";

                XmlNode DataRootNode = null;

                DataRootNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");

                if (DataRootNode != null)
                {
                    // Rebuilt from the stored names on every load, discarding any earlier
                    // selection.
                    _flp = new FLP(DataRootNode.SelectNodeTextOrReportError("FacName"), DataRootNode.SelectNodeTextOrReportError("LocName"), DataRootNode.SelectNodeTextOrReportError("ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();

                    int Decimal;
                    if (Int32.TryParse(DataRootNode.SelectNodeTextOrReportError("Decimal"), out Decimal))
                    {
                        // Clamps to the control's range, 0 to 10: a stored 15 becomes Math.Min(10,
                        // 15) = 10, and -3 becomes Math.Max(0, -3) = 0; text that is not an
                        // integer, such as "2.5", goes to the else branch and shows 0.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, Decimal));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode DataRootNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (DataRootNode != null)
                {
                    XmlNode FacilityNode = DataRootNode.SelectSingleNode("FacName");
                    XmlNode LocationNode = DataRootNode.SelectSingleNode("LocName");
                    XmlNode ParameterNode = DataRootNode.SelectSingleNode("ParName");

                    // The names are written only when all three nodes exist, and no node is
                    // created; the decimal node below is handled on its own.
                    if (FacilityNode != null && LocationNode != null && ParameterNode != null)
                    {
                        FacilityNode.InnerText = this._flp.FacName;
                        LocationNode.InnerText = this._flp.LocName;
                        ParameterNode.InnerText = this._flp.ParName;
                    }

                    XmlNode DecimalNode = DataRootNode.SelectSingleNode("Decimal");

                    if (DecimalNode != null)
                    {
                        DecimalNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Reached from Reset with IsLoadingData false, so any text or value that actually changes
        /// fires OnUpdate and marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection; a null result leaves _flp, the text and the
            // decimal count as they were.
            FLP FLP = GetFLP(_flp);
            if (FLP != null)
            {
                _flp = FLP;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// Shared by the text box and the decimal control, so either kind of edit marks the dialog
        /// dirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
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

        #endregion
    }
}
