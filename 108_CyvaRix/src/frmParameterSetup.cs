/*
 * A borderless report dialog edits one XML report section: a facility name and ID, plus a
 * facility:location:parameter triple and an optional QL value for each of nitrogen and phosphorus.
 * LoadData copies Section[ItemID+1] into the controls with IsLoadingData raised, so the change
 * handlers don't mark the form dirty. After that, every edit reaches OnUpdate and sets IsDirty,
 * and UpdateData writes the controls back only while IsDirty is set. Whether txtFacilityID is
 * empty picks the mode: with an ID, the picker box and both nutrient groups are used; without one,
 * only a plain facility name is kept and the nutrient nodes are blanked on save.
 */
using ZendeLia;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// State lives in two places: the controls, and the two FLP fields that the picker buttons
    /// replace. UpdateData reads the FLP fields, not the display text of atbFLPNitrogen and
    /// atbFLPPhosphorus.
    /// </summary>
    public class frmParameterSetup : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private ZendeLiaTextBox atbFacility;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.GroupBox grpbxNitrogen;
        private ZendeLiaTextBox atbFLPNitrogen;
        private System.Windows.Forms.GroupBox grpbxPhosphorus;
        private ZendeLiaTextBox atbFLPPhosphorus;
        private System.Windows.Forms.CheckBox chkbxQLNitrogen;
        private System.Windows.Forms.TextBox txtQLNitrogen;
        private System.Windows.Forms.Label lblQLNitrogen;
        private System.Windows.Forms.CheckBox chkbxQLPhosphorus;
        private System.Windows.Forms.TextBox txtQLPhosphorus;
        private System.Windows.Forms.Label lblQLPhosphorus;
        private System.Windows.Forms.TextBox txtFacilityID;
        /// <summary>
        /// Set from the stored flag in LoadData. UpdateData writes the checkbox state, not these
        /// fields.
        /// </summary>
        private bool isQLNitrogen = false; 
        private bool isQLPhosphorus = false;
        /// <summary>
        /// Each FLP holds the three names written to the N* or P* nodes. The field is replaced
        /// whole, by LoadData or a picker, and is not changed in place here.
        /// </summary>
        private FLP _flpNitrogen = new FLP();
        private FLP _flpPhosphorus = new FLP();
        private System.Windows.Forms.TextBox txtFacility;

        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Subscriptions come after InitializeComponent because the controls must exist first. The
        /// two checkboxes then have two CheckedChanged handlers each: the designer one toggles the
        /// QL box, and OnUpdate marks the form dirty.
        /// </summary>
        public frmParameterSetup()
        {
            InitializeComponent();
            this.atbFacility.TextChanged += new  EventHandler(OnUpdate);
            this.txtFacility.TextChanged += new EventHandler(OnUpdate);
            this.txtFacilityID.TextChanged += new EventHandler(OnUpdate);
            this.atbFLPNitrogen.TextChanged += new EventHandler(OnUpdate);
            this.atbFLPPhosphorus.TextChanged += new EventHandler(OnUpdate);
            this.txtQLNitrogen.TextChanged += new EventHandler(OnUpdate);
            this.txtQLPhosphorus.TextChanged += new EventHandler(OnUpdate);
            this.chkbxQLNitrogen.CheckedChanged += new EventHandler(OnUpdate);
            this.chkbxQLPhosphorus.CheckedChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// ItemID is zero-based but XPath positions start at 1, so ItemID 0 reads Section[1]. A
        /// negative ItemID disables the form and loads nothing.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            foreach (Control c in this.Controls)
            {
                // This covers every top-level control, including txtFacility and txtFacilityID,
                // which the designer creates disabled. Controls inside the group boxes follow
                // their box's Enabled state.
                c.Enabled = ItemID >= 0;
            }
            if (ReportSource != null && ItemID >= 0)
            {
                // While this flag is raised, OnUpdate ignores the TextChanged and CheckedChanged
                // events fired by filling the controls. If the section is missing, the flag is
                // still lowered below.
                IsLoadingData = true;
                XmlNode xmlSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xmlSection != null)
                {
                    string facilityID = xmlSection.SelectNodeTextOrReportError("FacilityID");
                    txtFacilityID.Text = facilityID;
                    // A non-empty ID selects the picker mode, where the facility came from
                    // atbFacility's picker and both nutrient groups apply.
                    if (!string.IsNullOrEmpty(facilityID))
                    {
                        grpbxNitrogen.Visible = true;
                        grpbxPhosphorus.Visible = true;
                        atbFacility.Visible = true;
                        txtFacility.Visible = false;
                        atbFacility.Text = xmlSection.SelectNodeTextOrReportError("FacName");
                        // The other facility box is emptied so that only one of them holds a name.
                        // UpdateData's empty-ID branch prefers txtFacility and falls back to
                        // atbFacility.
                        txtFacility.Text = null;
                        // The three stored names rebuild the triple, and its ToString fills the
                        // read-only display box.
                        _flpNitrogen = new FLP(xmlSection.SelectNodeTextOrReportError("NFacName"),
                            xmlSection.SelectNodeTextOrReportError("NLocName"),
                            xmlSection.SelectNodeTextOrReportError("NParName"));
                        atbFLPNitrogen.Text = _flpNitrogen.ToString();
                        int tmp;
                        // When the stored flag is missing or not an integer, the QL checkbox,
                        // value and enabled state are reset to unchecked and empty. Any
                        // nonzero integer counts as checked, so "2" loads as checked but is saved
                        // back as "1".
                        if (int.TryParse(xmlSection.SelectNodeTextOrReportError("IsQLNitrogen"), out tmp))
                        {
                            isQLNitrogen = tmp != 0; 
                            // Setting Checked fires chkbxQLNitrogen_CheckedChanged only when the
                            // value changes. The explicit Enabled assignment below covers the case
                            // where it stays the same.
                            chkbxQLNitrogen.Checked = isQLNitrogen;
                            txtQLNitrogen.Text = xmlSection.SelectNodeTextOrReportError("QLNitrogenValue");
                            txtQLNitrogen.Enabled = isQLNitrogen;
                        }
                        else
                        {
                            isQLNitrogen = false;
                            chkbxQLNitrogen.Checked = false;
                            txtQLNitrogen.Text = string.Empty;
                            txtQLNitrogen.Enabled = false;
                        }
                        _flpPhosphorus = new FLP(xmlSection.SelectNodeTextOrReportError("PFacName"),
                            xmlSection.SelectNodeTextOrReportError("PLocName"),
                            xmlSection.SelectNodeTextOrReportError("PParName"));
                        atbFLPPhosphorus.Text = _flpPhosphorus.ToString();
                        if (int.TryParse(xmlSection.SelectNodeTextOrReportError("IsQLPhosphorus"), out tmp))
                        {
                            isQLPhosphorus = tmp != 0;
                            chkbxQLPhosphorus.Checked = isQLPhosphorus;
                            txtQLPhosphorus.Text = xmlSection.SelectNodeTextOrReportError("QLPhosphorusValue");
                            txtQLPhosphorus.Enabled = isQLPhosphorus;
                        }
                        else
                        {
                            isQLPhosphorus = false;
                            chkbxQLPhosphorus.Checked = false;
                            txtQLPhosphorus.Text = string.Empty;
                            txtQLPhosphorus.Enabled = false;
                        }
                    }
                    else
                    {
                        // Without an ID, only the plain facility name is shown. The nutrient
                        // groups are hidden but keep whatever they last held.
                        grpbxNitrogen.Visible = false;
                        grpbxPhosphorus.Visible = false;
                        atbFacility.Visible = false;
                        txtFacility.Visible = true;
                        txtFacility.Text = xmlSection.SelectNodeTextOrReportError("FacName");
                        atbFacility.Text = null;
                    }
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// The same document instance is changed in place and returned. Nothing is written unless
        /// IsDirty is set, and IsDirty is not reset here. Each node is written only if it already
        /// exists; missing nodes are not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0 && IsDirty)
            {
                XmlNode xmlSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xmlSection != null)
                {
                    // txtFacilityID is filled only by LoadData or the facility picker, so it
                    // decides which of the two write layouts applies.
                    if (string.IsNullOrEmpty(txtFacilityID.Text))
                    {
                        XmlNode node = xmlSection.SelectSingleNode("FacName");
                        if (node != null)
                        {
                            // For example, with txtFacility "Plant A" and atbFacility empty,
                            // FacName becomes "Plant A". With both empty, FacName becomes the
                            // empty string.
                            if (!string.IsNullOrEmpty(txtFacility.Text))
                                node.InnerText = txtFacility.Text;
                            else
                                node.InnerText = atbFacility.Text;
                        }
                        node = xmlSection.SelectSingleNode("FacilityID");
                        if (node != null)
                        {
                            // In this branch txtFacilityID is empty, so FacilityID is stored
                            // empty.
                            node.InnerText = txtFacilityID.Text;
                        }
                        // From here on, a section without a facility ID keeps no triples or QL
                        // data. Names are blanked and both flags become "0", which LoadData reads
                        // back as unchecked.
                        node = xmlSection.SelectSingleNode("NFacName");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("NLocName");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("NParName");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("PFacName");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("PLocName");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("PParName");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("IsQLNitrogen");
                        if (node != null)
                        {
                            node.InnerText = "0"; 
                        }
                        node = xmlSection.SelectSingleNode("QLNitrogenValue");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                        node = xmlSection.SelectSingleNode("IsQLPhosphorus");
                        if (node != null)
                        {
                            node.InnerText = "0";
                        }
                        node = xmlSection.SelectSingleNode("QLPhosphorusValue");
                        if (node != null)
                        {
                            node.InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        // With an ID, the name always comes from the picker box.
                        XmlNode node = xmlSection.SelectSingleNode("FacName");
                        if (node != null)
                            node.InnerText = atbFacility.Text;

                        node = xmlSection.SelectSingleNode("NFacName");
                        if (node != null)
                            node.InnerText = _flpNitrogen.FacName;

                        node = xmlSection.SelectSingleNode("NLocName");
                        if (node != null)
                            node.InnerText = _flpNitrogen.LocName;

                        node = xmlSection.SelectSingleNode("NParName");
                        if (node != null)
                            node.InnerText = _flpNitrogen.ParName;

                        node = xmlSection.SelectSingleNode("PFacName");
                        if (node != null)
                            node.InnerText = _flpPhosphorus.FacName;

                        node = xmlSection.SelectSingleNode("PLocName");
                        if (node != null)
                            node.InnerText = _flpPhosphorus.LocName;

                        node = xmlSection.SelectSingleNode("PParName");
                        if (node != null)
                            node.InnerText = _flpPhosphorus.ParName;

                        node = xmlSection.SelectSingleNode("IsQLNitrogen");
                        if (node != null)
                        {
                            // The flag is stored as "1" or "0". changed compares it with the text
                            // already in the node. For example, stored "1" with the box now
                            // unchecked gives changed = true, so the QL text is cleared before
                            // QLNitrogenValue is written and the value saves as empty. Stored "0"
                            // with the box unchecked leaves the text as it is. This order matters:
                            // clearing after the value write would save the old number.
                            string tmp = chkbxQLNitrogen.Checked ? "1" : "0"; 
                            bool changed = string.Compare(node.InnerText, tmp) != 0;
                            node.InnerText = tmp;
                            if (changed && !chkbxQLNitrogen.Checked)
                                txtQLNitrogen.Text = string.Empty;
                        }

                        node = xmlSection.SelectSingleNode("QLNitrogenValue");
                        if (node != null)
                            node.InnerText = txtQLNitrogen.Text;

                        node = xmlSection.SelectSingleNode("IsQLPhosphorus");
                        if (node != null)
                        {
                            // This follows the same rule as nitrogen. Unchecking a previously
                            // stored flag empties txtQLPhosphorus before QLPhosphorusValue is
                            // written from it.
                            string tmp = chkbxQLPhosphorus.Checked ? "1" : "0";
                            bool changed = string.Compare(node.InnerText, tmp) != 0;
                            node.InnerText = tmp;
                            if (changed && !chkbxQLPhosphorus.Checked)
                                txtQLPhosphorus.Text = string.Empty;
                        }

                        node = xmlSection.SelectSingleNode("QLPhosphorusValue");
                        if (node != null)
                            node.InnerText = txtQLPhosphorus.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// The triples reset to empty FLP instances and the nutrient controls are blanked.
        /// txtFacility and txtFacilityID are left as they are. These assignments raise OnUpdate, so
        /// IsDirty may be set unless IsLoadingData is raised.
        /// </summary>
        public override void Clear()
        {
            _flpNitrogen = new FLP();
            _flpPhosphorus = new FLP();
            atbFacility.Text = null;
            atbFLPNitrogen.Text = null;
            atbFLPPhosphorus.Text = null;
            txtQLNitrogen.Text = null;
            txtQLPhosphorus.Text = null;
            chkbxQLNitrogen.Checked = false;
            chkbxQLPhosphorus.Checked = false;
        }
    
        /// <summary>
        /// The QL value box can be edited only while its checkbox is checked. The designer starts
        /// the box disabled to match an unchecked box.
        /// </summary>
        private void chkbxQLNitrogen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxQLNitrogen.Checked)
                txtQLNitrogen.Enabled = true;
            else
                txtQLNitrogen.Enabled = false;
        }

        private void chkbxQLPhosphorus_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxQLPhosphorus.Checked)
                txtQLPhosphorus.Enabled = true;
            else
                txtQLPhosphorus.Enabled = false;
        }

        /// <summary>
        /// A null row means nothing was picked, and both fields stay unchanged. Picking a facility
        /// does not switch group visibility; that only happens on the next LoadData, which reads
        /// the saved FacilityID.
        /// </summary>
        private void atbFacility_OnButtonClick (object sender, EventArgs e)
        {
            DataRow row = new dataFacility(null).GetSelectedItem(this, atbFacility.Text);
            if (row != null)
            {
                atbFacility.Text = row["FacName"] as string;
                // The stored ID is derived by dataFacility.FacilityID from the row's Directory
                // column. Filling it switches UpdateData to the picker-mode layout.
                txtFacilityID.Text = dataFacility.FacilityID(row["Directory"] as string);
            }
        }


        /// <summary>
        /// A null result from GetFLP keeps the current triple. Otherwise the whole FLP is replaced
        /// and its display text refreshed, which raises OnUpdate.
        /// </summary>
        private void atbFLPNitrogen_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flpNitrogen);
            if (flp != null)
            {
                _flpNitrogen = flp;
                atbFLPNitrogen.Text = _flpNitrogen.ToString();
            }
        }

        private void atbFLPPhosphorus_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flpPhosphorus);
            if (flp != null)
            {
                _flpPhosphorus = flp;
                atbFLPPhosphorus.Text = _flpPhosphorus.ToString();
            }
        }

        /// <summary>
        /// This only sets IsDirty and never clears it. Clearing is left to code outside this form.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        #region Windows Form Designer Code

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleanup.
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
        /// All three ZendeLia boxes are read-only in Modal mode, so their values change only
        /// through the OnButtonClick pickers. atbFacility and txtFacility share the location (20,
        /// 48), and LoadData shows only one at a time. txtFacilityID is hidden and only carries the
        /// ID.
        /// </summary>
        private void InitializeComponent()
        {
            this.atbFacility = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.grpbxNitrogen = new System.Windows.Forms.GroupBox();
            this.chkbxQLNitrogen = new System.Windows.Forms.CheckBox();
            this.txtQLNitrogen = new System.Windows.Forms.TextBox();
            this.lblQLNitrogen = new System.Windows.Forms.Label();
            this.atbFLPNitrogen = new ZendeLia.ZendeLiaTextBox();
            this.grpbxPhosphorus = new System.Windows.Forms.GroupBox();
            this.chkbxQLPhosphorus = new System.Windows.Forms.CheckBox();
            this.txtQLPhosphorus = new System.Windows.Forms.TextBox();
            this.lblQLPhosphorus = new System.Windows.Forms.Label();
            this.atbFLPPhosphorus = new ZendeLia.ZendeLiaTextBox();
            this.txtFacilityID = new System.Windows.Forms.TextBox();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.grpbxNitrogen.SuspendLayout();
            this.grpbxPhosphorus.SuspendLayout();
            this.SuspendLayout();
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFacility.Location = new System.Drawing.Point(20, 48);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.ReadOnly = true;
            this.atbFacility.Size = new System.Drawing.Size(250, 20);
            this.atbFacility.TabIndex = 1;
            this.atbFacility.OnButtonClick += new System.EventHandler(this.atbFacility_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 32);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(42, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:";
            // 
            // grpbxNitrogen
            // 
            this.grpbxNitrogen.Controls.Add(this.chkbxQLNitrogen);
            this.grpbxNitrogen.Controls.Add(this.txtQLNitrogen);
            this.grpbxNitrogen.Controls.Add(this.lblQLNitrogen);
            this.grpbxNitrogen.Controls.Add(this.atbFLPNitrogen);
            this.grpbxNitrogen.Location = new System.Drawing.Point(15, 104);
            this.grpbxNitrogen.Name = "grpbxNitrogen";
            this.grpbxNitrogen.Size = new System.Drawing.Size(270, 90);
            this.grpbxNitrogen.TabIndex = 2;
            this.grpbxNitrogen.TabStop = false;
            this.grpbxNitrogen.Text = "Facility:Location:Parameter, Nitrogen";
            // 
            // chkbxQLNitrogen
            // 
            this.chkbxQLNitrogen.AutoSize = true;
            this.chkbxQLNitrogen.Location = new System.Drawing.Point(6, 54);
            this.chkbxQLNitrogen.Name = "chkbxQLNitrogen";
            this.chkbxQLNitrogen.Size = new System.Drawing.Size(91, 17);
            this.chkbxQLNitrogen.TabIndex = 3;
            this.chkbxQLNitrogen.Text = "QL Parameter";
            this.chkbxQLNitrogen.UseVisualStyleBackColor = true;
            this.chkbxQLNitrogen.CheckedChanged += new System.EventHandler(this.chkbxQLNitrogen_CheckedChanged);
            // 
            // txtQLNitrogen
            // 
            this.txtQLNitrogen.Enabled = false;
            this.txtQLNitrogen.Location = new System.Drawing.Point(206, 55);
            this.txtQLNitrogen.Name = "txtQLNitrogen";
            this.txtQLNitrogen.Size = new System.Drawing.Size(50, 20);
            this.txtQLNitrogen.TabIndex = 4;
            // 
            // lblQLNitrogen
            // 
            this.lblQLNitrogen.AutoSize = true;
            this.lblQLNitrogen.Location = new System.Drawing.Point(146, 58);
            this.lblQLNitrogen.Name = "lblQLNitrogen";
            this.lblQLNitrogen.Size = new System.Drawing.Size(54, 13);
            this.lblQLNitrogen.TabIndex = 4;
            this.lblQLNitrogen.Text = "QL Value:";
            // 
            // atbFLPNitrogen
            // 
            this.atbFLPNitrogen.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLPNitrogen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPNitrogen.Location = new System.Drawing.Point(6, 19);
            this.atbFLPNitrogen.Name = "atbFLPNitrogen";
            this.atbFLPNitrogen.ReadOnly = true;
            this.atbFLPNitrogen.Size = new System.Drawing.Size(250, 20);
            this.atbFLPNitrogen.TabIndex = 2;
            this.atbFLPNitrogen.OnButtonClick += new System.EventHandler(this.atbFLPNitrogen_OnButtonClick);
            // 
            // grpbxPhosphorus
            // 
            this.grpbxPhosphorus.Controls.Add(this.chkbxQLPhosphorus);
            this.grpbxPhosphorus.Controls.Add(this.txtQLPhosphorus);
            this.grpbxPhosphorus.Controls.Add(this.lblQLPhosphorus);
            this.grpbxPhosphorus.Controls.Add(this.atbFLPPhosphorus);
            this.grpbxPhosphorus.Location = new System.Drawing.Point(15, 230);
            this.grpbxPhosphorus.Name = "grpbxPhosphorus";
            this.grpbxPhosphorus.Size = new System.Drawing.Size(270, 90);
            this.grpbxPhosphorus.TabIndex = 5;
            this.grpbxPhosphorus.TabStop = false;
            this.grpbxPhosphorus.Text = "Facility:Location:Parameter, Phosphorus";
            // 
            // chkbxQLPhosphorus
            // 
            this.chkbxQLPhosphorus.AutoSize = true;
            this.chkbxQLPhosphorus.Location = new System.Drawing.Point(6, 58);
            this.chkbxQLPhosphorus.Name = "chkbxQLPhosphorus";
            this.chkbxQLPhosphorus.Size = new System.Drawing.Size(91, 17);
            this.chkbxQLPhosphorus.TabIndex = 6;
            this.chkbxQLPhosphorus.Text = "QL Parameter";
            this.chkbxQLPhosphorus.UseVisualStyleBackColor = true;
            this.chkbxQLPhosphorus.CheckedChanged += new System.EventHandler(this.chkbxQLPhosphorus_CheckedChanged);
            // 
            // txtQLPhosphorus
            // 
            this.txtQLPhosphorus.Enabled = false;
            this.txtQLPhosphorus.Location = new System.Drawing.Point(206, 55);
            this.txtQLPhosphorus.Name = "txtQLPhosphorus";
            this.txtQLPhosphorus.Size = new System.Drawing.Size(50, 20);
            this.txtQLPhosphorus.TabIndex = 7;
            // 
            // lblQLPhosphorus
            // 
            this.lblQLPhosphorus.AutoSize = true;
            this.lblQLPhosphorus.Location = new System.Drawing.Point(146, 58);
            this.lblQLPhosphorus.Name = "lblQLPhosphorus";
            this.lblQLPhosphorus.Size = new System.Drawing.Size(54, 13);
            this.lblQLPhosphorus.TabIndex = 7;
            this.lblQLPhosphorus.Text = "QL Value:";
            // 
            // atbFLPPhosphorus
            // 
            this.atbFLPPhosphorus.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLPPhosphorus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPPhosphorus.Location = new System.Drawing.Point(6, 19);
            this.atbFLPPhosphorus.Name = "atbFLPPhosphorus";
            this.atbFLPPhosphorus.ReadOnly = true;
            this.atbFLPPhosphorus.Size = new System.Drawing.Size(250, 20);
            this.atbFLPPhosphorus.TabIndex = 5;
            this.atbFLPPhosphorus.OnButtonClick += new System.EventHandler(this.atbFLPPhosphorus_OnButtonClick);
            // 
            // txtFacilityID
            // 
            this.txtFacilityID.Enabled = false;
            this.txtFacilityID.Location = new System.Drawing.Point(276, 48);
            this.txtFacilityID.Multiline = true;
            this.txtFacilityID.Name = "txtFacilityID";
            this.txtFacilityID.Size = new System.Drawing.Size(50, 20);
            this.txtFacilityID.TabIndex = 0;
            this.txtFacilityID.Visible = false;
            // 
            // txtFacility
            // 
            this.txtFacility.Enabled = false;
            this.txtFacility.Location = new System.Drawing.Point(20, 48);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(249, 20);
            this.txtFacility.TabIndex = 6;
            this.txtFacility.Visible = false;
            // 
            // frmParameterSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtFacilityID);
            this.Controls.Add(this.grpbxPhosphorus);
            this.Controls.Add(this.grpbxNitrogen);
            this.Controls.Add(this.atbFacility);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.txtFacility);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameterSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration1";
            this.grpbxNitrogen.ResumeLayout(false);
            this.grpbxNitrogen.PerformLayout();
            this.grpbxPhosphorus.ResumeLayout(false);
            this.grpbxPhosphorus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
