/*
 * Edits the C8 column's stored settings: a facility/location/parameter (FLP) selection and a
 * decimal-places count, both held in C8.* nodes under CyvaRix/Data/Sections. LoadData reads those
 * nodes into _flp and the controls, user actions change them, and UpdateData writes them back into
 * the existing nodes. IsLoadingData separates loading from editing: the shared OnUpdate handler
 * sets IsDirty only when that flag is false.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Setup panel for the C8 column: one facility/location/parameter choice plus a decimal-places
    /// count, read from and written to C8.* nodes under CyvaRix/Data/Sections.
    /// </summary>
    public class frmColumn8 : ZendeLia.baseReportDialog
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the facility, location and parameter names that UpdateData writes out. The text
        /// box only shows its ToString().
        /// </summary>
        private FLP _flp = new FLP();
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private Label lblDescription;
        private NumericUpDown nupdnDecimal;
        private Button btnReset;

        #endregion Private Fields

        #region Public Constructors

        public frmColumn8()
        {
            InitializeComponent();

            // Both controls report changes to OnUpdate. These are attached after the designer has
            // set the initial values.
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        #endregion Public Constructors

        #region Public Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return;

            // Keeps the control updates below from being counted as user edits. A null document
            // leaves the flag untouched.
            IsLoadingData = true;

            XmlNode Sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

            if (Sections != null)
            {
                string FacName = Sections.SelectNodeTextOrReportError("C8.FacName");
                string LocName = Sections.SelectNodeTextOrReportError("C8.LocName");
                string ParName = Sections.SelectNodeTextOrReportError("C8.ParName");

                _flp = new FLP(FacName, LocName, ParName);

                atbLocationParameter.Text = _flp.ToString();

                int Decimal;
                if (int.TryParse(Sections.SelectNodeTextOrReportError("C8.Decimal"), out Decimal))
                {
                    // The control allows 0 to 10, and NumericUpDown throws if Value is set outside
                    // that range, so a stored value such as "12" is clamped into it.
                    nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, Decimal));
                }
                else
                {
                    // Text that does not parse as an integer, for example "abc", shows zero
                    // places.
                    nupdnDecimal.Value = 0;
                }
            }

            IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Missing C8.* nodes are skipped rather than created, so their values are lost on
            // save.
            if (ReportSource != null)
            {
                XmlNode Sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (Sections != null)
                {
                    XmlNode xn;

                    xn = Sections.SelectSingleNode("C8.FacName");
                    if (xn != null)
                        xn.InnerText = _flp.FacName;

                    xn = Sections.SelectSingleNode("C8.LocName");
                    if (xn != null)
                        xn.InnerText = _flp.LocName;

                    xn = Sections.SelectSingleNode("C8.ParName");
                    if (xn != null)
                        xn.InnerText = _flp.ParName;

                    xn = Sections.SelectSingleNode("C8.Decimal");
                    if (xn != null)
                        xn.InnerText = nupdnDecimal.Value.ToString();
                }
            }

            // The caller receives its own document back, edited in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // Not wrapped in IsLoadingData, so from Reset any value that actually changes sets
            // IsDirty.
            _flp = new FLP();

            atbLocationParameter.Text = null;

            nupdnDecimal.Value = 0;
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection to start from, and null means nothing changes.
            // A new selection updates the read-only text box, and that text change marks the form
            // dirty.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;

                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
                IsDirty = true;
        }

        #endregion Private Methods

        /// <summary>
        /// The NumericUpDown Maximum of 10 and its default Minimum of 0 give LoadData its clamping
        /// range.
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
            this.lblRow.Size = new System.Drawing.Size(230, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameters at Entry Point to Distribution System";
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
            this.lblDescription.Size = new System.Drawing.Size(56, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Mn (mg/L)";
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
            this.nupdnDecimal.TabIndex = 5;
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
            // frmColumn8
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
            this.Name = "frmColumn8";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
