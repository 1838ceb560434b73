using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Setup panel for column 8 of the report. It reads and writes the C8.FacName, C8.LocName,
    /// C8.ParName and C8.Decimal nodes under CyvaRix/Data/Sections.
    /// </summary>
    public class frmColumn8 : baseReportDialog
    {
        #region Designer generated code
        private IContainer components;
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
        #endregion
        /// <summary>
        /// Starts as an empty FLP so Clear and UpdateData have a selection object to use before
        /// LoadData runs.
        /// </summary>
        private FLP _flp = new FLP();
        #region Public Routines
        public frmColumn8()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent so the designer's initial values do
            // not raise OnUpdate.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Populates form with XmlDocument info
        /// </summary>
        /// <param name="ReportSource">Report XmlDocument</param>
        /// <param name="ItemID">Identifier</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // While this flag is set, OnUpdate leaves IsDirty alone, so filling the controls
                // from the document does not count as a user edit.
                IsLoadingData = true;
                XmlNode xnRoot = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
                if (xnRoot != null)
                {
                    // Reading all three name nodes before building the FLP keeps facility,
                    // location and parameter together from the same C8 entries that UpdateData
                    // writes back.
                    _flp = new FLP(xnRoot.SelectNodeTextOrReportError("C8.FacName"), xnRoot.SelectNodeTextOrReportError("C8.LocName"), xnRoot.SelectNodeTextOrReportError("C8.ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int decimalValue;
                    // Missing, empty or non-numeric C8.Decimal text falls back to 0 decimal
                    // places.
                    if (int.TryParse(xnRoot.SelectNodeTextOrReportError("C8.Decimal"), out decimalValue))
                    {
                        // The control's range is 0 to 10, so a stored value outside that range
                        // throws ArgumentOutOfRangeException from the Value setter instead of
                        // being clamped.
                        nupdnDecimal.Value = decimalValue;
                    }
                    else
                        nupdnDecimal.Value = 0;
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the Xml Document with information from the form
        /// </summary>
        /// <param name="ReportSource">Report XmlDocument</param>
        /// <param name="ItemID">Identifier</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnRoot = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");

                if (xnRoot != null)
                {
                    // Each node is written only if it already exists; a missing element is not
                    // created, and that setting is dropped without notice.
                    XmlNode xnNode = xnRoot.SelectSingleNode("C8.FacName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.FacName;

                    xnNode = xnRoot.SelectSingleNode("C8.LocName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.LocName;

                    xnNode = xnRoot.SelectSingleNode("C8.ParName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.ParName;

                    xnNode = xnRoot.SelectSingleNode("C8.Decimal");
                    // The control holds whole numbers from 0 to 10, so this writes plain integer
                    // text such as "2", which int.TryParse in LoadData reads back.
                    if (xnNode != null)
                        xnNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            // The same document instance is returned, changed in place; a null input comes back as
            // null.
            return ReportSource;
        }
        /// <summary>
        /// Clears Form
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            // Setting Text raises TextChanged, and OnUpdate then marks the form dirty, so Reset
            // counts as an edit that needs saving.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Private Controls/Routines
        /// <summary>
        /// Called when the button is pressed on the button supported text box.
        /// Shows the facility/location/parameter dialog and, unless it was cancelled,
        /// stores the selection and shows it in the text box.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in so the dialog can open on it; a null result means
            // the user cancelled and nothing changes.
            var flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                // Changing the text raises TextChanged, which marks the form dirty through
                // OnUpdate.
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only user changes set IsDirty; changes made while LoadData runs are ignored.
            if (!IsLoadingData)
                IsDirty = true;
        }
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
        #endregion
        #endregion
    }

    /// <summary>
    /// Setup panel for column 7. It has the same layout and rules as frmColumn8 but uses the C7
    /// nodes.
    /// </summary>
    public class frmColumn7 : baseReportDialog
    {
        #region Designer generated code
        private IContainer components;
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
        #endregion
        private FLP _flp = new FLP();
        #region Public Routines
        public frmColumn7()
        {
            InitializeComponent();
            // Attached after InitializeComponent so designer setup does not trigger dirty marking.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Populates form with XmlDocument info
        /// </summary>
        /// <param name="ReportSource">Report XmlDocument</param>
        /// <param name="ItemID">Identifier</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses dirty marking from the control changes made below.
                IsLoadingData = true;
                XmlNode xnRoot = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
                if (xnRoot != null)
                {
                    // The FLP fields come from the C7 nodes, the same nodes UpdateData writes
                    // back.
                    _flp = new FLP(xnRoot.SelectNodeTextOrReportError("C7.FacName"), xnRoot.SelectNodeTextOrReportError("C7.LocName"), xnRoot.SelectNodeTextOrReportError("C7.ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int decimalValue;
                    // Text that cannot be parsed as an integer, including empty text, gives 0
                    // decimal places.
                    if (int.TryParse(xnRoot.SelectNodeTextOrReportError("C7.Decimal"), out decimalValue))
                    {
                        // Values outside the 0 to 10 range of the control throw rather than being
                        // clamped.
                        nupdnDecimal.Value = decimalValue;
                    }
                    else
                        nupdnDecimal.Value = 0;
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the Xml Document with information from the form
        /// </summary>
        /// <param name="ReportSource">Report XmlDocument</param>
        /// <param name="ItemID">Identifier</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnRoot = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");

                if (xnRoot != null)
                {
                    // Only existing C7 nodes are updated; missing elements are not added, so their
                    // values are not saved.
                    XmlNode xnNode = xnRoot.SelectSingleNode("C7.FacName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.FacName;

                    xnNode = xnRoot.SelectSingleNode("C7.LocName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.LocName;

                    xnNode = xnRoot.SelectSingleNode("C7.ParName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.ParName;

                    xnNode = xnRoot.SelectSingleNode("C7.Decimal");
                    if (xnNode != null)
                        xnNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Clears Form
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            // Raises TextChanged, so a Reset marks the form dirty.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Private Controls/Routines
        /// <summary>
        /// Called when the button is pressed on the button supported text box.
        /// Shows the facility/location/parameter dialog and, unless it was cancelled,
        /// stores the selection and shows it in the text box.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result means the dialog was cancelled, and the previous selection is kept.
            var flp = GetFLP(_flp);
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
            if (!IsLoadingData)
                IsDirty = true;
        }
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
        #endregion
    }

    /// <summary>
    /// Setup panel for column 3. It has the same layout and rules as frmColumn8 but uses the C3
    /// nodes.
    /// </summary>
    public class frmColumn3 : baseReportDialog
    {
        #region Designer generated code
        private IContainer components;
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
        #endregion
        private FLP _flp = new FLP();
        #region Public Routines
        public frmColumn3()
        {
            InitializeComponent();
            // Attached after InitializeComponent so designer setup does not trigger dirty marking.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Populates form with XmlDocument info
        /// </summary>
        /// <param name="ReportSource">Report XmlDocument</param>
        /// <param name="ItemID">Identifier</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses dirty marking from the control changes made below.
                IsLoadingData = true;
                XmlNode xnRoot = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
                if (xnRoot != null)
                {
                    // The FLP fields come from the C3 nodes, the same nodes UpdateData writes
                    // back.
                    _flp = new FLP(xnRoot.SelectNodeTextOrReportError("C3.FacName"), xnRoot.SelectNodeTextOrReportError("C3.LocName"), xnRoot.SelectNodeTextOrReportError("C3.ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int decimalValue;
                    // Text that cannot be parsed as an integer, including empty text, gives 0
                    // decimal places.
                    if (int.TryParse(xnRoot.SelectNodeTextOrReportError("C3.Decimal"), out decimalValue))
                    {
                        // Values outside the 0 to 10 range of the control throw rather than being
                        // clamped.
                        nupdnDecimal.Value = decimalValue;
                    }
                    else
                        nupdnDecimal.Value = 0;
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the Xml Document with information from the form
        /// </summary>
        /// <param name="ReportSource">Report XmlDocument</param>
        /// <param name="ItemID">Identifier</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnRoot = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");

                if (xnRoot != null)
                {
                    // Only existing C3 nodes are updated; missing elements are not added, so their
                    // values are not saved.
                    XmlNode xnNode = xnRoot.SelectSingleNode("C3.FacName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.FacName;

                    xnNode = xnRoot.SelectSingleNode("C3.LocName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.LocName;

                    xnNode = xnRoot.SelectSingleNode("C3.ParName");
                    if (xnNode != null)
                        xnNode.InnerText = _flp.ParName;

                    xnNode = xnRoot.SelectSingleNode("C3.Decimal");
                    if (xnNode != null)
                        xnNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Clears Form
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            // Raises TextChanged, so a Reset marks the form dirty.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Private Controls/Routines
        /// <summary>
        /// Called when the button is pressed on the button supported text box.
        /// Shows the facility/location/parameter dialog and, unless it was cancelled,
        /// stores the selection and shows it in the text box.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result means the dialog was cancelled, and the previous selection is kept.
            var flp = GetFLP(_flp);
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
            if (!IsLoadingData)
                IsDirty = true;
        }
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
            this.lblDescription.Size = new System.Drawing.Size(191, 13);
            this.lblDescription.TabIndex = 4;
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
            // frmColumn3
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
            this.Name = "frmColumn3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
