/*
 * Four settings panels, one for each report column node Col12 to Col15, each editing a facility,
 * location and parameter selection and a count of decimal places. LoadData copies a panel's node
 * under CyvaRix/Data/Columns into its controls, and UpdateData writes the controls back into the
 * same node. The three names travel through one read-only text box: FLP text is shown on load and
 * split on ':' on save. The selection comes from the inherited GetFLP, behind the text box's
 * button. While LoadData runs, the shared IsLoadingData flag keeps the change handlers from
 * setting IsDirty, so loading does not mark a panel as changed but a selection or Reset does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for the report's Col12 column (duration below 0.2 mg/L). It reads and writes
    /// FacName, LocName, ParName and Decimals under CyvaRix/Data/Columns/Col12.
    /// </summary>
    public class frmCol12 : baseReportDialog
    {
        #region Designer
        /// <summary>
        /// The handlers are attached only after InitializeComponent has created both controls. From
        /// then on, every text or value change runs OnUpdate.
        /// </summary>
        public frmCol12()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        /// <summary>
        /// InitializeComponent makes this box read-only, so in this class its text is set only by
        /// LoadData, Clear and the button handler.
        /// </summary>
        private ZendeLiaTextBox atbLocationParameter;
        /// <summary>
        /// The range is 0 to 10: Minimum keeps the NumericUpDown default of 0, and
        /// InitializeComponent sets Maximum to 10.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the title, the selection box with its button handler, the spinner and the Reset
        /// button. The change handlers for the box and spinner are added in the constructor
        /// instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(173, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Duration less than 0.2 mg/L (hours)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(310, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(50, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol12";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events.
        /// <summary>
        /// A null document or a missing Col12 node leaves the controls as they were. The flag is
        /// raised before the assignments so that the TextChanged and ValueChanged events they fire
        /// do not set IsDirty.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col12");
                if (xmlNode != null)
                {
                    string facilityName = xmlNode.SelectNodeTextOrReportError("FacName");
                    string locationName = xmlNode.SelectNodeTextOrReportError("LocName");
                    string parameterName = xmlNode.SelectNodeTextOrReportError("ParName");

                    // The three names go into FLP together, and the box shows FLP's ToString text,
                    // which UpdateData later splits back on ':'.
                    FLP flp = new FLP(facilityName, locationName, parameterName);
                    atbLocationParameter.Text = flp.ToString();

                    // TryParse leaves 0 when the text does not parse. So "abc" or an empty value
                    // shows 0, while "15" shows 10 after the clamp below.
                    int decimals = 0;
                    int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimals"), out decimals);
                    // The control accepts only 0 to 10. A stored value outside that range is
                    // limited to that range.
                    nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimals));
                }
                // The flag is lowered only on the path that raised it, so with a null document it
                // is never touched.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes only into child elements that already exist: a missing FacName, LocName, ParName
        /// or Decimals is skipped, not created. The document passed in is changed in place and
        /// returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col12");
                if (xmlNode != null)
                {
                    // Parts 0, 1 and 2 go to FacName, LocName and ParName. For example, "A:B"
                    // writes A, B and an empty ParName. An empty box writes three empty strings,
                    // because Split still returns one empty element.
                    string[] flpValues = atbLocationParameter.Text.Split(':');

                    XmlNode valueNode = xmlNode.SelectSingleNode("FacName");
                    if (valueNode != null) valueNode.InnerText = flpValues[0];

                    valueNode = xmlNode.SelectSingleNode("LocName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 1 ? flpValues[1] : "";

                    valueNode = xmlNode.SelectSingleNode("ParName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 2 ? flpValues[2] : "";

                    valueNode = xmlNode.SelectSingleNode("Decimals");
                    // The spinner's values are whole numbers, so this writes text such as "3",
                    // which LoadData's int.TryParse reads back.
                    if (valueNode != null) valueNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Outside LoadData, any value this actually changes fires the change events and sets
        /// IsDirty, so Reset counts as an edit.
        /// </summary>
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Event Handler.
        /// <summary>
        /// GetFLP is seeded with an FLP built from the current text. A null result leaves both
        /// controls unchanged. Otherwise the returned text and decimal count replace them, and the
        /// change events mark the panel dirty.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = this.GetFLP(new FLP(atbLocationParameter.Text));
            if (flp != null)
            {
                this.atbLocationParameter.Text = flp.ToString();
                this.nupdnDecimal.Value = flp.Decimal;
            }
        }

        /// <summary>
        /// One handler serves both controls. IsLoadingData is what tells a load apart from a user
        /// change.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion
    }
    /// <summary>
    /// Works like frmCol12 but on the Col13 node. Its title shows a single ampersand because
    /// "&amp;&amp;" escapes the label's mnemonic marker.
    /// </summary>
    public class frmCol13 : baseReportDialog
    {
        #region Designer
        /// <summary>
        /// Same wiring order as frmCol12: the controls are created first, then the change handlers
        /// are attached.
        /// </summary>
        public frmCol13()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(142, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "DOH Notified? (name && time)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(310, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(50, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol13";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events.
        /// <summary>
        /// Reads the Col13 node. Without a document or node nothing changes, and IsLoadingData
        /// suppresses IsDirty during the assignments.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col13");
                if (xmlNode != null)
                {
                    string facilityName = xmlNode.SelectNodeTextOrReportError("FacName");
                    string locationName = xmlNode.SelectNodeTextOrReportError("LocName");
                    string parameterName = xmlNode.SelectNodeTextOrReportError("ParName");

                    FLP flp = new FLP(facilityName, locationName, parameterName);
                    atbLocationParameter.Text = flp.ToString();

                    // Unparseable text leaves 0, and the clamp below keeps the spinner's value
                    // within its range.
                    int decimals = 0;
                    int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimals"), out decimals);
                    // A stored value outside the spinner's 0 to 10 range is limited to that range.
                    nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimals));
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only existing children of Col13 are updated. The same document instance is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col13");
                if (xmlNode != null)
                {
                    // Missing parts become empty strings, so "A" writes A and clears LocName and
                    // ParName.
                    string[] flpValues = atbLocationParameter.Text.Split(':');

                    XmlNode valueNode = xmlNode.SelectSingleNode("FacName");
                    if (valueNode != null) valueNode.InnerText = flpValues[0];

                    valueNode = xmlNode.SelectSingleNode("LocName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 1 ? flpValues[1] : "";

                    valueNode = xmlNode.SelectSingleNode("ParName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 2 ? flpValues[2] : "";

                    valueNode = xmlNode.SelectSingleNode("Decimals");
                    if (valueNode != null) valueNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Value changes made here outside LoadData set IsDirty through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Event Handler.

        /// <summary>
        /// A null FLP from GetFLP keeps the current selection and decimal count.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = this.GetFLP(new FLP(atbLocationParameter.Text));
            if (flp != null)
            {
                this.atbLocationParameter.Text = flp.ToString();
                this.nupdnDecimal.Value = flp.Decimal;
            }
        }

        /// <summary>
        /// Marks the panel dirty only for changes made outside LoadData.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion
    }
    /// <summary>
    /// Works like frmCol12 but bound to the Col14 node, with its own title text.
    /// </summary>
    public class frmCol14 : baseReportDialog
    {
        #region Designer
        /// <summary>
        /// Handlers are attached after the controls exist, so the designer's initial values do not
        /// reach OnUpdate.
        /// </summary>
        public frmCol14()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "No. of Sites Sampled";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(310, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(50, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol14
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol14";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events.
        /// <summary>
        /// Loads from Col14 with IsLoadingData raised, so the values loaded here do not set
        /// IsDirty.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col14");
                if (xmlNode != null)
                {
                    string facilityName = xmlNode.SelectNodeTextOrReportError("FacName");
                    string locationName = xmlNode.SelectNodeTextOrReportError("LocName");
                    string parameterName = xmlNode.SelectNodeTextOrReportError("ParName");

                    FLP flp = new FLP(facilityName, locationName, parameterName);
                    atbLocationParameter.Text = flp.ToString();

                    // For example, "-2" becomes 0 and "12" becomes 10 once clamped.
                    int decimals = 0;
                    int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimals"), out decimals);
                    // A stored value outside the spinner's 0 to 10 range is limited to that range.
                    nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimals));
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes back into Col14's existing children and returns the document it was given.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col14");
                if (xmlNode != null)
                {
                    // Index 0 always exists after Split, so FacName needs no length check. LocName
                    // and ParName fall back to empty strings.
                    string[] flpValues = atbLocationParameter.Text.Split(':');

                    XmlNode valueNode = xmlNode.SelectSingleNode("FacName");
                    if (valueNode != null) valueNode.InnerText = flpValues[0];

                    valueNode = xmlNode.SelectSingleNode("LocName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 1 ? flpValues[1] : "";

                    valueNode = xmlNode.SelectSingleNode("ParName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 2 ? flpValues[2] : "";

                    valueNode = xmlNode.SelectSingleNode("Decimals");
                    if (valueNode != null) valueNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Both controls return to empty text and zero decimals.
        /// </summary>
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Event Handler.

        /// <summary>
        /// The current text seeds GetFLP. Only a non-null result replaces the text and the decimal
        /// count.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = this.GetFLP(new FLP(atbLocationParameter.Text));
            if (flp != null)
            {
                this.atbLocationParameter.Text = flp.ToString();
                this.nupdnDecimal.Value = flp.Decimal;
            }
        }

        /// <summary>
        /// During LoadData the flag is set, so this leaves IsDirty as it is.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion
    }
    /// <summary>
    /// Works like frmCol12 but bound to the Col15 node.
    /// </summary>
    public class frmCol15 : baseReportDialog
    {
        #region Designer
        /// <summary>
        /// The change handlers are attached after InitializeComponent has created the controls.
        /// </summary>
        public frmCol15()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(126, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Minimum Residual (mg/L)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(310, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(50, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol15";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events.
        /// <summary>
        /// Fills the controls from Col15. A null document or missing node is ignored, and
        /// IsLoadingData keeps the changes made here from setting IsDirty.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col15");
                if (xmlNode != null)
                {
                    string facilityName = xmlNode.SelectNodeTextOrReportError("FacName");
                    string locationName = xmlNode.SelectNodeTextOrReportError("LocName");
                    string parameterName = xmlNode.SelectNodeTextOrReportError("ParName");

                    FLP flp = new FLP(facilityName, locationName, parameterName);
                    atbLocationParameter.Text = flp.ToString();

                    // A failed parse gives 0, and parsed values are clamped to the spinner's 0 to
                    // 10 range.
                    int decimals = 0;
                    int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimals"), out decimals);
                    // A stored value outside the spinner's 0 to 10 range is limited to that range.
                    nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimals));
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Missing child elements of Col15 are skipped. The input document is returned after being
        /// changed in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col15");
                if (xmlNode != null)
                {
                    // "F:L:P" maps to FacName F, LocName L and ParName P. Shorter text leaves the
                    // missing trailing names empty.
                    string[] flpValues = atbLocationParameter.Text.Split(':');

                    XmlNode valueNode = xmlNode.SelectSingleNode("FacName");
                    if (valueNode != null) valueNode.InnerText = flpValues[0];

                    valueNode = xmlNode.SelectSingleNode("LocName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 1 ? flpValues[1] : "";

                    valueNode = xmlNode.SelectSingleNode("ParName");
                    if (valueNode != null) valueNode.InnerText = flpValues.Length > 2 ? flpValues[2] : "";

                    valueNode = xmlNode.SelectSingleNode("Decimals");
                    if (valueNode != null) valueNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Resetting counts as a user change whenever a value differs, because the events still
        /// reach OnUpdate.
        /// </summary>
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Event Handler.
        /// <summary>
        /// On a non-null FLP, both the text and the decimal count are replaced from it.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = this.GetFLP(new FLP(atbLocationParameter.Text));
            if (flp != null)
            {
                this.atbLocationParameter.Text = flp.ToString();
                this.nupdnDecimal.Value = flp.Decimal;
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        /// <summary>
        /// Reset simply reuses Clear, so both paths leave the panel in the same empty state.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion
    }
}
