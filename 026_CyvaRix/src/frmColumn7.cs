/*
 * Edits the column-7 Facility:Location:Parameter selection and Decimal value, labelled Fe (mg/L),
 * held in the C7 nodes under CyvaRix/Data/Sections. LoadData copies node text into _flp and the
 * spinner while IsLoadingData suppresses the dirty flag. UpdateData writes them back to whichever
 * C7 nodes exist and returns the same document. Reset, the selection button and spinner edits all
 * end in OnUpdate, which sets IsDirty once loading has finished.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
    /// <summary>
    /// Setup panel for column 7 of the report. It reads and writes the C7.FacName, C7.LocName,
    /// C7.ParName and C7.Decimal nodes under CyvaRix/Data/Sections.
    /// </summary>
    public class frmColumn7 : baseReportDialog
    {
        #region IDBRepControl Members
        // Override the virtual methods from baseDialog and place your code there

        public frmColumn7()
        {
            InitializeComponent();
            
            // Both handlers are attached only after InitializeComponent has created the controls.
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag stays raised for every control write below and is lowered even when the
                // Sections node is missing.
                IsLoadingData = true;

                // get Sections node
                XmlNode nSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                // The spinner throws on values outside Minimum 0 and Maximum 10, so the parsed
                // decimal is clamped first: "-2" loads as 0, "11" as 10, and text int.TryParse
                // rejects as 0.
                if (nSection != null)
                {
                    // get Location and Parameter nodes
                    string strFacName = XmlNodeEx.SelectNodeTextOrReportError(nSection, "C7.FacName");
                    string strLocName = XmlNodeEx.SelectNodeTextOrReportError(nSection, "C7.LocName");
                    string strParName = XmlNodeEx.SelectNodeTextOrReportError(nSection, "C7.ParName");

                    _flp = new FLP(strFacName, strLocName, strParName);
                    atbLocationParameter.Text = _flp.ToString();

                    // get Decimal node
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(nSection, "C7.Decimal"), out int nDec))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, nDec));
                    else
                        nupdnDecimal.Value = 0;
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                //get Sections node
                XmlNode nSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (nSection != null)
                {
                    // update Location nodes
                    XmlNode nNode = nSection.SelectSingleNode("C7.FacName");
                    // A missing node is skipped rather than added, so only nodes present at load
                    // time receive values.
                    if (nNode != null)
                        nNode.InnerText = _flp.FacName;
                    nNode = nSection.SelectSingleNode("C7.LocName");
                    if (nNode != null)
                        nNode.InnerText = _flp.LocName;

                    // update Parameter nodes
                    nNode = nSection.SelectSingleNode("C7.ParName");
                    if (nNode != null)
                        nNode.InnerText = _flp.ParName;

                    // update Decimal node
                    nNode = nSection.SelectSingleNode("C7.Decimal");
                    if (nNode != null)
                        nNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Assigning null text and a zero Value raises the change events; when either value
            // actually changes, the panel becomes dirty.
            _flp = new FLP();
            atbLocationParameter.Text = null;

            nupdnDecimal.Value = 0;
        }

        #endregion

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection; a null result, with no new selection,
            // leaves _flp and the text untouched.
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
            // Only edits made outside LoadData count, so loading alone never marks the panel
            // dirty.
            if (IsLoadingData == false)
                IsDirty = true;
        }

        /// <summary>
        /// Initialised so UpdateData and GetFLP never see a null selection, even before any load.
        /// </summary>
        private FLP _flp = new FLP();

        #region Standard Code to clean up our components if necessary

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            this.lblDescription.Size = new System.Drawing.Size(53, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Fe (mg/L)";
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
            // frmColumn7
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
            this.Name = "frmColumn7";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private Label lblDescription;
        /// <summary>
        /// The designer sets Maximum to 10; Minimum stays at the control's default of 0, and
        /// LoadData clamps to both.
        /// </summary>
        private NumericUpDown nupdnDecimal;
        private Button btnReset;

        #endregion
    }
}
