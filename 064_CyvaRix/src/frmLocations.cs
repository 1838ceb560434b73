/*
 * Edits the facility, location and compass direction of one report Section, chosen by the 0-based
 * ItemID. LoadData keeps the document, enables controls only for ItemID >= 0 and loads the section
 * into _flp, the box and the direction combo. UpdateData writes _flp's names and the combo's
 * direction word back. The location picker refuses a facility and location pair already present in
 * any section, as checked by CanAdd. Both the picker and the combo report "text   (direction)" to
 * the base through OnLPTextChanged. The combo handlers are attached at the end of a LoadData that
 * finds its section and detached at the start of UpdateData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// CyvaRix reporting namepsace.
/// </summary>
namespace CyvaRix
{
	public class frmLocations : ZendeLia.baseReportDialog
	{
        /// <summary>
        /// This records whether the two combo handlers are attached. Without it, repeated LoadData
        /// calls would add them again, and each index change would then fire them several times.
        /// </summary>
        private bool cmbNSEWSubscribed;
		/// <summary>
		/// This keeps the document from the last LoadData. CanAdd searches it, so LoadData must
		/// have run with a non-null document first.
		/// </summary>
		private XmlDocument _ReportSource;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocation;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.ComboBox cmbNSEW;

		/// <summary>
		/// Used when multiple dialogs are combined by ZendeLia. Used to determine where ZendeLia options are placed on dialog.
		/// </summary>
		public override bool IsListAnchor
		{
			get { return true; }
		}

		/// <summary>
		/// UpdateData writes names from this object, not from the box text. Only the picker,
		/// LoadData and Clear change it.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
        
		/// <summary>
		/// Default constructor.
		/// </summary>
		public frmLocations()
		{
			InitializeComponent();
            // The combo items are filled once, in the order North, South, East, West. LoadData and
            // UpdateData rely on these indices 0 to 3.
            this.LoadNSEWCodeCombo();
			this.atbLocation.TextChanged += new EventHandler(OnUpdate);
		}
		
		/// <summary>
		/// Loads the data into the dialog.
		/// </summary>
		/// <param name="ReportSource">XML report source.</param>
		/// <param name="ItemID">Item ID.</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			_ReportSource = ReportSource;

            // While the handlers are detached, this reset fires nothing. It gives the combo a
            // selection before any section is read.
            if (!this.cmbNSEWSubscribed)
                this.cmbNSEW.SelectedIndex = 0;

			// A negative ItemID, for example -1, disables every top-level control. UpdateData then
			// skips the write because atbLocation is disabled.
			foreach (Control c in this.Controls)
				c.Enabled = ItemID >= 0;

			if (ReportSource != null)
			{
				this.IsLoadingData = true;

				this.lblColumn.Text = "Locations";

                // The 0-based ItemID becomes a 1-based XPath position; for example, ItemID 2
                // selects Section[3].
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (Node != null)
				{
					string FacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "FacName");
					string LocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "LocName");
                    // The parameter part is left empty, because this dialog picks locations only.
                    _flp = new ZendeLia.FLP(FacName, LocName, "");
                    this.atbLocation.Text = this._flp.ToString();

                    string nsewCode = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "NSEW");
                    // The comparison is case-sensitive. North, an empty value or any other text
                    // falls to index 0.
                    if (nsewCode == "South")
                        cmbNSEW.SelectedIndex = 1;
                    else if (nsewCode == "East")
                        cmbNSEW.SelectedIndex = 2;
                    else if (nsewCode == "West")
                        cmbNSEW.SelectedIndex = 3;
                    else
                        cmbNSEW.SelectedIndex = 0;

                    // The handlers are attached only after the index is set, so loading a
                    // direction neither reports text to the base nor marks the dialog dirty.
                    if (!this.cmbNSEWSubscribed)
                    {
                        this.cmbNSEW.SelectedIndexChanged += new EventHandler(this.cmbNSEW_SelectedIndexChanged);
                        this.cmbNSEW.SelectedIndexChanged += new EventHandler(OnUpdate);
                        this.cmbNSEWSubscribed = true;
                    }
                }

                this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Updates the data with the correct values.
		/// </summary>
		/// <param name="ReportSource">XML report source.</param>
		/// <param name="ItemID">Report source to update.</param>
		/// <returns>Updated report source.</returns>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
            // The handlers are detached before anything else, so the combo fires nothing until the
            // next LoadData reattaches them.
            if (this.cmbNSEWSubscribed)
            {
                this.cmbNSEW.SelectedIndexChanged -= new EventHandler(this.cmbNSEW_SelectedIndexChanged);
                this.cmbNSEW.SelectedIndexChanged -= new EventHandler(OnUpdate);
                this.cmbNSEWSubscribed = false;
            }

            // atbLocation's enabled state mirrors the ItemID >= 0 check that LoadData applied.
            if (ReportSource != null && ItemID >= 0 && this.atbLocation.Enabled)
			{
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section["
					+ (ItemID + 1).ToString() + "]");
				if (Node != null)
				{
					XmlNode Parameter;

					Parameter = Node.SelectSingleNode("FacName");
					if (Parameter != null)
                        Parameter.InnerText = this._flp.FacName;
					Parameter = Node.SelectSingleNode("LocName");
					if (Parameter != null)
                        Parameter.InnerText = this._flp.LocName;

                    Parameter = Node.SelectSingleNode("NSEW");
                    if (Parameter != null)
                    {
                        switch (this.cmbNSEW.SelectedIndex)
                        {
                            case 0:
                            // Index -1, meaning no selection, also writes North.
                            default:
                                Parameter.InnerText = "North";
                                break;
                            case 1:
                                Parameter.InnerText = "South";
                                break;
                            case 2:
                                Parameter.InnerText = "East";
                                break;
                            case 3:
                                Parameter.InnerText = "West";
                                break;
                        }
                    }
				}
            }

			return ReportSource;
		}

        private void LoadNSEWCodeCombo()
        {
            this.cmbNSEW.Items.Clear();
            this.cmbNSEW.Items.AddRange(new string[] { "North", "South", "East", "West" });
        }

		/// <summary>
		/// Clears the data in the dialog.
		/// </summary>
		public override void Clear()
		{
			// After Clear, UpdateData writes empty names. The combo reset fires the direction
			// handlers if they are attached.
			this._flp = new ZendeLia.FLP();
			this.atbLocation.Text = null;
            this.cmbNSEW.SelectedIndex = 0;
		}

        private void atbLocation_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flpSelected = new ZendeLia.FLP(this.atbLocation.Text);
            // The facility name goes through FacilityDir before being used as the first picker
            // key; location and parameter are passed as parsed.
            object[] flpKeys = new object[] { ZendeLia.dataFacility.FacilityDir(flpSelected.FacName), flpSelected.LocName, flpSelected.ParName };
            ZendeLia.FLP selected = base.GetFLP(null, ZendeLia.dataLocation.LocType.Location, flpKeys, true, false);
            if (selected != null)
            {
                // On a duplicate, _flp and the box are left unchanged and a message is shown.
                if (this.CanAdd(selected))
                {
                    this._flp = selected;
                    this.atbLocation.Text = this._flp.ToString();
                    // The base receives the FLP text, three spaces and the direction in
                    // parentheses, for example "X   (East)".
                    string fullName = String.Format("{0}   ({1})", this.atbLocation.Text, this.cmbNSEW.SelectedItem.ToString());
                    base.OnLPTextChanged(fullName);
                }
                else
                    ZendeLia.ZendeLiaMessageBox.Show("Location already exists in list.", "Failed", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Every section is scanned, including the one being edited, so choosing the pair already
        /// shown there returns false. Names match case-insensitively, and a missing FacName or
        /// LocName node counts as an empty string.
        /// </summary>
        public bool CanAdd(ZendeLia.FLP FLPToAdd)
        {
            bool found = false;

            foreach (XmlNode Node in _ReportSource.SelectNodes("CyvaRix/Data/Sections/Section"))
            {
                if (Node != null)
                {
                    string FacName = "";
                    string LocName = "";
                    XmlNode Temporary = Node.SelectSingleNode("FacName");
                    if (Temporary != null)
                        FacName = Temporary.InnerText;

                    Temporary = Node.SelectSingleNode("LocName");
                    if (Temporary != null)
                        LocName = Temporary.InnerText;

                    if (ZendeLia.StringEx.EqualsNoCase(FLPToAdd.FacName, FacName)
                        && ZendeLia.StringEx.EqualsNoCase(FLPToAdd.LocName, LocName))
                    {
                        found = true;
                    }
                }
            }

            return !found;
        }

        private void cmbNSEW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is reported until a location has been shown in the box.
            if (!String.IsNullOrEmpty(this.atbLocation.Text))
            {
                string fullName = String.Format("{0}   ({1})", this.atbLocation.Text, this.cmbNSEW.SelectedItem.ToString());
                base.OnLPTextChanged(fullName);
            }
        }

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only changes made outside LoadData count as edits.
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">True to dispose managed resources.</param>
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
            this.atbLocation = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.cmbNSEW = new System.Windows.Forms.ComboBox();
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
            // atbLocation
            // 
            this.atbLocation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocation.Location = new System.Drawing.Point(20, 91);
            this.atbLocation.Name = "atbLocation";
            this.atbLocation.ReadOnly = true;
            this.atbLocation.Size = new System.Drawing.Size(250, 20);
            this.atbLocation.TabIndex = 1;
            this.atbLocation.OnButtonClick += new System.EventHandler(this.atbLocation_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(86, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:";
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
            // cmbNSEW
            // 
            this.cmbNSEW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNSEW.FormattingEnabled = true;
            this.cmbNSEW.Location = new System.Drawing.Point(20, 131);
            this.cmbNSEW.Name = "cmbNSEW";
            this.cmbNSEW.Size = new System.Drawing.Size(94, 21);
            this.cmbNSEW.TabIndex = 5;
            // 
            // frmLocations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbNSEW);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocation);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLocations";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLocations";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
