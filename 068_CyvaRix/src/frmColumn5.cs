/*
 * Ties the Alkalinity column's facility, location and parameter choice and its decimal count to
 * the C5 nodes under Sections in the report XML. LoadData copies the stored values into the
 * read-only text box and spinner. The picker button or Reset alter them, and UpdateData copies the
 * held FLP and spinner value back. Loading raises IsLoadingData so that OnUpdate ignores the
 * control events it causes, while later edits set IsDirty.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Setup panel for column 5 of the report. It reads and writes the C5.FacName, C5.LocName,
    /// C5.ParName and C5.Decimal settings under CyvaRix/Data/Sections.
    /// </summary>
    public class frmColumn5 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The selection that UpdateData saves. The text box is display only, so _flp and the box
        /// text are always updated together.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumn5()
        {
            InitializeComponent();
            // Both handlers are attached after the designer code has created and initialised the
            // controls, so that setup never counts as an edit.
            this.atbLocationParameter.TextChanged += OnUpdate;
            this.nupdnDecimal.ValueChanged    += OnUpdate;
        }

        #region baseReportDialog Events
        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Must be set before the controls are assigned below; otherwise their change
                // events would mark a freshly loaded panel dirty.
                this.IsLoadingData = true;

                XmlNode nodeReport = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (nodeReport != null)
                {
                    _flp = new FLP(nodeReport.SelectNodeTextOrReportError("C5.FacName"),
                                   nodeReport.SelectNodeTextOrReportError("C5.LocName"),
                                   nodeReport.SelectNodeTextOrReportError("C5.ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();

                    Int32 iDecimal;

                    // A stored value that is empty or not an integer resets the spinner to 0
                    // instead of failing.
                    if (Int32.TryParse(nodeReport.SelectNodeTextOrReportError("C5.Decimal"), out iDecimal) == true)
                        this.nupdnDecimal.Value = iDecimal;
                    else
                        this.nupdnDecimal.Value = 0;
                }

                // Cleared even when the Sections node is absent, so later edits still register.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Modifies and returns the caller's document; nothing is written when it is null or lacks
        /// a Sections node.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeReport = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (nodeReport != null)
                {
                    XmlNode nodeTemp = nodeReport.SelectSingleNode("C5.FacName");

                    // A C5 node missing from the document is silently skipped rather than added.
                    if (nodeTemp != null)
                        nodeTemp.InnerText = _flp.FacName;

                    nodeTemp = nodeReport.SelectSingleNode("C5.LocName");

                    if (nodeTemp != null)
                        nodeTemp.InnerText = _flp.LocName;

                    nodeTemp = nodeReport.SelectSingleNode("C5.ParName");

                    if (nodeTemp != null)
                        nodeTemp.InnerText = _flp.ParName;

                    nodeTemp = nodeReport.SelectSingleNode("C5.Decimal");

                    // For example, a spinner value of 2 becomes the text "2", the form LoadData
                    // parses.
                    if (nodeTemp != null)
                        nodeTemp.InnerText = this.nupdnDecimal.Value.ToString();
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Unlike LoadData this does not raise the loading flag, so clearing a filled panel sets
        /// IsDirty through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();

            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }
        #endregion baseReportDialog Events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Passes the current selection to the picker; on a null return nothing changes.
            FLP flp = base.GetFLP(_flp);

            if (flp != null)
            {
                _flp = flp;

                // The text change fires TextChanged, which marks the panel dirty.
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }
        #region Control Events

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
                this.IsDirty = true;
        }
        #endregion Control Events

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRow                 = new System.Windows.Forms.Label();
            this.lblLocationParameter   = new System.Windows.Forms.Label();
            this.atbLocationParameter   = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimal             = new System.Windows.Forms.Label();
            this.lblDescription         = new System.Windows.Forms.Label();
            this.nupdnDecimal           = new System.Windows.Forms.NumericUpDown();
            this.btnReset               = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(96, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Raw Water Quality";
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
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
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
            this.lblDescription.Size = new System.Drawing.Size(82, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Alkalinity (mg/L)";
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
            // frmColumn5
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
            this.Name = "frmColumn5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Range 0 to 10, from the Maximum set below and the default Minimum of 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        #endregion Windows Form Designer generated code
    }
}
