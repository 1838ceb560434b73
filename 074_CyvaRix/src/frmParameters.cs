/*
 * Edits the sampling parameters under CyvaRix/Data/Parameters: period, samples required, reason,
 * and for Pb and Cu a facility/location/parameter selection plus an analysis method. The
 * constructor fills four combos from lists held by rptPennsylvania_SDWA_PbCu and routes every edit
 * event to OnUpdate, which sets IsDirty unless IsLoadingData is on. LoadData fills the controls
 * and two FLP fields, and UpdateData writes them back into the same nodes. The Pb and Cu boxes are
 * read-only displays, so the FLP fields are what gets saved.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmParameters.
    /// </summary>
    public class frmParameters : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        /// <summary>
        /// Current Pb facility, location and parameter. UpdateData saves its FacName, LocName and
        /// ParName, not the text shown in atbPb. It starts as a default-constructed FLP.
        /// </summary>
        private FLP _flpPb = new FLP();
        /// <summary>
        /// Plays the same role as _flpPb, but for the Cu group.
        /// </summary>
        private FLP _flpCu = new FLP();
        private ZendeLia.ZendeLiaTextBox atbPb;
        private System.Windows.Forms.Label lblPb;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.GroupBox grpbxPb;
        private System.Windows.Forms.GroupBox grpbxCu;
        private System.Windows.Forms.Label lblCu;
        private ZendeLia.ZendeLiaTextBox atbCu;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.ComboBox cmbReason;
        private System.Windows.Forms.Label lblSamplesRequired;
        private System.Windows.Forms.TextBox txtSamplesRequired;
        private System.Windows.Forms.Label lblCuMethod;
        private System.Windows.Forms.ComboBox cmbCuMethod;
        private System.Windows.Forms.Label lblPbMethod;
        private System.Windows.Forms.ComboBox cmbPbMethod;

        #region Constructors
        public frmParameters()
        {
            InitializeComponent();

            // The combo lists are filled once here. Clear relies on them being non-empty, and
            // LoadData only selects a period or reason that these lists contain.
            LoadPeriodsCombo();
            LoadReasonsCombo();
            LoadPbMethodsCombo();
            LoadCuMethodsCombo();

            // Every input feeds OnUpdate. This includes the read-only atbPb and atbCu, whose text
            // changes after a pick in the button handlers.
            this.cmbPeriod.SelectedIndexChanged += new EventHandler(this.OnUpdate);
            this.txtSamplesRequired.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbReason.SelectedIndexChanged += new EventHandler(this.OnUpdate);
            this.atbPb.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbPbMethod.SelectedIndexChanged += new EventHandler(this.OnUpdate);
            this.atbCu.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbCuMethod.SelectedIndexChanged += new EventHandler(this.OnUpdate);
        }
        #endregion

        #region Methods
        /// <summary>
        /// ItemID is not read. A null document or a missing Parameters node leaves the controls
        /// unchanged.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses dirty marking for the programmatic changes below.
                base.IsLoadingData = true;

                // The heading is set on each load to the same text the designer gives it.
                this.lblColumn.Text = "Sampling";

                XmlNode xnParameters = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");

                if (xnParameters != null)
                {
                    String strPeriod = xnParameters.SelectNodeTextOrReportError("Period");
                    // A period is selected only when the stored string exactly matches a list
                    // item; otherwise the previous selection stays. Reason follows the same rule.
                    if (this.cmbPeriod.Items.Contains(strPeriod))
                    {
                        this.cmbPeriod.SelectedItem = strPeriod;
                    }
                    this.txtSamplesRequired.Text = xnParameters.SelectNodeTextOrReportError("SamplesRequired");
                    String strReason = xnParameters.SelectNodeTextOrReportError("Reason");
                    if (this.cmbReason.Items.Contains(strReason))
                    {
                        this.cmbReason.SelectedItem = strReason;
                    }   

                    // The three stored names are rebuilt into a fresh FLP. That object is both
                    // what atbPb displays through ToString and what UpdateData later writes back.
                    this._flpPb = new FLP(
                                 xnParameters.SelectNodeTextOrReportError("PbFacName"),
                                 xnParameters.SelectNodeTextOrReportError("PbLocName"),
                                 xnParameters.SelectNodeTextOrReportError("PbParName"));

                    this.atbPb.Text = this._flpPb.ToString();
                    // The method combos are not DropDownList, so a stored method is shown even
                    // when it is not in the list.
                    this.cmbPbMethod.Text = xnParameters.SelectNodeTextOrReportError("PbMethod");

                    this._flpCu = new FLP(
                                 xnParameters.SelectNodeTextOrReportError("CuFacName"),
                                 xnParameters.SelectNodeTextOrReportError("CuLocName"),
                                 xnParameters.SelectNodeTextOrReportError("CuParName"));

                    this.atbCu.Text = this._flpCu.ToString();
                    this.cmbCuMethod.Text = xnParameters.SelectNodeTextOrReportError("CuMethod");

                }

                base.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Mutates the passed document in place and returns it; null stays null. A child node is
        /// written only if it already exists. Period, reason and methods come from the combo Text,
        /// so a DropDownList with nothing selected writes an empty string.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnParameters = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");

                if (xnParameters != null)
                {
                    XmlNode xnPeriod = xnParameters.SelectSingleNode("Period");
                    if (xnPeriod != null)
                    {
                        xnPeriod.InnerText = this.cmbPeriod.Text;
                    }
                    XmlNode xnSamplesRequired = xnParameters.SelectSingleNode("SamplesRequired");
                    if (xnSamplesRequired != null)
                    {
                        xnSamplesRequired.InnerText = this.txtSamplesRequired.Text;
                    }
                    XmlNode xnReason = xnParameters.SelectSingleNode("Reason");
                    if (xnReason != null)
                    {
                        xnReason.InnerText = this.cmbReason.Text;
                    }

                    // Saved from _flpPb, not parsed from atbPb.Text, which is only a display
                    // string.
                    XmlNode xnPbFacName = xnParameters.SelectSingleNode("PbFacName");
                    if (xnPbFacName != null)
                    {
                        xnPbFacName.InnerText = this._flpPb.FacName;
                    }

                    XmlNode xnPbLocName = xnParameters.SelectSingleNode("PbLocName");
                    if (xnPbLocName != null)
                    {
                        xnPbLocName.InnerText = this._flpPb.LocName;
                    }
                    
                    XmlNode xnPbParName = xnParameters.SelectSingleNode("PbParName");
                    if (xnPbParName != null)
                    {
                        xnPbParName.InnerText = this._flpPb.ParName;
                    }
                    XmlNode xnPbMethod = xnParameters.SelectSingleNode("PbMethod");
                    if (xnPbMethod != null)
                    {
                        xnPbMethod.InnerText = this.cmbPbMethod.Text;
                    }

                    XmlNode xnCuFacName = xnParameters.SelectSingleNode("CuFacName");
                    if (xnCuFacName != null)
                    {
                        xnCuFacName.InnerText = this._flpCu.FacName;
                    }

                    XmlNode xnCuLocName = xnParameters.SelectSingleNode("CuLocName");
                    if (xnCuLocName != null)
                    {
                        xnCuLocName.InnerText = this._flpCu.LocName;
                    }

                    XmlNode xnCuParName = xnParameters.SelectSingleNode("CuParName");
                    if (xnCuParName != null)
                    {
                        xnCuParName.InnerText = this._flpCu.ParName;
                    }

                    XmlNode xnCuMethod = xnParameters.SelectSingleNode("CuMethod");
                    if (xnCuMethod != null)
                    {
                        xnCuMethod.InnerText = this.cmbCuMethod.Text;
                    }

                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Resets both selections to default FLP instances and every combo to its first item.
        /// SelectedIndex = 0 needs each list to be non-empty, or the assignment throws.
        /// IsLoadingData is not set, so the resulting change events mark the report dirty.
        /// </summary>
        public override void Clear()
        {
            this._flpPb = new FLP();
            this._flpCu = new FLP();
            this.cmbPeriod.SelectedIndex = 0;
            this.txtSamplesRequired.Text = null;
            this.cmbReason.SelectedIndex = 0;
            this.atbPb.Text = null;
            this.cmbPbMethod.SelectedIndex = 0;
            this.atbCu.Text = null;
            this.cmbCuMethod.SelectedIndex = 0;
        }

        private void LoadPeriodsCombo()
        {
            // Items are cleared before AddRange, so a repeated call replaces the list instead of
            // duplicating entries.
            this.cmbPeriod.Items.Clear();
            this.cmbPeriod.Items.AddRange(rptPennsylvania_SDWA_PbCu.ReportingPeriods);
        }

        private void LoadReasonsCombo()
        {
            this.cmbReason.Items.Clear();
            this.cmbReason.Items.AddRange(rptPennsylvania_SDWA_PbCu.ReportingReasons);
        }

        private void LoadPbMethodsCombo()
        {
            this.cmbPbMethod.Items.Clear();
            this.cmbPbMethod.Items.AddRange(rptPennsylvania_SDWA_PbCu.PbMethods);
        }

        private void LoadCuMethodsCombo()
        {
            this.cmbCuMethod.Items.Clear();
            this.cmbCuMethod.Items.AddRange(rptPennsylvania_SDWA_PbCu.CuMethods);
        }
        #endregion

        #region events
        private void atbPb_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection. A null return leaves both _flpPb and the
            // display unchanged. Setting atbPb.Text raises TextChanged, which marks the report
            // dirty.
            FLP flpTemp = base.GetFLP(this._flpPb, false, true);
            if (flpTemp != null)
            {
                this._flpPb = flpTemp;
                this.atbPb.Text = flpTemp.ToString();
            }
        }

        private void atbCu_OnButtonClick(object sender, EventArgs e)
        {
            // Cu counterpart of atbPb_OnButtonClick, with its own FLP field and display box.
            FLP flpTemp = base.GetFLP(this._flpCu, false, true);
            if (flpTemp != null)
            {
                this._flpCu = flpTemp;
                this.atbCu.Text = flpTemp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset clears every field on this page, including both FLP selections, not just one
            // group.
            Clear();
        }
        #endregion

        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits made while IsLoadingData is true leave IsDirty untouched, as in
            // frmGeneralInformation, and nothing here sets it back to false.
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbPeriod and cmbReason use DropDownList, which limits them to listed values, while both
        /// method combos keep the editable default style. atbPb and atbCu are read-only
        /// ZendeLiaTextBox controls in ButtonClickDropDown mode. Their OnButtonClick events are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbPb = new ZendeLia.ZendeLiaTextBox();
            this.lblPb = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.grpbxPb = new System.Windows.Forms.GroupBox();
            this.grpbxCu = new System.Windows.Forms.GroupBox();
            this.lblCu = new System.Windows.Forms.Label();
            this.atbCu = new ZendeLia.ZendeLiaTextBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.cmbReason = new System.Windows.Forms.ComboBox();
            this.lblSamplesRequired = new System.Windows.Forms.Label();
            this.txtSamplesRequired = new System.Windows.Forms.TextBox();
            this.lblCuMethod = new System.Windows.Forms.Label();
            this.cmbCuMethod = new System.Windows.Forms.ComboBox();
            this.lblPbMethod = new System.Windows.Forms.Label();
            this.cmbPbMethod = new System.Windows.Forms.ComboBox();
            this.grpbxPb.SuspendLayout();
            this.grpbxCu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(50, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Sampling";
            // 
            // atbPb
            // 
            this.atbPb.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.ButtonClickDropDown;
            this.atbPb.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbPb.Location = new System.Drawing.Point(14, 37);
            this.atbPb.Name = "atbPb";
            this.atbPb.ReadOnly = true;
            this.atbPb.Size = new System.Drawing.Size(328, 20);
            this.atbPb.TabIndex = 1;
            this.atbPb.OnButtonClick += new System.EventHandler(this.atbPb_OnButtonClick);
            // 
            // lblPb
            // 
            this.lblPb.AutoSize = true;
            this.lblPb.Location = new System.Drawing.Point(6, 21);
            this.lblPb.Name = "lblPb";
            this.lblPb.Size = new System.Drawing.Size(137, 13);
            this.lblPb.TabIndex = 0;
            this.lblPb.Text = "Facility:Location:Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 67);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(89, 13);
            this.lblPeriod.TabIndex = 1;
            this.lblPeriod.Text = "Reporting Period:";
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(20, 83);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(135, 21);
            this.cmbPeriod.TabIndex = 2;
            // 
            // grpbxPb
            // 
            this.grpbxPb.Controls.Add(this.lblPbMethod);
            this.grpbxPb.Controls.Add(this.cmbPbMethod);
            this.grpbxPb.Controls.Add(this.lblPb);
            this.grpbxPb.Controls.Add(this.atbPb);
            this.grpbxPb.Location = new System.Drawing.Point(12, 204);
            this.grpbxPb.Name = "grpbxPb";
            this.grpbxPb.Size = new System.Drawing.Size(348, 118);
            this.grpbxPb.TabIndex = 7;
            this.grpbxPb.TabStop = false;
            this.grpbxPb.Text = "Pb";
            // 
            // grpbxCu
            // 
            this.grpbxCu.Controls.Add(this.lblCuMethod);
            this.grpbxCu.Controls.Add(this.cmbCuMethod);
            this.grpbxCu.Controls.Add(this.lblCu);
            this.grpbxCu.Controls.Add(this.atbCu);
            this.grpbxCu.Location = new System.Drawing.Point(12, 333);
            this.grpbxCu.Name = "grpbxCu";
            this.grpbxCu.Size = new System.Drawing.Size(348, 118);
            this.grpbxCu.TabIndex = 8;
            this.grpbxCu.TabStop = false;
            this.grpbxCu.Text = "Cu";
            // 
            // lblCu
            // 
            this.lblCu.AutoSize = true;
            this.lblCu.Location = new System.Drawing.Point(6, 21);
            this.lblCu.Name = "lblCu";
            this.lblCu.Size = new System.Drawing.Size(137, 13);
            this.lblCu.TabIndex = 0;
            this.lblCu.Text = "Facility:Location:Parameter:";
            // 
            // atbCu
            // 
            this.atbCu.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.ButtonClickDropDown;
            this.atbCu.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCu.Location = new System.Drawing.Point(14, 37);
            this.atbCu.Name = "atbCu";
            this.atbCu.ReadOnly = true;
            this.atbCu.Size = new System.Drawing.Size(328, 20);
            this.atbCu.TabIndex = 1;
            this.atbCu.OnButtonClick += new System.EventHandler(this.atbCu_OnButtonClick);
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(12, 156);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(99, 13);
            this.lblReason.TabIndex = 5;
            this.lblReason.Text = "Monitoring Reason:";
            // 
            // cmbReason
            // 
            this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReason.FormattingEnabled = true;
            this.cmbReason.Location = new System.Drawing.Point(20, 172);
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Size = new System.Drawing.Size(135, 21);
            this.cmbReason.TabIndex = 6;
            // 
            // lblSamplesRequired
            // 
            this.lblSamplesRequired.AutoSize = true;
            this.lblSamplesRequired.Location = new System.Drawing.Point(12, 112);
            this.lblSamplesRequired.Name = "lblSamplesRequired";
            this.lblSamplesRequired.Size = new System.Drawing.Size(148, 13);
            this.lblSamplesRequired.TabIndex = 3;
            this.lblSamplesRequired.Text = "Number of Samples Required:";
            // 
            // txtSamplesRequired
            // 
            this.txtSamplesRequired.Location = new System.Drawing.Point(20, 128);
            this.txtSamplesRequired.Name = "txtSamplesRequired";
            this.txtSamplesRequired.Size = new System.Drawing.Size(120, 20);
            this.txtSamplesRequired.TabIndex = 4;
            // 
            // lblCuMethod
            // 
            this.lblCuMethod.AutoSize = true;
            this.lblCuMethod.Location = new System.Drawing.Point(5, 65);
            this.lblCuMethod.Name = "lblCuMethod";
            this.lblCuMethod.Size = new System.Drawing.Size(87, 13);
            this.lblCuMethod.TabIndex = 2;
            this.lblCuMethod.Text = "Analysis Method:";
            // 
            // cmbCuMethod
            // 
            this.cmbCuMethod.FormattingEnabled = true;
            this.cmbCuMethod.Location = new System.Drawing.Point(13, 81);
            this.cmbCuMethod.Name = "cmbCuMethod";
            this.cmbCuMethod.Size = new System.Drawing.Size(76, 21);
            this.cmbCuMethod.TabIndex = 3;
            // 
            // lblPbMethod
            // 
            this.lblPbMethod.AutoSize = true;
            this.lblPbMethod.Location = new System.Drawing.Point(6, 65);
            this.lblPbMethod.Name = "lblPbMethod";
            this.lblPbMethod.Size = new System.Drawing.Size(87, 13);
            this.lblPbMethod.TabIndex = 2;
            this.lblPbMethod.Text = "Analysis Method:";
            // 
            // cmbPbMethod
            // 
            this.cmbPbMethod.FormattingEnabled = true;
            this.cmbPbMethod.Location = new System.Drawing.Point(14, 81);
            this.cmbPbMethod.Name = "cmbPbMethod";
            this.cmbPbMethod.Size = new System.Drawing.Size(76, 21);
            this.cmbPbMethod.TabIndex = 3;
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSamplesRequired);
            this.Controls.Add(this.lblSamplesRequired);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.cmbReason);
            this.Controls.Add(this.grpbxCu);
            this.Controls.Add(this.grpbxPb);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cmbPeriod);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmParameters";
            this.grpbxPb.ResumeLayout(false);
            this.grpbxPb.PerformLayout();
            this.grpbxCu.ResumeLayout(false);
            this.grpbxCu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
