/*
 * Edits the Section10 row of a report XML document in a borderless WinForms dialog. LoadData
 * copies node text into the controls, and UpdateData writes the header, the
 * facility/location/parameter triple and four flags back as "1" or "0". Clear resets everything.
 * Every editable control routes its change events to OnUpdate, which sets IsDirty unless
 * IsLoadingData is true, so LoadData raises that flag around its control writes. The loading
 * units, increase method and multiplier come from GeneralProperties and are only displayed, never
 * written back.
 */
using ZendeLia;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmRow10 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblRowText;
        private Label lblName;
        private TextBox txtName;
        private Label lblFacLocPar;
        private RadioButton rbAdds;
        private RadioButton rbSubtracts;
        private CheckBox chkbxCalcLoading;
        private TextBox txtCalcLoading;
        private Label lblLoading;
        private CheckBox chkbxCalcIncrease;
        private CheckBox chkbxCalcMultiplier;
        private TextBox txtCalcIncrease;
        private TextBox txtCalcMultiplier;
        private Label lblIncrease;
        private Label lblMultiplier;
        /// <summary>
        /// Current selection that UpdateData writes to FacName, LocName and ParName. The text box
        /// only shows its ToString() form, so editing that text alone changes nothing in the
        /// document.
        /// </summary>
        private FLP _flp = new FLP();
        private ZendeLiaTextBox atbFacLocPar;

        public frmRow10()
        {
            InitializeComponent();
            // These subscriptions come after InitializeComponent, so the designer's initial values
            // never reach OnUpdate.
            atbFacLocPar.TextChanged += new EventHandler(OnUpdate);
            txtName.TextChanged += new EventHandler(OnUpdate);
            rbAdds.CheckedChanged += new EventHandler(OnUpdate);
            rbSubtracts.CheckedChanged += new EventHandler(OnUpdate);
            chkbxCalcLoading.CheckedChanged += new EventHandler(OnUpdate);
            chkbxCalcIncrease.CheckedChanged += new EventHandler(OnUpdate);
            chkbxCalcMultiplier.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses OnUpdate while the controls below are filled, so loading does not set
                // IsDirty.
                IsLoadingData = true;
                XmlNode nodeParent = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section10");
                if (nodeParent != null)
                {
                    _flp = new FLP(nodeParent.SelectNodeTextOrReportError("FacName"), nodeParent.SelectNodeTextOrReportError("LocName"), nodeParent.SelectNodeTextOrReportError("ParName"));
                    atbFacLocPar.Text = _flp.ToString();
                    txtName.Text = nodeParent.SelectNodeTextOrReportError("Header");
                    string adds = nodeParent.SelectNodeTextOrReportError("Adds");
                    // TryParse writes 0 whenever the text does not parse, so only text that parses
                    // to 1 selects Adds. For example, "" or "yes" gives 0 and selects Subtracts.
                    int anInt = 1;
                    Int32.TryParse(adds, out anInt);
                    rbAdds.Checked = anInt == 1;
                    rbSubtracts.Checked = !(anInt == 1);
                    // anInt is reused, and each TryParse overwrites it, so each flag depends only
                    // on its own node.
                    Int32.TryParse(nodeParent.SelectNodeTextOrReportError("CalcLoading"), out anInt);
                    chkbxCalcLoading.Checked = anInt == 1;
                    Int32.TryParse(nodeParent.SelectNodeTextOrReportError("CalcIncrease"), out anInt);
                    chkbxCalcIncrease.Checked = anInt == 1;
                    Int32.TryParse(nodeParent.SelectNodeTextOrReportError("CalcMultiplier"), out anInt);
                    chkbxCalcMultiplier.Checked = anInt == 1;
                    // GeneralProperties is read only when Section10 exists.
                    nodeParent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    if (nodeParent != null)
                    {
                        // Any code other than "0" or "1", including missing text, displays
                        // "lbs/day".
                        switch (nodeParent.SelectNodeTextOrReportError("LoadingUnits"))
                        {
                            case "0":
                                txtCalcLoading.Text = "kg/day";
                                break;

                            case "1":
                                txtCalcLoading.Text = "g/day";
                                break;

                            default:
                                txtCalcLoading.Text = "lbs/day";
                                break;
                        }
                        // Any value other than "1" or "2", such as "0", displays "First and last
                        // value".
                        switch (nodeParent.SelectNodeTextOrReportError("CalcIncreasesUsing"))
                        {
                            case "1":
                                txtCalcIncrease.Text = "First and last week";
                                break;

                            case "2":
                                txtCalcIncrease.Text = "Month averages";
                                break;

                            default:
                                txtCalcIncrease.Text = "First and last value";
                                break;
                        }
                        // The multiplier is shown as raw text, without parsing.
                        txtCalcMultiplier.Text = nodeParent.SelectNodeTextOrReportError("Multiplier");
                    }
                }

                // Reached only for a non-null document, whether or not Section10 was found.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are updated; missing ones are skipped, not created.
        /// The same document instance that was passed in is changed and returned. Adds becomes "1"
        /// only when rbAdds is checked, so after Clear, with neither radio checked, it is written
        /// as "0".
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeParent = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section10");
                if (nodeParent != null)
                {
                    XmlNode node = nodeParent.SelectSingleNode("Header");
                    if (node != null)
                    {
                        node.InnerText = txtName.Text;
                    }
                    node = nodeParent.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = _flp.FacName;
                    }
                    node = nodeParent.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = _flp.LocName;
                    }
                    node = nodeParent.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = _flp.ParName;
                    }
                    node = nodeParent.SelectSingleNode("Adds");
                    if (node != null)
                    {
                        node.InnerText = (rbAdds.Checked) ? "1" : "0";
                    }
                    node = nodeParent.SelectSingleNode("CalcLoading");
                    if (node != null)
                    {
                        node.InnerText = (chkbxCalcLoading.Checked) ? "1" : "0";
                    }
                    node = nodeParent.SelectSingleNode("CalcIncrease");
                    if (node != null)
                    {
                        node.InnerText = (chkbxCalcIncrease.Checked) ? "1" : "0";
                    }
                    node = nodeParent.SelectSingleNode("CalcMultiplier");
                    if (node != null)
                    {
                        node.InnerText = (chkbxCalcMultiplier.Checked) ? "1" : "0";
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so these resets pass through OnUpdate and can set
        /// IsDirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbFacLocPar.Text = null;
            txtName.Text = null;
            // Neither radio button remains selected until the next LoadData.
            rbAdds.Checked = false;
            rbSubtracts.Checked = false;
            chkbxCalcLoading.Checked = false;
            chkbxCalcIncrease.Checked = false;
            chkbxCalcMultiplier.Checked = false;
            txtCalcLoading.Text = null;
            txtCalcIncrease.Text = null;
            txtCalcMultiplier.Text = null;
        }

        /// <summary>
        /// The picker receives the current selection. A null result leaves both _flp and the text
        /// unchanged. Updating the text raises TextChanged, which marks the form dirty.
        /// </summary>
        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbFacLocPar.Text = _flp.ToString();
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made during LoadData are ignored here, so IsDirty reflects user edits only.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, and only when it was created.
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. atbFacLocPar is read-only in Modal mode, so its value changes only
        /// through its button handler. The three calculation text boxes are also read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRowText = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFacLocPar = new System.Windows.Forms.Label();
            this.rbAdds = new System.Windows.Forms.RadioButton();
            this.rbSubtracts = new System.Windows.Forms.RadioButton();
            this.chkbxCalcLoading = new System.Windows.Forms.CheckBox();
            this.txtCalcLoading = new System.Windows.Forms.TextBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.chkbxCalcIncrease = new System.Windows.Forms.CheckBox();
            this.chkbxCalcMultiplier = new System.Windows.Forms.CheckBox();
            this.txtCalcIncrease = new System.Windows.Forms.TextBox();
            this.txtCalcMultiplier = new System.Windows.Forms.TextBox();
            this.lblIncrease = new System.Windows.Forms.Label();
            this.lblMultiplier = new System.Windows.Forms.Label();
            this.atbFacLocPar = new ZendeLia.ZendeLiaTextBox();
            this.SuspendLayout();
            // 
            // lblRowText
            // 
            this.lblRowText.AutoSize = true;
            this.lblRowText.Location = new System.Drawing.Point(12, 9);
            this.lblRowText.Name = "lblRowText";
            this.lblRowText.Size = new System.Drawing.Size(99, 13);
            this.lblRowText.TabIndex = 0;
            this.lblRowText.Text = "Distribution Row 10";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(27, 66);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 2;
            // 
            // lblFacLocPar
            // 
            this.lblFacLocPar.AutoSize = true;
            this.lblFacLocPar.Location = new System.Drawing.Point(12, 99);
            this.lblFacLocPar.Name = "lblFacLocPar";
            this.lblFacLocPar.Size = new System.Drawing.Size(137, 13);
            this.lblFacLocPar.TabIndex = 3;
            this.lblFacLocPar.Text = "Facility:Location:Parameter:";
            // 
            // rbAdds
            // 
            this.rbAdds.AutoSize = true;
            this.rbAdds.Location = new System.Drawing.Point(27, 155);
            this.rbAdds.Name = "rbAdds";
            this.rbAdds.Size = new System.Drawing.Size(70, 17);
            this.rbAdds.TabIndex = 5;
            this.rbAdds.TabStop = true;
            this.rbAdds.Text = "Adds ( + )";
            this.rbAdds.UseVisualStyleBackColor = true;
            // 
            // rbSubtracts
            // 
            this.rbSubtracts.AutoSize = true;
            this.rbSubtracts.Location = new System.Drawing.Point(27, 173);
            this.rbSubtracts.Name = "rbSubtracts";
            this.rbSubtracts.Size = new System.Drawing.Size(88, 17);
            this.rbSubtracts.TabIndex = 6;
            this.rbSubtracts.TabStop = true;
            this.rbSubtracts.Text = "Subtracts ( - )";
            this.rbSubtracts.UseVisualStyleBackColor = true;
            // 
            // chkbxCalcLoading
            // 
            this.chkbxCalcLoading.AutoSize = true;
            this.chkbxCalcLoading.Location = new System.Drawing.Point(27, 204);
            this.chkbxCalcLoading.Name = "chkbxCalcLoading";
            this.chkbxCalcLoading.Size = new System.Drawing.Size(114, 17);
            this.chkbxCalcLoading.TabIndex = 7;
            this.chkbxCalcLoading.Text = "Calculate Loading:";
            this.chkbxCalcLoading.UseVisualStyleBackColor = true;
            // 
            // txtCalcLoading
            // 
            this.txtCalcLoading.Location = new System.Drawing.Point(180, 202);
            this.txtCalcLoading.Name = "txtCalcLoading";
            this.txtCalcLoading.ReadOnly = true;
            this.txtCalcLoading.Size = new System.Drawing.Size(120, 20);
            this.txtCalcLoading.TabIndex = 8;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(306, 205);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(25, 13);
            this.lblLoading.TabIndex = 9;
            this.lblLoading.Text = "( L )";
            // 
            // chkbxCalcIncrease
            // 
            this.chkbxCalcIncrease.AutoSize = true;
            this.chkbxCalcIncrease.Location = new System.Drawing.Point(27, 224);
            this.chkbxCalcIncrease.Name = "chkbxCalcIncrease";
            this.chkbxCalcIncrease.Size = new System.Drawing.Size(147, 17);
            this.chkbxCalcIncrease.TabIndex = 10;
            this.chkbxCalcIncrease.Text = "Calculate Increase Using:";
            this.chkbxCalcIncrease.UseVisualStyleBackColor = true;
            // 
            // chkbxCalcMultiplier
            // 
            this.chkbxCalcMultiplier.AutoSize = true;
            this.chkbxCalcMultiplier.Location = new System.Drawing.Point(27, 244);
            this.chkbxCalcMultiplier.Name = "chkbxCalcMultiplier";
            this.chkbxCalcMultiplier.Size = new System.Drawing.Size(147, 17);
            this.chkbxCalcMultiplier.TabIndex = 11;
            this.chkbxCalcMultiplier.Text = "Calculate Using Multiplier:";
            this.chkbxCalcMultiplier.UseVisualStyleBackColor = true;
            // 
            // txtCalcIncrease
            // 
            this.txtCalcIncrease.Location = new System.Drawing.Point(180, 224);
            this.txtCalcIncrease.Name = "txtCalcIncrease";
            this.txtCalcIncrease.ReadOnly = true;
            this.txtCalcIncrease.Size = new System.Drawing.Size(120, 20);
            this.txtCalcIncrease.TabIndex = 12;
            // 
            // txtCalcMultiplier
            // 
            this.txtCalcMultiplier.Location = new System.Drawing.Point(180, 246);
            this.txtCalcMultiplier.Name = "txtCalcMultiplier";
            this.txtCalcMultiplier.ReadOnly = true;
            this.txtCalcMultiplier.Size = new System.Drawing.Size(120, 20);
            this.txtCalcMultiplier.TabIndex = 13;
            // 
            // lblIncrease
            // 
            this.lblIncrease.AutoSize = true;
            this.lblIncrease.Location = new System.Drawing.Point(306, 225);
            this.lblIncrease.Name = "lblIncrease";
            this.lblIncrease.Size = new System.Drawing.Size(22, 13);
            this.lblIncrease.TabIndex = 14;
            this.lblIncrease.Text = "( I )";
            // 
            // lblMultiplier
            // 
            this.lblMultiplier.AutoSize = true;
            this.lblMultiplier.Location = new System.Drawing.Point(306, 245);
            this.lblMultiplier.Name = "lblMultiplier";
            this.lblMultiplier.Size = new System.Drawing.Size(28, 13);
            this.lblMultiplier.TabIndex = 15;
            this.lblMultiplier.Text = "( M )";
            // 
            // atbFacLocPar
            // 
            this.atbFacLocPar.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbFacLocPar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFacLocPar.Location = new System.Drawing.Point(27, 115);
            this.atbFacLocPar.Name = "atbFacLocPar";
            this.atbFacLocPar.ReadOnly = true;
            this.atbFacLocPar.Size = new System.Drawing.Size(333, 20);
            this.atbFacLocPar.TabIndex = 16;
            this.atbFacLocPar.OnButtonClick += new System.EventHandler(this.atbFacLocPar_OnButtonClick);
            // 
            // frmRow10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbFacLocPar);
            this.Controls.Add(this.lblMultiplier);
            this.Controls.Add(this.lblIncrease);
            this.Controls.Add(this.txtCalcMultiplier);
            this.Controls.Add(this.txtCalcIncrease);
            this.Controls.Add(this.chkbxCalcMultiplier);
            this.Controls.Add(this.chkbxCalcIncrease);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.txtCalcLoading);
            this.Controls.Add(this.chkbxCalcLoading);
            this.Controls.Add(this.rbSubtracts);
            this.Controls.Add(this.rbAdds);
            this.Controls.Add(this.lblFacLocPar);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblRowText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRow10";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
