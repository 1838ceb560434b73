/*
 * Edits the Units2 settings of one report row: a decimal count and a units code, with the row's
 * facility/location/parameter shown read-only. LoadData reads Section[ItemID + 1] and its Units2
 * child into the controls. UpdateData writes Decimal and UnitsCode back into elements that already
 * exist under Units2. Picking a combo entry copies its text into the units box. Changes to the
 * spinner or the units text set IsDirty unless a load is running.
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
	/// Summary description for frmUnits2.
	/// </summary>
#pragma warning disable IDE1006 // Naming Styles
    public class frmUnits2 : baseReportDialog
    {
        #region Designer Variables

        private IContainer components;
        private Label lblUnits;
        private TextBox txtLocationParameter;
        private Label lblDecimal;
        private GroupBox grpbxUnits;
        private ComboBox cmbUnits;
        private ZendeLiaTextBoxMultiLineLimit txtUnits;
        private NumericUpDown nupdnDecimal;

        #endregion

        #region Form Control Variables

        public override bool IsListAnchor { get { return true; } }
        /// <summary>
        /// Used only to fill the read-only text box; UpdateData writes nothing from it.
        /// </summary>
        private FLP flp = new FLP();

        #endregion

        #region Contructor-Dispose

        public frmUnits2()
		{
			InitializeComponent();

            // The combo is filled once here, from ReportDMRUnitsText1; Clear's SelectedIndex = 0
            // needs at least one entry.
            LoadUnitsCombo();

            nupdnDecimal.ValueChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
        }
        #endregion

        #region Public Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Any negative ItemID disables every control; any non-negative one enables them.
            foreach (Control ctrl in Controls)
                ctrl.Enabled = ItemID >= 0;

            if (ReportSource == null || ItemID < 0)
                return;

            // Keeps OnUpdate from setting IsDirty while the controls are filled.
            IsLoadingData = true;

            lblUnits.Text = string.Format("Units 2, Row {0}", ItemID + 1);

            XmlNode xnSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

            if (xnSection != null)
            {
                // Data 
                flp = new FLP(xnSection.SelectNodeTextOrReportError("FacName"), xnSection.SelectNodeTextOrReportError("LocName"), xnSection.SelectNodeTextOrReportError("ParName"));
                txtLocationParameter.Text = flp.ToString();

                // Units
                XmlNode xnDetails = xnSection.SelectSingleNode("Units2");

                // With no Units2 element, the spinner and units box keep their previous values.
                if (xnDetails != null)
                {
                    int val = 0;
                    // Parsed values are clamped to the spinner range (0 to 10 from the designer):
                    // "15" gives 10, "-1" gives 0. Empty or non-numeric text gives 0.
                    if (int.TryParse(xnDetails.SelectNodeTextOrReportError("Decimal"), out val))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, val));
                    else
                        nupdnDecimal.Value = 0;
                        
                    txtUnits.Text = xnDetails.SelectNodeTextOrReportError("UnitsCode");
                }
            }
            IsLoadingData = false;
        }


        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null || ItemID < 0)
                return ReportSource;

            // Goes straight to Units2; if the section or Units2 is missing, nothing is written.
            string xPath = "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Units2";
            XmlNode xnUnits = ReportSource.SelectSingleNode(xPath);

            if (xnUnits == null)
                return ReportSource;

            XmlNode xn = xnUnits.SelectSingleNode("Decimal");
            if (xn != null) { xn.InnerText = nupdnDecimal.Value.ToString(); }

            xn = xnUnits.SelectSingleNode("UnitsCode");
            if (xn != null) { xn.InnerText = txtUnits.Text; }

            return ReportSource;
        }

        public override void Clear()
        {
            nupdnDecimal.Value = 0;
            txtUnits.Text = null;
            // If the index was not already 0, this fires SelectedIndexChanged, which puts the
            // first entry into txtUnits, so the box is not left empty.
            cmbUnits.SelectedIndex = 0;
        }

        #endregion

        #region Support Methods

        private void LoadUnitsCombo()
        {
            cmbUnits.Items.Clear();
            cmbUnits.Items.AddRange(ReportingFormula.ReportDMRUnitsText1);
        }

        private void cmbUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Setting txtUnits here raises
            // TextChanged, so a pick marks the dialog dirty.
            if (cmbUnits.SelectedIndex >= 0)
                txtUnits.Text = cmbUnits.SelectedItem.ToString();
        }

        #endregion

        #region Event Methods

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        #endregion

        #region Designer Functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            lblUnits = new Label();
            txtLocationParameter = new TextBox();
            lblDecimal = new Label();
            grpbxUnits = new GroupBox();
            cmbUnits = new ComboBox();
            txtUnits = new ZendeLiaTextBoxMultiLineLimit();
            nupdnDecimal = new NumericUpDown();
            grpbxUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).BeginInit();
            SuspendLayout();
            // 
            // lblUnits
            // 
            lblUnits.AutoSize = true;
            lblUnits.Location = new System.Drawing.Point(12, 9);
            lblUnits.Name = "lblUnits";
            lblUnits.Size = new System.Drawing.Size(31, 13);
            lblUnits.TabIndex = 0;
            lblUnits.Text = "Units";
            // 
            // txtLocationParameter
            // 
            txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            txtLocationParameter.Name = "txtLocationParameter";
            txtLocationParameter.ReadOnly = true;
            txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            txtLocationParameter.TabIndex = 0;
            txtLocationParameter.TabStop = false;
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 90);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 1;
            lblDecimal.Text = "Decimal:";
            // 
            // grpbxUnits
            // 
            grpbxUnits.Controls.Add(cmbUnits);
            grpbxUnits.Controls.Add(txtUnits);
            grpbxUnits.Location = new System.Drawing.Point(120, 90);
            grpbxUnits.Name = "grpbxUnits";
            grpbxUnits.Size = new System.Drawing.Size(105, 95);
            grpbxUnits.TabIndex = 2;
            grpbxUnits.TabStop = false;
            grpbxUnits.Text = "Units";
            // 
            // cmbUnits
            // 
            cmbUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUnits.DropDownWidth = 150;
            cmbUnits.FormattingEnabled = true;
            cmbUnits.Location = new System.Drawing.Point(75, 19);
            cmbUnits.Name = "cmbUnits";
            cmbUnits.Size = new System.Drawing.Size(17, 21);
            cmbUnits.TabIndex = 3;
            cmbUnits.SelectedIndexChanged += cmbUnits_SelectedIndexChanged;
            // 
            // txtUnits
            // 
            txtUnits.Location = new System.Drawing.Point(14, 19);
            txtUnits.MaxLines = 4;
            txtUnits.Multiline = true;
            txtUnits.Name = "txtUnits";
            txtUnits.Size = new System.Drawing.Size(60, 65);
            txtUnits.TabIndex = 2;
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 106);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 1;
            // 
            // frmUnits2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(nupdnDecimal);
            Controls.Add(grpbxUnits);
            Controls.Add(lblDecimal);
            Controls.Add(lblUnits);
            Controls.Add(txtLocationParameter);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmUnits2";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmUnits2";
            grpbxUnits.ResumeLayout(false);
            grpbxUnits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        #endregion
    }
#pragma warning restore IDE1006 // Naming Styles
}
