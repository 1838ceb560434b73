/*
 * Edits one report row whose values live in an XML document under CyvaRix/Data/Sections/Section8,
 * shown as a borderless form. LoadData copies the section's header, 0/1 flags and
 * facility/location/parameter names into the controls and _flp, and fills three read-only boxes
 * from GeneralProperties. UpdateData writes the header, the _flp names and the flags back into the
 * same nodes. IsLoadingData brackets loading, so the change handlers wired in the constructor set
 * IsDirty only for edits made outside LoadData.
 */
#region

#endregion

namespace CyvaRix {
    using global::ZendeLia;
    using System;
    using System.Windows.Forms;
    using System.Xml;

    public class frmRow8 : baseReportDialog {
        /// <summary>
        /// Holds the chosen facility, location and parameter; UpdateData writes these three names,
        /// not the text shown in atbFacLocPar.
        /// </summary>
        private FLP _flp = new FLP();
        private CheckBox chkbxCalcIncrease;
        private CheckBox chkbxCalcLoading;
        private CheckBox chkbxCalcMultiplier;
        private System.ComponentModel.IContainer components = null;
        private Label lblFacLocPar;
        private Label lblIncrease;
        private Label lblLoading;
        private Label lblMultiplier;
        private Label lblName;
        private Label lblRowText;
        private RadioButton rbAdds;
        private RadioButton rbSubtracts;
        private TextBox txtCalcIncrease;
        private TextBox txtCalcLoading;
        private TextBox txtCalcMultiplier;
        private TextBox txtName;
        private ZendeLiaTextBox atbFacLocPar;

        /// <summary>
        /// Handlers can only be attached after InitializeComponent has created the controls; the
        /// three read-only calc boxes are not wired because UpdateData never saves them.
        /// </summary>
        public frmRow8() {
            InitializeComponent();
            atbFacLocPar.TextChanged += OnUpdate;
            txtName.TextChanged += OnUpdate;
            rbAdds.CheckedChanged += OnUpdate;
            rbSubtracts.CheckedChanged += OnUpdate;
            chkbxCalcLoading.CheckedChanged += OnUpdate;
            chkbxCalcIncrease.CheckedChanged += OnUpdate;
            chkbxCalcMultiplier.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                // Set first so the control assignments below, which raise TextChanged and
                // CheckedChanged, do not mark the form dirty through OnUpdate.
                IsLoadingData = true;

                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section8");

                if (xmlNode != null) {
                    _flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"),
                                   xmlNode.SelectNodeTextOrReportError("LocName"),
                                   xmlNode.SelectNodeTextOrReportError("ParName"));

                    atbFacLocPar.Text = _flp.ToString();
                    txtName.Text = xmlNode.SelectNodeTextOrReportError("Header");
                    var adds = xmlNode.SelectNodeTextOrReportError("Adds");

                    // int.TryParse sets tempInt to 0 when parsing fails, so the 1 is overwritten:
                    // "1" selects Adds, while "", "abc" or "2" all give Subtracts.
                    int tempInt = 1;

                    int.TryParse(adds, out tempInt);
                    rbAdds.Checked = (tempInt == 1);
                    rbSubtracts.Checked = !(tempInt == 1);

                    // tempInt is reused, and each TryParse overwrites it, so a box is checked only
                    // when its own node parses to exactly 1.
                    int.TryParse(xmlNode.SelectNodeTextOrReportError("CalcLoading"), out tempInt);
                    chkbxCalcLoading.Checked = (tempInt == 1);

                    int.TryParse(xmlNode.SelectNodeTextOrReportError("CalcIncrease"), out tempInt);
                    chkbxCalcIncrease.Checked = (tempInt == 1);

                    int.TryParse(xmlNode.SelectNodeTextOrReportError("CalcMultiplier"), out tempInt);
                    chkbxCalcMultiplier.Checked = (tempInt == 1);

                    // GeneralProperties is read only when Section8 exists; its values are shown
                    // but never written back.
                    xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                    if (xmlNode != null) {
                        // "0" gives kg/day and "1" gives g/day; any other text, including an empty
                        // value, falls to lbs/day.
                        switch (xmlNode.SelectNodeTextOrReportError("LoadingUnits")) {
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

                        // "1" and "2" pick the week and month modes; anything else shows the
                        // first-and-last-value mode.
                        switch (xmlNode.SelectNodeTextOrReportError("CalcIncreasesUsing")) {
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

                        txtCalcMultiplier.Text = xmlNode.SelectNodeTextOrReportError("Multiplier");
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes already present are overwritten, and none are created. The document is
        /// changed in place and returned as the same instance.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section8");

                if (xmlNode != null) {
                    XmlNode tempNode = xmlNode.SelectSingleNode("Header");

                    if (tempNode != null) {
                        tempNode.InnerText = txtName.Text;
                    }

                    tempNode = xmlNode.SelectSingleNode("FacName");

                    if (tempNode != null) {
                        tempNode.InnerText = _flp.FacName;
                    }

                    tempNode = xmlNode.SelectSingleNode("LocName");

                    if (tempNode != null) {
                        tempNode.InnerText = _flp.LocName;
                    }

                    tempNode = xmlNode.SelectSingleNode("ParName");

                    if (tempNode != null) {
                        tempNode.InnerText = _flp.ParName;
                    }

                    tempNode = xmlNode.SelectSingleNode("Adds");

                    if (tempNode != null) {
                        // Written as "1" or "0", the only forms LoadData reads back as checked or
                        // as Adds.
                        tempNode.InnerText = rbAdds.Checked ? "1" : "0";
                    }

                    tempNode = xmlNode.SelectSingleNode("CalcLoading");

                    if (tempNode != null) {
                        tempNode.InnerText = chkbxCalcLoading.Checked ? "1" : "0";
                    }

                    tempNode = xmlNode.SelectSingleNode("CalcIncrease");

                    if (tempNode != null) {
                        tempNode.InnerText = chkbxCalcIncrease.Checked ? "1" : "0";
                    }

                    tempNode = xmlNode.SelectSingleNode("CalcMultiplier");

                    if (tempNode != null) {
                        tempNode.InnerText = chkbxCalcMultiplier.Checked ? "1" : "0";
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Both radio buttons end up unchecked, so a later UpdateData writes Adds as "0". These
        /// assignments run without IsLoadingData set, so they can raise IsDirty through OnUpdate.
        /// </summary>
        public override void Clear() {
            _flp = new FLP();
            atbFacLocPar.Text = null;
            txtName.Text = null;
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
        /// A null result from GetFLP leaves _flp and the text unchanged. Otherwise both are
        /// replaced, and the TextChanged that follows marks the form dirty.
        /// </summary>
        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e) {
            FLP flp = GetFLP(_flp);
            if (flp != null) {
                _flp = flp;
                atbFacLocPar.Text = _flp.ToString();
            }
        }
        /// <summary>
        /// Shared by every wired control, so any edit made outside LoadData sets IsDirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e) {
            if (!IsLoadingData) {
                IsDirty = true;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// atbFacLocPar is read-only, so its value changes only through its button handler; the
        /// three calc text boxes are read-only displays.
        /// </summary>
        private void InitializeComponent() {
            lblRowText = new Label();
            lblName = new Label();
            txtName = new TextBox();
            lblFacLocPar = new Label();
            rbAdds = new RadioButton();
            rbSubtracts = new RadioButton();
            chkbxCalcLoading = new CheckBox();
            txtCalcLoading = new TextBox();
            lblLoading = new Label();
            chkbxCalcIncrease = new CheckBox();
            chkbxCalcMultiplier = new CheckBox();
            txtCalcIncrease = new TextBox();
            txtCalcMultiplier = new TextBox();
            lblIncrease = new Label();
            lblMultiplier = new Label();
            atbFacLocPar = new ZendeLiaTextBox();
            SuspendLayout();

            // lblRowText

            lblRowText.AutoSize = true;
            lblRowText.Location = new System.Drawing.Point(12, 9);
            lblRowText.Name = "lblRowText";
            lblRowText.Size = new System.Drawing.Size(93, 13);
            lblRowText.TabIndex = 0;
            lblRowText.Text = "Distribution Row 8";

            // lblName

            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(12, 50);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(38, 13);
            lblName.TabIndex = 1;
            lblName.Text = "Name:";

            // txtName

            txtName.Location = new System.Drawing.Point(27, 66);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(200, 20);
            txtName.TabIndex = 2;

            // lblFacLocPar

            lblFacLocPar.AutoSize = true;
            lblFacLocPar.Location = new System.Drawing.Point(12, 99);
            lblFacLocPar.Name = "lblFacLocPar";
            lblFacLocPar.Size = new System.Drawing.Size(137, 13);
            lblFacLocPar.TabIndex = 3;
            lblFacLocPar.Text = "Facility:Location:Parameter:";

            // rbAdds

            rbAdds.AutoSize = true;
            rbAdds.Location = new System.Drawing.Point(27, 155);
            rbAdds.Name = "rbAdds";
            rbAdds.Size = new System.Drawing.Size(70, 17);
            rbAdds.TabIndex = 5;
            rbAdds.TabStop = true;
            rbAdds.Text = "Adds ( + )";
            rbAdds.UseVisualStyleBackColor = true;

            // rbSubtracts

            rbSubtracts.AutoSize = true;
            rbSubtracts.Location = new System.Drawing.Point(27, 173);
            rbSubtracts.Name = "rbSubtracts";
            rbSubtracts.Size = new System.Drawing.Size(88, 17);
            rbSubtracts.TabIndex = 6;
            rbSubtracts.TabStop = true;
            rbSubtracts.Text = "Subtracts ( - )";
            rbSubtracts.UseVisualStyleBackColor = true;

            // chkbxCalcLoading

            chkbxCalcLoading.AutoSize = true;
            chkbxCalcLoading.Location = new System.Drawing.Point(27, 204);
            chkbxCalcLoading.Name = "chkbxCalcLoading";
            chkbxCalcLoading.Size = new System.Drawing.Size(114, 17);
            chkbxCalcLoading.TabIndex = 7;
            chkbxCalcLoading.Text = "Calculate Loading:";
            chkbxCalcLoading.UseVisualStyleBackColor = true;

            // txtCalcLoading

            txtCalcLoading.Location = new System.Drawing.Point(180, 202);
            txtCalcLoading.Name = "txtCalcLoading";
            txtCalcLoading.ReadOnly = true;
            txtCalcLoading.Size = new System.Drawing.Size(120, 20);
            txtCalcLoading.TabIndex = 8;

            // lblLoading

            lblLoading.AutoSize = true;
            lblLoading.Location = new System.Drawing.Point(306, 205);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new System.Drawing.Size(25, 13);
            lblLoading.TabIndex = 9;
            lblLoading.Text = "( L )";

            // chkbxCalcIncrease

            chkbxCalcIncrease.AutoSize = true;
            chkbxCalcIncrease.Location = new System.Drawing.Point(27, 224);
            chkbxCalcIncrease.Name = "chkbxCalcIncrease";
            chkbxCalcIncrease.Size = new System.Drawing.Size(147, 17);
            chkbxCalcIncrease.TabIndex = 10;
            chkbxCalcIncrease.Text = "Calculate Increase Using:";
            chkbxCalcIncrease.UseVisualStyleBackColor = true;

            // chkbxCalcMultiplier

            chkbxCalcMultiplier.AutoSize = true;
            chkbxCalcMultiplier.Location = new System.Drawing.Point(27, 244);
            chkbxCalcMultiplier.Name = "chkbxCalcMultiplier";
            chkbxCalcMultiplier.Size = new System.Drawing.Size(147, 17);
            chkbxCalcMultiplier.TabIndex = 11;
            chkbxCalcMultiplier.Text = "Calculate Using Multiplier:";
            chkbxCalcMultiplier.UseVisualStyleBackColor = true;

            // txtCalcIncrease

            txtCalcIncrease.Location = new System.Drawing.Point(180, 224);
            txtCalcIncrease.Name = "txtCalcIncrease";
            txtCalcIncrease.ReadOnly = true;
            txtCalcIncrease.Size = new System.Drawing.Size(120, 20);
            txtCalcIncrease.TabIndex = 12;

            // txtCalcMultiplier

            txtCalcMultiplier.Location = new System.Drawing.Point(180, 246);
            txtCalcMultiplier.Name = "txtCalcMultiplier";
            txtCalcMultiplier.ReadOnly = true;
            txtCalcMultiplier.Size = new System.Drawing.Size(120, 20);
            txtCalcMultiplier.TabIndex = 13;

            // lblIncrease

            lblIncrease.AutoSize = true;
            lblIncrease.Location = new System.Drawing.Point(306, 225);
            lblIncrease.Name = "lblIncrease";
            lblIncrease.Size = new System.Drawing.Size(22, 13);
            lblIncrease.TabIndex = 14;
            lblIncrease.Text = "( I )";

            // lblMultiplier

            lblMultiplier.AutoSize = true;
            lblMultiplier.Location = new System.Drawing.Point(306, 245);
            lblMultiplier.Name = "lblMultiplier";
            lblMultiplier.Size = new System.Drawing.Size(28, 13);
            lblMultiplier.TabIndex = 15;
            lblMultiplier.Text = "( M )";

            // atbFacLocPar
            atbFacLocPar.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbFacLocPar.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbFacLocPar.Location = new System.Drawing.Point(27, 115);
            atbFacLocPar.Name = "atbFacLocPar";
            atbFacLocPar.ReadOnly = true;
            atbFacLocPar.Size = new System.Drawing.Size(333, 20);
            atbFacLocPar.TabIndex = 16;
            atbFacLocPar.OnButtonClick += new EventHandler(atbFacLocPar_OnButtonClick);
            // frmRow8
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(atbFacLocPar);
            Controls.Add(lblMultiplier);
            Controls.Add(lblIncrease);
            Controls.Add(txtCalcMultiplier);
            Controls.Add(txtCalcIncrease);
            Controls.Add(chkbxCalcMultiplier);
            Controls.Add(chkbxCalcIncrease);
            Controls.Add(lblLoading);
            Controls.Add(txtCalcLoading);
            Controls.Add(chkbxCalcLoading);
            Controls.Add(rbSubtracts);
            Controls.Add(rbAdds);
            Controls.Add(lblFacLocPar);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Controls.Add(lblRowText);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmRow8";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmRow";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
