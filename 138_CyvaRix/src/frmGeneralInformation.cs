/*
 * Edits the GeneralInformation section of a report XML document. LoadData copies the child
 * elements of CyvaRix/Data/GeneralInformation into text boxes, four radio buttons and a checkbox.
 * UpdateData writes the control values back into the same elements, and Clear resets the controls.
 * Every input change runs OnUpdate, which sets IsDirty unless IsLoadingData is set, so a load does
 * not count as an edit. The dilution group box is enabled only while rbCompound3 is checked; a
 * CheckedChanged handler and the end of LoadData keep it in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Report dialog page whose controls map one-to-one onto the child elements of the
    /// GeneralInformation node, with the four radio buttons encoded as a single FluorideCompound
    /// number.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {

        #region " Constructors "
        
        /// <summary>
        /// InitializeComponent must run first because it creates the controls these handlers attach
        /// to.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();
            txtPWSName.TextChanged += new EventHandler(OnUpdate);
            txtPWSID.TextChanged += new EventHandler(OnUpdate);
            txtSTUName.TextChanged += new EventHandler(OnUpdate);
            txtSTUID.TextChanged += new EventHandler(OnUpdate);
            txtLabName.TextChanged += new EventHandler(OnUpdate);
            txtLabID.TextChanged += new EventHandler(OnUpdate);
            txtOperator.TextChanged += new EventHandler(OnUpdate);
            txtCertNumber.TextChanged += new EventHandler(OnUpdate);
            rbCompound0.CheckedChanged += new EventHandler(OnUpdate);
            rbCompound1.CheckedChanged += new EventHandler(OnUpdate);
            rbCompound2.CheckedChanged += new EventHandler(OnUpdate);
            rbCompound3.CheckedChanged += new EventHandler(OnUpdate);
            // rbCompound3 has two subscribers. OnUpdate was added first, so it runs before the
            // handler that toggles the dilution group box.
            rbCompound3.CheckedChanged += new EventHandler(rbCompound3_CheckedChanged);
            txtHydroPercent.TextChanged += new EventHandler(OnUpdate);
            chkbxHydroDilute.CheckedChanged += new EventHandler(OnUpdate);
            txtHydroLBSAcid.TextChanged += new EventHandler(OnUpdate);
            txtHydroLBSWater.TextChanged += new EventHandler(OnUpdate);
        }
        
        #endregion
        
        #region " Public Methods "
        
        /// <summary>
        /// If the GeneralInformation node is missing, the controls keep their current values and
        /// IsLoadingData is never set. The group box state is still resynced at the end. ItemID is
        /// not read.
        /// </summary>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            System.Xml.XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            int iCompound;
            if (oNode != null)
            {
                // Suppresses OnUpdate for the assignments below, which raise TextChanged and
                // CheckedChanged just as typing would.
                this.IsLoadingData = true;
                txtPWSName.Text = oNode.SelectNodeTextOrReportError("PWSName");
                txtPWSID.Text = oNode.SelectNodeTextOrReportError("PWSID");
                txtSTUName.Text = oNode.SelectNodeTextOrReportError("STUName");
                txtSTUID.Text = oNode.SelectNodeTextOrReportError("STUID");
                txtLabName.Text = oNode.SelectNodeTextOrReportError("LabName");
                txtLabID.Text = oNode.SelectNodeTextOrReportError("LabID");
                txtOperator.Text = oNode.SelectNodeTextOrReportError("Operator");
                txtCertNumber.Text = oNode.SelectNodeTextOrReportError("CertNumber");
                // A stored "2" checks only rbCompound2. Text that is not a number selects None. A
                // number outside 0 to 3, such as 5, sets all four buttons to false.
                if (int.TryParse(oNode.SelectNodeTextOrReportError("FluorideCompound"), out iCompound))
                {
                    rbCompound0.Checked = (iCompound == 0);
                    rbCompound1.Checked = (iCompound == 1);
                    rbCompound2.Checked = (iCompound == 2);
                    rbCompound3.Checked = (iCompound == 3);
                }
                else
                {
                    rbCompound0.Checked = true;
                    rbCompound1.Checked = false;
                    rbCompound2.Checked = false;
                    rbCompound3.Checked = false;
                }
                txtHydroPercent.Text = oNode.SelectNodeTextOrReportError("HydroPercent");
                // iCompound is reused here as a flag. Only the number 1 checks the box; any other
                // number or non-numeric text leaves it unchecked.
                if (int.TryParse(oNode.SelectNodeTextOrReportError("HydroDilute"), out iCompound))
                {
                    chkbxHydroDilute.Checked = (iCompound == 1);
                }
                else
                {
                    chkbxHydroDilute.Checked = false;
                }
                txtHydroLBSAcid.Text = oNode.SelectNodeTextOrReportError("HydroLBSAcid");
                txtHydroLBSWater.Text = oNode.SelectNodeTextOrReportError("HydroLBSWater");
                // Cleared only after every control is assigned, so that edits made from here on
                // mark the form dirty.
                this.IsLoadingData = false;
            }

            // CheckedChanged fires only when the value actually changes. This explicit check
            // covers a load that leaves rbCompound3 as it was and a load where the node was
            // missing.
            if (rbCompound3.Checked)
            {
                groupBoxHydro.Enabled = true;
            }
            else
            {
                groupBoxHydro.Enabled = false;
            }
        }

        /// <summary>
        /// Writes into the passed document in place and returns that same instance. A null
        /// ReportSource is returned as null. Child elements that are absent are skipped, not
        /// created.
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode oItemNode;
                // Uses the same path as LoadData, so a document that loads also saves to the same
                // elements.
                System.Xml.XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (oNode != null)
                {
                    oItemNode = oNode.SelectSingleNode("PWSName");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtPWSName.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("PWSID");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtPWSID.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("STUName");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtSTUName.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("STUID");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtSTUID.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("LabName");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtLabName.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("LabID");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtLabID.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("Operator");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtOperator.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("CertNumber");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtCertNumber.Text;
                    }
                    // The radio buttons are tested in the order 1, 2, 3, and anything else is
                    // written as "0". The None button and the case where no button is checked both
                    // store "0", which LoadData reads back as None.
                    oItemNode = oNode.SelectSingleNode("FluorideCompound");
                    if (oItemNode != null)
                    {
                        if (rbCompound1.Checked)
                        {
                            oItemNode.InnerText = "1";
                        }
                        else if (rbCompound2.Checked)
                        {
                            oItemNode.InnerText = "2";
                        }
                        else if (rbCompound3.Checked)
                        {
                            oItemNode.InnerText = "3";
                        }
                        else
                        {
                            oItemNode.InnerText = "0";
                        }
                    }
                    oItemNode = oNode.SelectSingleNode("HydroPercent");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtHydroPercent.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("HydroDilute");
                    if (oItemNode != null)
                    {
                        // Uses the same "1"/"0" encoding that LoadData decodes.
                        oItemNode.InnerText = chkbxHydroDilute.Checked ? "1" : "0";
                    }
                    oItemNode = oNode.SelectSingleNode("HydroLBSAcid");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtHydroLBSAcid.Text;
                    }
                    oItemNode = oNode.SelectSingleNode("HydroLBSWater");
                    if (oItemNode != null)
                    {
                        oItemNode.InnerText = txtHydroLBSWater.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Resets every control to its empty or default state, matching what LoadData does for
        /// unparsable numbers. IsLoadingData is not set here, so each control that actually changes
        /// runs OnUpdate as a user edit would. Unchecking rbCompound3 fires its handler, which
        /// disables the dilution group box.
        /// </summary>
        public override void Clear()
        {
            txtPWSName.Text = null;
            txtPWSID.Text = null;
            txtSTUName.Text = null;
            txtSTUID.Text = null;
            txtLabName.Text = null;
            txtLabID.Text = null;
            txtOperator.Text = null;
            txtCertNumber.Text = null;
            rbCompound0.Checked = true;
            rbCompound1.Checked = false;
            rbCompound2.Checked = false;
            rbCompound3.Checked = false;
            txtHydroPercent.Text = null;
            chkbxHydroDilute.Checked = false;
            txtHydroLBSAcid.Text = null;
            txtHydroLBSWater.Text = null;
        }
        
        #endregion
        
        #region " Private Methods "

        /// <summary>
        /// Does the same work as the end of LoadData: the dilution inputs are usable only while
        /// rbCompound3 is checked.
        /// </summary>
        private void rbCompound3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCompound3.Checked)
            {
                groupBoxHydro.Enabled = true;
            }
            else
            {
                groupBoxHydro.Enabled = false;
            }
        }
        
        /// <summary>
        /// Shared handler for every input control. It only ever sets IsDirty to true and never
        /// clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                this.IsDirty = true;
        }
        
        #endregion

        ///  Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from a finalizer, so managed components are
            // not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows FormdesignerGenerated"
		
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
		{
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.txtLabName = new System.Windows.Forms.TextBox();
            this.lblLabName = new System.Windows.Forms.Label();
            this.txtLabID = new System.Windows.Forms.TextBox();
            this.lblLabID = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.lblCertNumber = new System.Windows.Forms.Label();
            this.txtSTUName = new System.Windows.Forms.TextBox();
            this.lblSTUName = new System.Windows.Forms.Label();
            this.txtSTUID = new System.Windows.Forms.TextBox();
            this.lblSTUID = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.lblFluorideCompound = new System.Windows.Forms.Label();
            this.rbCompound0 = new System.Windows.Forms.RadioButton();
            this.rbCompound1 = new System.Windows.Forms.RadioButton();
            this.rbCompound2 = new System.Windows.Forms.RadioButton();
            this.rbCompound3 = new System.Windows.Forms.RadioButton();
            this.groupBoxHydro = new System.Windows.Forms.GroupBox();
            this.lblHydroPercent = new System.Windows.Forms.Label();
            this.txtHydroPercent = new System.Windows.Forms.TextBox();
            this.chkbxHydroDilute = new System.Windows.Forms.CheckBox();
            this.txtHydroLBSAcid = new System.Windows.Forms.TextBox();
            this.lblHydroLBSAcid = new System.Windows.Forms.Label();
            this.txtHydroLBSWater = new System.Windows.Forms.TextBox();
            this.lblHydroLBSWater = new System.Windows.Forms.Label();
            this.groupBoxHydro.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // txtLabName
            // 
            this.txtLabName.Location = new System.Drawing.Point(20, 214);
            this.txtLabName.Name = "txtLabName";
            this.txtLabName.Size = new System.Drawing.Size(318, 20);
            this.txtLabName.TabIndex = 5;
            // 
            // lblLabName
            // 
            this.lblLabName.AutoSize = true;
            this.lblLabName.Location = new System.Drawing.Point(12, 198);
            this.lblLabName.Name = "lblLabName";
            this.lblLabName.Size = new System.Drawing.Size(59, 13);
            this.lblLabName.TabIndex = 5;
            this.lblLabName.Text = "Lab Name:";
            // 
            // txtLabID
            // 
            this.txtLabID.Location = new System.Drawing.Point(20, 253);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.Size = new System.Drawing.Size(166, 20);
            this.txtLabID.TabIndex = 6;
            // 
            // lblLabID
            // 
            this.lblLabID.AutoSize = true;
            this.lblLabID.Location = new System.Drawing.Point(12, 237);
            this.lblLabID.Name = "lblLabID";
            this.lblLabID.Size = new System.Drawing.Size(42, 13);
            this.lblLabID.TabIndex = 6;
            this.lblLabID.Text = "Lab ID:";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(20, 292);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(318, 20);
            this.txtOperator.TabIndex = 7;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 276);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(78, 13);
            this.lblOperator.TabIndex = 7;
            this.lblOperator.Text = "Plant Operator:";
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(20, 331);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(166, 20);
            this.txtCertNumber.TabIndex = 8;
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(12, 315);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(75, 13);
            this.lblCertNumber.TabIndex = 8;
            this.lblCertNumber.Text = "Certification #:";
            // 
            // txtSTUName
            // 
            this.txtSTUName.Location = new System.Drawing.Point(20, 136);
            this.txtSTUName.Name = "txtSTUName";
            this.txtSTUName.Size = new System.Drawing.Size(318, 20);
            this.txtSTUName.TabIndex = 3;
            // 
            // lblSTUName
            // 
            this.lblSTUName.AutoSize = true;
            this.lblSTUName.Location = new System.Drawing.Point(12, 120);
            this.lblSTUName.Name = "lblSTUName";
            this.lblSTUName.Size = new System.Drawing.Size(63, 13);
            this.lblSTUName.TabIndex = 3;
            this.lblSTUName.Text = "STU Name:";
            // 
            // txtSTUID
            // 
            this.txtSTUID.Location = new System.Drawing.Point(20, 175);
            this.txtSTUID.Name = "txtSTUID";
            this.txtSTUID.Size = new System.Drawing.Size(166, 20);
            this.txtSTUID.TabIndex = 4;
            // 
            // lblSTUID
            // 
            this.lblSTUID.AutoSize = true;
            this.lblSTUID.Location = new System.Drawing.Point(12, 159);
            this.lblSTUID.Name = "lblSTUID";
            this.lblSTUID.Size = new System.Drawing.Size(42, 13);
            this.lblSTUID.TabIndex = 4;
            this.lblSTUID.Text = "STU #:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(20, 58);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(318, 20);
            this.txtPWSName.TabIndex = 1;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(12, 42);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 1;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(20, 97);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(166, 20);
            this.txtPWSID.TabIndex = 2;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(12, 81);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(56, 13);
            this.lblPWSID.TabIndex = 2;
            this.lblPWSID.Text = "PWSID #:";
            // 
            // lblFluorideCompound
            // 
            this.lblFluorideCompound.AutoSize = true;
            this.lblFluorideCompound.Location = new System.Drawing.Point(12, 364);
            this.lblFluorideCompound.Name = "lblFluorideCompound";
            this.lblFluorideCompound.Size = new System.Drawing.Size(139, 13);
            this.lblFluorideCompound.TabIndex = 9;
            this.lblFluorideCompound.Text = "Fluoride Compound Applied:";
            // 
            // rbCompound0
            // 
            this.rbCompound0.AutoSize = true;
            this.rbCompound0.Checked = true;
            this.rbCompound0.Location = new System.Drawing.Point(20, 380);
            this.rbCompound0.Name = "rbCompound0";
            this.rbCompound0.Size = new System.Drawing.Size(51, 17);
            this.rbCompound0.TabIndex = 9;
            this.rbCompound0.TabStop = true;
            this.rbCompound0.Text = "None";
            this.rbCompound0.UseVisualStyleBackColor = true;
            // 
            // rbCompound1
            // 
            this.rbCompound1.AutoSize = true;
            this.rbCompound1.Location = new System.Drawing.Point(20, 403);
            this.rbCompound1.Name = "rbCompound1";
            this.rbCompound1.Size = new System.Drawing.Size(100, 17);
            this.rbCompound1.TabIndex = 10;
            this.rbCompound1.Text = "Sodium Fluoride";
            this.rbCompound1.UseVisualStyleBackColor = true;
            // 
            // rbCompound2
            // 
            this.rbCompound2.AutoSize = true;
            this.rbCompound2.Location = new System.Drawing.Point(20, 426);
            this.rbCompound2.Name = "rbCompound2";
            this.rbCompound2.Size = new System.Drawing.Size(122, 17);
            this.rbCompound2.TabIndex = 11;
            this.rbCompound2.Text = "Sodium Silicofluoride";
            this.rbCompound2.UseVisualStyleBackColor = true;
            // 
            // rbCompound3
            // 
            this.rbCompound3.AutoSize = true;
            this.rbCompound3.Location = new System.Drawing.Point(20, 449);
            this.rbCompound3.Name = "rbCompound3";
            this.rbCompound3.Size = new System.Drawing.Size(119, 17);
            this.rbCompound3.TabIndex = 12;
            this.rbCompound3.Text = "Hydrofluosilicic Acid";
            this.rbCompound3.UseVisualStyleBackColor = true;
            // 
            // groupBoxHydro
            // 
            this.groupBoxHydro.Controls.Add(this.txtHydroLBSWater);
            this.groupBoxHydro.Controls.Add(this.lblHydroLBSWater);
            this.groupBoxHydro.Controls.Add(this.txtHydroLBSAcid);
            this.groupBoxHydro.Controls.Add(this.lblHydroLBSAcid);
            this.groupBoxHydro.Controls.Add(this.chkbxHydroDilute);
            this.groupBoxHydro.Controls.Add(this.txtHydroPercent);
            this.groupBoxHydro.Controls.Add(this.lblHydroPercent);
            this.groupBoxHydro.Enabled = false;
            this.groupBoxHydro.Location = new System.Drawing.Point(199, 364);
            this.groupBoxHydro.Name = "groupBoxHydro";
            this.groupBoxHydro.Size = new System.Drawing.Size(161, 122);
            this.groupBoxHydro.TabIndex = 13;
            this.groupBoxHydro.TabStop = false;
            this.groupBoxHydro.Text = "Hydrofluosilicic Acid Dilution";
            // 
            // lblHydroPercent
            // 
            this.lblHydroPercent.AutoSize = true;
            this.lblHydroPercent.Location = new System.Drawing.Point(6, 22);
            this.lblHydroPercent.Name = "lblHydroPercent";
            this.lblHydroPercent.Size = new System.Drawing.Size(47, 13);
            this.lblHydroPercent.TabIndex = 1;
            this.lblHydroPercent.Text = "Percent:";
            // 
            // txtHydroPercent
            // 
            this.txtHydroPercent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtHydroPercent.Location = new System.Drawing.Point(75, 19);
            this.txtHydroPercent.Name = "txtHydroPercent";
            this.txtHydroPercent.Size = new System.Drawing.Size(75, 20);
            this.txtHydroPercent.TabIndex = 1;
            // 
            // chkbxHydroDilute
            // 
            this.chkbxHydroDilute.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkbxHydroDilute.Location = new System.Drawing.Point(6, 41);
            this.chkbxHydroDilute.Name = "chkbxHydroDilute";
            this.chkbxHydroDilute.Size = new System.Drawing.Size(87, 24);
            this.chkbxHydroDilute.TabIndex = 2;
            this.chkbxHydroDilute.Text = "Diluted:";
            this.chkbxHydroDilute.UseVisualStyleBackColor = true;
            // 
            // txtHydroLBSAcid
            // 
            this.txtHydroLBSAcid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtHydroLBSAcid.Location = new System.Drawing.Point(75, 67);
            this.txtHydroLBSAcid.Name = "txtHydroLBSAcid";
            this.txtHydroLBSAcid.Size = new System.Drawing.Size(75, 20);
            this.txtHydroLBSAcid.TabIndex = 3;
            // 
            // lblHydroLBSAcid
            // 
            this.lblHydroLBSAcid.AutoSize = true;
            this.lblHydroLBSAcid.Location = new System.Drawing.Point(6, 70);
            this.lblHydroLBSAcid.Name = "lblHydroLBSAcid";
            this.lblHydroLBSAcid.Size = new System.Drawing.Size(54, 13);
            this.lblHydroLBSAcid.TabIndex = 3;
            this.lblHydroLBSAcid.Text = "LBS Acid:";
            // 
            // txtHydroLBSWater
            // 
            this.txtHydroLBSWater.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtHydroLBSWater.Location = new System.Drawing.Point(75, 93);
            this.txtHydroLBSWater.Name = "txtHydroLBSWater";
            this.txtHydroLBSWater.Size = new System.Drawing.Size(75, 20);
            this.txtHydroLBSWater.TabIndex = 4;
            // 
            // lblHydroLBSWater
            // 
            this.lblHydroLBSWater.AutoSize = true;
            this.lblHydroLBSWater.Location = new System.Drawing.Point(6, 96);
            this.lblHydroLBSWater.Name = "lblHydroLBSWater";
            this.lblHydroLBSWater.Size = new System.Drawing.Size(62, 13);
            this.lblHydroLBSWater.TabIndex = 4;
            this.lblHydroLBSWater.Text = "LBS Water:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxHydro);
            this.Controls.Add(this.rbCompound3);
            this.Controls.Add(this.rbCompound2);
            this.Controls.Add(this.rbCompound1);
            this.Controls.Add(this.rbCompound0);
            this.Controls.Add(this.lblFluorideCompound);
            this.Controls.Add(this.txtLabName);
            this.Controls.Add(this.lblLabName);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(this.lblLabID);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.txtSTUName);
            this.Controls.Add(this.lblSTUName);
            this.Controls.Add(this.txtSTUID);
            this.Controls.Add(this.lblSTUID);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBoxHydro.ResumeLayout(false);
            this.groupBoxHydro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
				
        /// <summary>
        /// Container for designer components, checked in Dispose. It is never assigned in the code
        /// shown, so it stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.TextBox txtLabName;
        private System.Windows.Forms.Label lblLabName;
        private System.Windows.Forms.TextBox txtLabID;
        private System.Windows.Forms.Label lblLabID;
        private System.Windows.Forms.TextBox txtOperator;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtCertNumber;
        private System.Windows.Forms.Label lblCertNumber;
        private System.Windows.Forms.TextBox txtSTUName;
        private System.Windows.Forms.Label lblSTUName;
        private System.Windows.Forms.TextBox txtSTUID;
        private System.Windows.Forms.Label lblSTUID;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.Label lblFluorideCompound;
        /// <summary>
        /// The digit suffix of each rbCompound button is the value stored in the FluorideCompound
        /// element.
        /// </summary>
        private System.Windows.Forms.RadioButton rbCompound0;
        private System.Windows.Forms.RadioButton rbCompound1;
        private System.Windows.Forms.RadioButton rbCompound2;
        private System.Windows.Forms.RadioButton rbCompound3;
        /// <summary>
        /// Holds the percent, dilute, acid and water inputs. The designer sets Enabled to false, so
        /// the box starts disabled until rbCompound3 is checked.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxHydro;
        /// <summary>
        /// Stored in the HydroDilute element as "1" when checked and "0" when not.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxHydroDilute;
        private System.Windows.Forms.TextBox txtHydroPercent;
        private System.Windows.Forms.Label lblHydroPercent;
        private System.Windows.Forms.TextBox txtHydroLBSWater;
        private System.Windows.Forms.Label lblHydroLBSWater;
        private System.Windows.Forms.TextBox txtHydroLBSAcid;
        private System.Windows.Forms.Label lblHydroLBSAcid;
    }
}
