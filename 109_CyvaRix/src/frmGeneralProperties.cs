/*
 * Edits the GeneralProperties element of a report XML document in a borderless panel: page size
 * and X/Y offsets, default row text for sample, permit and units, and how "< > ~" data is treated.
 * LoadData copies child element text into the controls with IsLoadingData set, so their
 * TextChanged events do not mark the form dirty; later user edits set IsDirty through OnUpdate.
 * UpdateData writes control text back only into child elements that already exist and returns the
 * same document. The combo's items come from ReportingFormula.ReportLessThanType, and its selected
 * index is used directly as an index into ReportingFormula.ReportLessThanCode, so the two arrays
 * must stay aligned.
 */
#define TRACE

namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.Windows.Forms;
    using System.Xml;

    public class frmGeneralProperties : baseReportDialog
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;
        private GroupBox grpbxDefaultText;
        private ComboBox cmbLessThanType;
        private Label lblDefaultText_Permit;
        private Label lblDefaultText_Sample;
        private Label lblDefaultText_Units;
        private Label lblLessThanType;
        private ZendeLiaTextBoxMultiLineLimit txtDefaultText_Units;
        private TextBox txtDefaultText_Permit;
        private TextBox txtDefaultText_Sample;

        #endregion

        #region Constructors and Destructors

        public frmGeneralProperties()
        {
            this.InitializeComponent();

            // The combo is filled and set to index 0 before any handler is attached, so this first
            // selection does not reach OnUpdate.
            this.LoadLessThanTypeCombo();

            // Every editable control feeds one handler. For the drop-down-list combo, a new
            // selection changes its text, so TextChanged covers selection changes too.
            this.txtAdjustPage_Size.TextChanged += this.OnUpdate;
            this.txtAdjustPage_X.TextChanged += this.OnUpdate;
            this.txtAdjustPage_Y.TextChanged += this.OnUpdate;

            this.txtDefaultText_Sample.TextChanged += this.OnUpdate;
            this.txtDefaultText_Permit.TextChanged += this.OnUpdate;
            this.txtDefaultText_Units.TextChanged += this.OnUpdate;

            this.cmbLessThanType.TextChanged += this.OnUpdate;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Fills the controls from CyvaRix/Data/GeneralProperties. If the document is null or the
        /// element is missing, the controls keep their current values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses dirty marking while the controls are set in code below. It is cleared
                // again even when the GeneralProperties element is missing.
                this.IsLoadingData = true;

                var node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    this.txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");

                    this.txtDefaultText_Sample.Text = node.SelectNodeTextOrReportError("DefaultTextSample");
                    this.txtDefaultText_Permit.Text = node.SelectNodeTextOrReportError("DefaultTextPermit");
                    this.txtDefaultText_Units.Text = node.SelectNodeTextOrReportError("DefaultTextUnits");

                    int intLessThanTypeIndex;
                    string strLessThanTypeCode = node.SelectNodeTextOrReportError("LessThanType");
                    // This is an exact, case-sensitive string match against the code table. If the
                    // stored code is absent, IndexOf returns -1 and the combo keeps its previous
                    // selection rather than being reset.
                    intLessThanTypeIndex = Array.IndexOf(ReportingFormula.ReportLessThanCode, strLessThanTypeCode);
                    if (intLessThanTypeIndex >= 0)
                    {
                        this.cmbLessThanType.SelectedIndex = intLessThanTypeIndex;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                var node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    var child = node.SelectSingleNode("PageSizePercent");
                    if (child != null)
                    {
                        // Only the size has "%" stripped, so "85%" is stored as "85". The offsets
                        // and texts are written exactly as typed, with no validation.
                        child.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    child = node.SelectSingleNode("PageXOffset");
                    if (child != null)
                    {
                        child.InnerText = this.txtAdjustPage_X.Text;
                    }

                    child = node.SelectSingleNode("PageYOffset");
                    if (child != null)
                    {
                        child.InnerText = this.txtAdjustPage_Y.Text;
                    }

                    child = node.SelectSingleNode("DefaultTextSample");
                    if (child != null)
                    {
                        child.InnerText = this.txtDefaultText_Sample.Text;
                    }

                    child = node.SelectSingleNode("DefaultTextPermit");
                    if (child != null)
                    {
                        child.InnerText = this.txtDefaultText_Permit.Text;
                    }

                    child = node.SelectSingleNode("DefaultTextUnits");
                    if (child != null)
                    {
                        child.InnerText = this.txtDefaultText_Units.Text;
                    }

                    child = node.SelectSingleNode("LessThanType");
                    if (child != null)
                    {
                        // An index above 0 picks its own code. Index 0 and -1 (no selection) both
                        // write ReportLessThanCode[0]. For example, index 2 writes
                        // ReportLessThanCode[2], and -1 falls back to ReportLessThanCode[0].
                        child.InnerText = (this.cmbLessThanType.SelectedIndex > 0) ? ReportingFormula.ReportLessThanCode[this.cmbLessThanType.SelectedIndex] : ReportingFormula.ReportLessThanCode[0];
                    }
                }
            }

            // The document passed in is modified in place and returned. A null input comes back as
            // null.
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not set IsLoadingData, so each control whose text actually changes here
            // raises OnUpdate and sets IsDirty. A null Text becomes an empty string.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;

            this.txtDefaultText_Sample.Text = null;
            this.txtDefaultText_Permit.Text = null;
            this.txtDefaultText_Units.Text = null;

            this.cmbLessThanType.SelectedIndex = 0;
        }

        #endregion

        #region Methods

        private void LoadLessThanTypeCombo()
        {
            this.cmbLessThanType.Items.Clear();
            this.cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);

            // This needs ReportLessThanType to have at least one entry, because setting index 0 on
            // an empty combo throws ArgumentOutOfRangeException.
            this.cmbLessThanType.SelectedIndex = 0;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only edits made outside LoadData count as changes. IsDirty is only ever set to true
            // here and is never reset in this class.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released before the base class disposes the form and
            // its child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralProperties = new Label();
            this.grpbxAdjustPage = new GroupBox();
            this.lblAdjustPage_Y = new Label();
            this.lblAdjustPage_X = new Label();
            this.txtAdjustPage_Y = new TextBox();
            this.txtAdjustPage_X = new TextBox();
            this.txtAdjustPage_Size = new TextBox();
            this.lblAdjustPage_Size = new Label();
            this.grpbxDefaultText = new GroupBox();
            this.lblDefaultText_Units = new Label();
            this.txtDefaultText_Units = new ZendeLiaTextBoxMultiLineLimit();
            this.txtDefaultText_Permit = new TextBox();
            this.lblDefaultText_Permit = new Label();
            this.lblDefaultText_Sample = new Label();
            this.txtDefaultText_Sample = new TextBox();
            this.lblLessThanType = new Label();
            this.cmbLessThanType = new ComboBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.grpbxDefaultText.SuspendLayout();
            this.SuspendLayout();
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 5;
            this.lblAdjustPage_Y.Text = "Y:";
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 4;
            this.lblAdjustPage_X.Text = "X:";
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 0;
            this.lblAdjustPage_Size.Text = "Size:";
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Sample);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Sample);
            this.grpbxDefaultText.Location = new System.Drawing.Point(15, 151);
            this.grpbxDefaultText.Name = "grpbxDefaultText";
            this.grpbxDefaultText.Size = new System.Drawing.Size(180, 165);
            this.grpbxDefaultText.TabIndex = 2;
            this.grpbxDefaultText.TabStop = false;
            this.grpbxDefaultText.Text = "Default Text for Rows";
            this.lblDefaultText_Units.AutoSize = true;
            this.lblDefaultText_Units.Location = new System.Drawing.Point(6, 77);
            this.lblDefaultText_Units.Name = "lblDefaultText_Units";
            this.lblDefaultText_Units.Size = new System.Drawing.Size(34, 13);
            this.lblDefaultText_Units.TabIndex = 5;
            this.lblDefaultText_Units.Text = "Units:";
            this.txtDefaultText_Units.Location = new System.Drawing.Point(70, 74);
            this.txtDefaultText_Units.MaxLines = 4;
            this.txtDefaultText_Units.Multiline = true;
            this.txtDefaultText_Units.Name = "txtDefaultText_Units";
            this.txtDefaultText_Units.Size = new System.Drawing.Size(60, 70);
            this.txtDefaultText_Units.TabIndex = 4;
            this.txtDefaultText_Permit.Location = new System.Drawing.Point(70, 48);
            this.txtDefaultText_Permit.Name = "txtDefaultText_Permit";
            this.txtDefaultText_Permit.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Permit.TabIndex = 3;
            this.lblDefaultText_Permit.AutoSize = true;
            this.lblDefaultText_Permit.Location = new System.Drawing.Point(6, 51);
            this.lblDefaultText_Permit.Name = "lblDefaultText_Permit";
            this.lblDefaultText_Permit.Size = new System.Drawing.Size(39, 13);
            this.lblDefaultText_Permit.TabIndex = 2;
            this.lblDefaultText_Permit.Text = "Permit:";
            this.lblDefaultText_Sample.AutoSize = true;
            this.lblDefaultText_Sample.Location = new System.Drawing.Point(6, 25);
            this.lblDefaultText_Sample.Name = "lblDefaultText_Sample";
            this.lblDefaultText_Sample.Size = new System.Drawing.Size(45, 13);
            this.lblDefaultText_Sample.TabIndex = 1;
            this.lblDefaultText_Sample.Text = "Sample:";
            this.txtDefaultText_Sample.Location = new System.Drawing.Point(70, 22);
            this.txtDefaultText_Sample.Name = "txtDefaultText_Sample";
            this.txtDefaultText_Sample.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Sample.TabIndex = 0;
            this.lblLessThanType.AutoSize = true;
            this.lblLessThanType.Location = new System.Drawing.Point(12, 330);
            this.lblLessThanType.Name = "lblLessThanType";
            this.lblLessThanType.Size = new System.Drawing.Size(104, 13);
            this.lblLessThanType.TabIndex = 8;
            this.lblLessThanType.Text = "Treat < > ~ Data As:";
            this.cmbLessThanType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(27, 346);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(125, 21);
            this.cmbLessThanType.TabIndex = 9;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(372, 535);
            base.ControlBox = false;
            base.Controls.Add(this.cmbLessThanType);
            base.Controls.Add(this.lblLessThanType);
            base.Controls.Add(this.grpbxDefaultText);
            base.Controls.Add(this.grpbxAdjustPage);
            base.Controls.Add(this.lblGeneralProperties);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmGeneralProperties";
            base.ShowIcon = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.grpbxDefaultText.ResumeLayout(false);
            this.grpbxDefaultText.PerformLayout();
            this.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion
    }
}
