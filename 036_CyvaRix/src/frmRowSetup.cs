/*
 * Edits one report row: its facility/location/parameter selection and its multi-line header text,
 * both stored in the Section element at position ItemID + 1. LoadData copies that section into
 * _flp and the header box, and UpdateData writes _flp and the header text back into child elements
 * that already exist. Clear resets both. The picker button replaces _flp and may fill in a default
 * header, and the two buttons beside the header rewrite it. Text changes set IsDirty only while
 * IsLoadingData is false, so a load does not mark the row changed.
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
	/// Summary description for frmRowSetup.
	/// </summary>
#pragma warning disable IDE1006 // Naming Styles
    public class frmRowSetup : baseReportDialog
    {
        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private Button btnHeaderCycle;
        private Button btnHeaderBrowse;

        #endregion

        #region Form Control Variables

        public override bool IsListAnchor { get { return true; } }
        /// <summary>
        /// Holds the current selection; UpdateData writes from this object, not from the read-only
        /// text box, which only shows its ToString.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion

        #region Contructor-Dispose

        public frmRowSetup()
		{
			InitializeComponent();

            // Add event handlers
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
        }


        #endregion

        #region Public Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Any negative ItemID (no row) disables every control; any non-negative one enables
            // them, even if the section turns out to be missing.
            foreach (Control ctrl in Controls)
                ctrl.Enabled = ItemID >= 0;

            if (ReportSource == null || ItemID < 0)
                return;

            // Suppresses OnUpdate while the boxes are filled below, so loading does not set
            // IsDirty.
            IsLoadingData = true;

            lblRow.Text = string.Format("Parameter, Row {0}", ItemID + 1);

            // XPath positions are 1-based, so ItemID 0 selects Section[1].
            XmlNode xnSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

            // With no matching section, _flp and both boxes keep whatever they held before.
            if (xnSection != null)
            {
                // Data Group;
                _flp = new FLP(xnSection.SelectNodeTextOrReportError("FacName"), xnSection.SelectNodeTextOrReportError("LocName"), xnSection.SelectNodeTextOrReportError("ParName"));
                atbLocationParameter.Text = _flp.ToString();

                txtHeader.Text = xnSection.SelectNodeTextOrReportError("Header");
            }

            IsLoadingData = false;
        }


        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null || ItemID < 0)
                return ReportSource;

            string xPath = "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]";

            XmlNode xnSection = ReportSource.SelectSingleNode(xPath);

            // Only existing child elements are overwritten; a missing FacName, LocName, ParName or
            // Header element is not created, so that value is not saved.
            if (xnSection == null)
                return ReportSource;

            XmlNode xn = xnSection.SelectSingleNode("FacName");
            if (xn != null) { xn.InnerText = _flp.FacName; }

            xn = xnSection.SelectSingleNode("LocName");
            if (xn != null) { xn.InnerText = _flp.LocName; }

            xn = xnSection.SelectSingleNode("ParName");
            if (xn != null) { xn.InnerText = _flp.ParName; }

            xn = xnSection.SelectSingleNode("Header");
            if (xn != null) { xn.InnerText = txtHeader.Text; }

            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData is not set here, so the text changes below pass through OnUpdate and
            // set IsDirty unless a load is in progress.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
        }

        #endregion

        #region Event Methods

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the selection and the header untouched.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();

                // Try Assigning Default Header Text
                string headerText = "";
                // The header is replaced only when the parameter name has an entry in
                // ParameterHeaders; otherwise the existing header text stays.
                if (ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out headerText))
                    txtHeader.Text = headerText;
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnHeaderBrowse_Click(object sender, EventArgs e)
        {
            // The header changes only when the picker closes with OK.
            using (frmParameterHeader frm = new frmParameterHeader())
                if (frm.ShowDialog(this) == DialogResult.OK)
                    txtHeader.Text = frm.SelectedHeader;
        }

        private void btnHeaderCycle_Click(object sender, EventArgs e)
        {
            // Cuts the header at the first space after its second line break, then appends a
            // suffix that moves the last line on: EFFLUENT GROSS VALUE becomes RAW SEW/INFLUENT,
            // which becomes PERCENTREMOVAL; anything else, PERCENTREMOVAL included, becomes
            // EFFLUENT GROSS VALUE. For "L1\r\nL2\r\nL3 1 0 0\r\nEFFLUENT GROSS VALUE" the breaks
            // are at 2 and 6, the space at 10, so "L1\r\nL2\r\nL3" is kept.
            string header = txtHeader.Text;

            int indx = header.IndexOf("\r\n");

            // With fewer than two line breaks, or no space after the second one, indx stays -1 and
            // the header is left unchanged.
            if (indx >= 0)
                indx = header.IndexOf("\r\n", indx + 1);

            if (indx >= 0)
                indx = header.IndexOf(" ", indx + 1);

            if (indx >= 0)
            {
                header = header.Substring(0, indx);
                
                // Only the text from the cut point onward is searched, so a keyword in the first
                // two lines does not affect the choice.
                if (txtHeader.Text.Substring(indx).IndexOf("EFFLUENT GROSS VALUE") >= 0)
                {
                    header += "  G  0  0\r\nRAW SEW/INFLUENT";
                    txtHeader.Text = header;
                }
                else if (txtHeader.Text.Substring(indx).IndexOf("RAW SEW/INFLUENT") >= 0)
                {
                    header += "  K  0  0\r\nPERCENTREMOVAL";
                    txtHeader.Text = header;
                }
                else
                {
                    header += "  1  0  0\r\nEFFLUENT GROSS VALUE";
                    txtHeader.Text = header;
                }
            }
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
			lblRow = new Label();
			lblLocationParameter = new Label();
			atbLocationParameter = new ZendeLiaTextBox();
			lblHeader = new Label();
			txtHeader = new ZendeLiaTextBoxMultiLineLimit();
			btnHeaderCycle = new Button();
			btnHeaderBrowse = new Button();
			SuspendLayout();
			// 
			// lblRow
			// 
			lblRow.AutoSize = true;
			lblRow.Location = new System.Drawing.Point(12, 9);
			lblRow.Name = "lblRow";
			lblRow.Size = new System.Drawing.Size(55, 13);
			lblRow.TabIndex = 0;
			lblRow.Text = "Parameter";
			// 
			// lblLocationParameter
			// 
			lblLocationParameter.AutoSize = true;
			lblLocationParameter.Location = new System.Drawing.Point(15, 40);
			lblLocationParameter.Name = "lblLocationParameter";
			lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			lblLocationParameter.TabIndex = 1;
			lblLocationParameter.Text = "Facility:Location:Parameter:";
			// 
			// atbLocationParameter
			// 
			atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			atbLocationParameter.Location = new System.Drawing.Point(23, 56);
			atbLocationParameter.Name = "atbLocationParameter";
			atbLocationParameter.ReadOnly = true;
			atbLocationParameter.Size = new System.Drawing.Size(250, 20);
			atbLocationParameter.TabIndex = 1;
			atbLocationParameter.OnButtonClick += atbLocationParameter_OnButtonClick;
			// 
			// lblHeader
			// 
			lblHeader.AutoSize = true;
			lblHeader.Location = new System.Drawing.Point(15, 84);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new System.Drawing.Size(69, 13);
			lblHeader.TabIndex = 2;
			lblHeader.Text = "Header Text:";
			// 
			// txtHeader
			// 
			txtHeader.AcceptsReturn = true;
			txtHeader.Location = new System.Drawing.Point(23, 100);
			txtHeader.MaxLines = 4;
			txtHeader.Multiline = true;
			txtHeader.Name = "txtHeader";
			txtHeader.Size = new System.Drawing.Size(200, 65);
			txtHeader.TabIndex = 2;
			// 
			// btnHeaderCycle
			// 
			btnHeaderCycle.Location = new System.Drawing.Point(226, 142);
			btnHeaderCycle.Name = "btnHeaderCycle";
			btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
			btnHeaderCycle.TabIndex = 30;
			btnHeaderCycle.Text = "!";
			btnHeaderCycle.UseVisualStyleBackColor = true;
			btnHeaderCycle.Click += btnHeaderCycle_Click;
			// 
			// btnHeaderBrowse
			// 
			btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
			btnHeaderBrowse.Name = "btnHeaderBrowse";
			btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
			btnHeaderBrowse.TabIndex = 29;
			btnHeaderBrowse.Text = "...";
			btnHeaderBrowse.UseVisualStyleBackColor = true;
			btnHeaderBrowse.Click += btnHeaderBrowse_Click;
			// 
			// frmRowSetup
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(372, 535);
			ControlBox = false;
			Controls.Add(btnHeaderCycle);
			Controls.Add(btnHeaderBrowse);
			Controls.Add(txtHeader);
			Controls.Add(lblHeader);
			Controls.Add(atbLocationParameter);
			Controls.Add(lblLocationParameter);
			Controls.Add(lblRow);
			FormBorderStyle = FormBorderStyle.None;
			Name = "frmRowSetup";
			SizeGripStyle = SizeGripStyle.Hide;
			Text = "frmRowSetup";
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

		#endregion

	}
#pragma warning restore IDE1006 // Naming Styles
}
