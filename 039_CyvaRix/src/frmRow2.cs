/*
 * Edits the Section2 row of a CyvaRix report in a borderless dialog derived from baseReportDialog.
 * LoadData copies the section's facility, location and parameter names, header, add-or-subtract
 * choice and three calculation flags into the controls. It also shows loading units, increase
 * method and multiplier from GeneralProperties as read-only text. UpdateData writes the editable
 * values back into the same section's existing child elements. OnUpdate marks the dialog dirty on
 * user edits, and LoadData raises IsLoadingData around its own control updates so that loading
 * does not count as an edit.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmRow2 : baseReportDialog
    {
        #region _Globals
        /// <summary>
        /// Holds designer components; Dispose releases them only when the container is not null.
        /// </summary>
        private IContainer components;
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
        private ZendeLiaTextBox atbFacLocPar;
        /// <summary>
        /// Current facility, location and parameter names. UpdateData writes from this object
        /// rather than from atbFacLocPar's display text, so both must be changed together.
        /// </summary>
        private FLP _flp = new FLP();
        #endregion

        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public frmRow2()
        {
            // The controls exist only after InitializeComponent, so the handlers are attached
            // afterwards, and changes made while the form is being built never reach OnUpdate.
            InitializeComponent();

            //make subscriptions for update events
            atbFacLocPar.TextChanged += OnUpdate;
            txtName.TextChanged += OnUpdate;
            rbAdds.CheckedChanged += OnUpdate;
            rbSubtracts.CheckedChanged += OnUpdate;
            chkbxCalcLoading.CheckedChanged += OnUpdate;
            chkbxCalcIncrease.CheckedChanged += OnUpdate;
            chkbxCalcMultiplier.CheckedChanged += OnUpdate;
        }

        #endregion

        #region methods

        /// <summary>
        /// Does nothing when ReportSource is null. When Section2 is absent, the controls keep
        /// whatever they showed before.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // While this is true, OnUpdate ignores the control events raised by filling the
                // form, so a fresh load is not marked dirty.
                IsLoadingData = true;

                XmlNode node;

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section2");
                if (node != null)
                {
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    atbFacLocPar.Text = _flp.ToString();

                    // Header is read the same way as the names above.
                    txtName.Text = node.SelectNodeTextOrReportError("Header");

                    //load adds - subtracts
                    string add = node.SelectNodeTextOrReportError("Adds");
                    // int.TryParse sets iadds to 0 whenever the text does not parse, so the
                    // initial 1 never survives. "1" selects Adds, while "0", "2" or an empty
                    // string select Subtracts.
                    int iadds = 1;
                    int.TryParse(add, out iadds);
                    rbAdds.Checked = (iadds == 1);
                    rbSubtracts.Checked = !rbAdds.Checked;

                    // The same variable is reused for each flag, and only the exact value 1 checks
                    // a box. For example, "1" checks it and "0" or "true" unchecks it.
                    int.TryParse(node.SelectNodeTextOrReportError("CalcLoading"), out iadds);
                    chkbxCalcLoading.Checked = (iadds == 1);

                    int.TryParse(node.SelectNodeTextOrReportError("CalcIncrease"), out iadds);
                    chkbxCalcIncrease.Checked = (iadds == 1);

                    int.TryParse(node.SelectNodeTextOrReportError("CalcMultiplier"), out iadds);
                    chkbxCalcMultiplier.Checked = (iadds == 1);

                    #region calc
                    // Read only when Section2 was found. The three boxes filled here are read-only
                    // and are never written back by UpdateData.
                    node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    if (node != null)
                    {
                        // "0" shows kg/day and "1" shows g/day; any other value, including an
                        // empty one, shows lbs/day.
                        switch (node.SelectNodeTextOrReportError("LoadingUnits"))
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
                        // "1" and "2" choose week or month averages; every other value falls back
                        // to first and last value.
                        switch (node.SelectNodeTextOrReportError("CalcIncreasesUsing"))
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
                        // The multiplier is displayed exactly as stored, without parsing.
                        txtCalcMultiplier.Text = node.SelectNodeTextOrReportError("Multiplier");
                    }

                    #endregion

                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes ReportSource in place and returns the same instance, or null when given null.
        /// Only child elements that already exist are updated; missing ones are not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section2");

                if (node != null)
                {
                    XmlNode nd = node.SelectSingleNode("Header");
                    if (nd != null)
                    {
                        nd.InnerText = txtName.Text;
                    }

                    nd = node.SelectSingleNode("FacName");
                    if (nd != null)
                    {
                        nd.InnerText = _flp.FacName;
                    }

                    nd = node.SelectSingleNode("LocName");
                    if (nd != null)
                    {
                        nd.InnerText = _flp.LocName;
                    }

                    nd = node.SelectSingleNode("ParName");
                    if (nd != null)
                    {
                        nd.InnerText = _flp.ParName;
                    }

                    nd = node.SelectSingleNode("Adds");
                    if (nd != null)
                    {
                        // Stored as "1" or "0" so that LoadData's test for 1 reads it back. After
                        // Clear neither button is checked, so "0" is written.
                        nd.InnerText = (rbAdds.Checked) ? "1" : "0";
                    }

                    nd = node.SelectSingleNode("CalcLoading");
                    if (nd != null)
                    {
                        nd.InnerText = (chkbxCalcLoading.Checked) ? "1" : "0";
                    }

                    nd = node.SelectSingleNode("CalcIncrease");
                    if (nd != null)
                    {
                        nd.InnerText = (chkbxCalcIncrease.Checked) ? "1" : "0";
                    }

                    nd = node.SelectSingleNode("CalcMultiplier");
                    if (nd != null)
                    {
                        nd.InnerText = (chkbxCalcMultiplier.Checked) ? "1" : "0";
                    }
                }
            }

            return ReportSource;
        }
        /// <summary>
        /// IsLoadingData is not raised here, so each reset below passes through OnUpdate and can
        /// set IsDirty. Both radio buttons end up unchecked.
        /// </summary>
        public override void Clear()
        {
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
        #endregion

        #region local events

        /// <summary>
        /// GetFLP receives the current selection. A null result leaves _flp and the text unchanged.
        /// Otherwise setting the text raises TextChanged, which marks the dialog dirty.
        /// </summary>
        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
        {
            FLP tempflp = GetFLP(_flp);
            if (tempflp != null)
            {
                _flp = tempflp;
                atbFacLocPar.Text = _flp.ToString();
            }
        }

        /// <summary>
        /// Shared by every editable control and only ever sets IsDirty to true. The read-only
        /// calculation boxes are not subscribed.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// atbFacLocPar is read-only, so typing cannot change it; its button handler is wired here.
        /// The three calculation boxes are also read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRowText = new Label();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblFacLocPar = new Label();
            this.rbAdds = new RadioButton();
            this.rbSubtracts = new RadioButton();
            this.chkbxCalcLoading = new CheckBox();
            this.txtCalcLoading = new TextBox();
            this.lblLoading = new Label();
            this.chkbxCalcIncrease = new CheckBox();
            this.chkbxCalcMultiplier = new CheckBox();
            this.txtCalcIncrease = new TextBox();
            this.txtCalcMultiplier = new TextBox();
            this.lblIncrease = new Label();
            this.lblMultiplier = new Label();
            this.atbFacLocPar = new ZendeLiaTextBox();
            this.SuspendLayout();
            // 
            // lblRowText
            // 
            this.lblRowText.AutoSize = true;
            this.lblRowText.Location = new System.Drawing.Point(12, 9);
            this.lblRowText.Name = "lblRowText";
            this.lblRowText.Size = new System.Drawing.Size(76, 13);
            this.lblRowText.TabIndex = 0;
            this.lblRowText.Text = "Influent Row 2";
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
            // frmRow2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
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
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmRow2";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "frmRow";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
