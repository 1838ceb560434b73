/*
 * Shows and edits the chlorine dioxide and chlorite settings of a report, plus a yes/no
 * booster-chlorination flag, all held under CyvaRix/Data/Reporting in the report XML. LoadData
 * fills the controls from that node, and UpdateData writes them back into the same document. Each
 * measurement is shown as one colon-joined facility, location and parameter string, which
 * UpdateData splits again. Every control change goes through OnUpdate, which sets the inherited
 * IsDirty flag except while IsLoadingData is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmChlorine : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        /// <summary>
        /// Read-only, so its text changes only through the box's button
        /// (atbLocationParameter_OnButtonClick), LoadData or Clear.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbChlorine;
        private System.Windows.Forms.Label lblCLCombo;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblCLFree;
        private ZendeLia.ZendeLiaTextBox atbChlorite;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// rdoYes and rdoNo share groupBox2, so checking one clears the other and the booster flag
        /// always has exactly one state.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoYes;
        private System.Windows.Forms.RadioButton rdoNo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;

        public frmChlorine()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Handlers are attached after InitializeComponent, so the designer's initial property
            // values never mark the form dirty.
            atbChlorine.TextChanged += new EventHandler(OnUpdate);
            atbChlorite.TextChanged += new EventHandler(OnUpdate);

            rdoYes.CheckedChanged += new EventHandler(OnUpdate);
            rdoNo.CheckedChanged += new EventHandler(OnUpdate);
        }



        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses OnUpdate while the controls are filled, so the Text and Checked
                // changes below do not set IsDirty.
                IsLoadingData = true;

                // Set even when the Reporting node is missing, as long as a document was passed.
                lblColumn.Text = "Chlorine Dioxide / Chlorite Parameters";

                XmlNode ReportingNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (ReportingNode != null)
                {
			        string FacName  = ReportingNode.SelectNodeTextOrReportError("ChlorineFacName");
			        string LocName  = ReportingNode.SelectNodeTextOrReportError("ChlorineLocName");
			        string ParName  = ReportingNode.SelectNodeTextOrReportError("ChlorineParName");
                    // The three chlorine dioxide values are combined into a single display string;
                    // UpdateData later splits that string on ':'.
                    FLP flp         = new FLP(FacName, LocName, ParName);

                    atbChlorine.Text        = flp.ToString();

			        FacName  = ReportingNode.SelectNodeTextOrReportError("ChloriteFacName");
			        LocName  = ReportingNode.SelectNodeTextOrReportError("ChloriteLocName");
			        ParName  = ReportingNode.SelectNodeTextOrReportError("ChloriteParName");
                    flp      = new FLP(FacName, LocName, ParName);

                    atbChlorite.Text        = flp.ToString();


                    string boosterValue     = ReportingNode.SelectNodeTextOrReportError("Booster");
                    // Only the exact text "1" selects Yes; "0", empty or any other value falls
                    // through to No.
                    if (String.Compare(boosterValue, "1") == 0)
                    {
                        rdoYes.Checked      = true;
                    }
                    else
                    {
                        rdoNo.Checked       = true;
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ReportingNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (ReportingNode != null)
                {
                    XmlNode elemNode;

                    // Splitting "A:B:C" gives three tokens for facility, location and parameter.
                    // "A" alone leaves location and parameter empty, and any tokens after the
                    // third are dropped.
                    string [] tokens = atbChlorine.Text.Split(new Char [] {':'});
                    elemNode  = ReportingNode.SelectSingleNode("ChlorineFacName");
                    // Missing element nodes are skipped rather than created, so only existing
                    // elements are updated.
                    if (elemNode != null)
                    {
                        elemNode.InnerText = tokens[0];
                    }
                    elemNode  = ReportingNode.SelectSingleNode("ChlorineLocName");
                    if (elemNode != null)
                    {
                        elemNode.InnerText = (tokens.Length > 1) ? tokens[1] : "";
                    }
                    elemNode  = ReportingNode.SelectSingleNode("ChlorineParName");
                    if (elemNode != null)
                    {
                        elemNode.InnerText = (tokens.Length > 2) ? tokens[2] : "";
                    }


                    tokens = atbChlorite.Text.Split(new Char [] {':'});
                    elemNode  = ReportingNode.SelectSingleNode("ChloriteFacName");
                    if (elemNode != null)
                    {
                        elemNode.InnerText = tokens[0];
                    }
                    elemNode  = ReportingNode.SelectSingleNode("ChloriteLocName");
                    if (elemNode != null)
                    {
                        elemNode.InnerText = (tokens.Length > 1) ? tokens[1] : "";
                    }
                    elemNode  = ReportingNode.SelectSingleNode("ChloriteParName");
                    if (elemNode != null)
                    {
                        elemNode.InnerText = (tokens.Length > 2) ? tokens[2] : "";
                    }


                    elemNode = ReportingNode.SelectSingleNode("Booster");
                    if (elemNode != null)
                    {
                        // Written as "1" or "0", the same values LoadData's comparison reads back.
                        elemNode.InnerText = (rdoYes.Checked == true) ? "1" : "0";
                    }
                }
            }

            // The same document instance is returned, modified in place.
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so any control this changes fires OnUpdate and marks the
        /// form dirty, for example when Reset is clicked.
        /// </summary>
        public override void Clear()
        {
            atbChlorine.Text    = null;
            atbChlorite.Text    = null;

            // rdoNo is checked first; rdoYes would already be cleared by the shared group, and the
            // next line only makes that explicit.
            rdoNo.Checked       = true;
            rdoYes.Checked      = false;
        }

        /// <summary>
        /// Shared by both measurement boxes; sender tells which one was clicked. The box's current
        /// text seeds the FLP passed to GetFLP, and a null result leaves the text unchanged.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
	    {
		    FLP flp = GetFLP(new FLP(((ZendeLiaTextBox)sender).Text));
		    if (flp != null)
		    {
			    ((ZendeLiaTextBox)sender).Text = flp.ToString();
		    }
	    }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(Object sender, EventArgs e)
        {
            // Changes raised while LoadData is running are ignored, so only edits made after
            // loading count as unsaved changes.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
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


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbChlorine = new ZendeLia.ZendeLiaTextBox();
            this.lblCLCombo = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblCLFree = new System.Windows.Forms.Label();
            this.atbChlorite = new ZendeLia.ZendeLiaTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoYes = new System.Windows.Forms.RadioButton();
            this.rdoNo = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // atbChlorine
            // 
            this.atbChlorine.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbChlorine.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbChlorine.Location = new System.Drawing.Point(14, 42);
            this.atbChlorine.Name = "atbChlorine";
            this.atbChlorine.ReadOnly = true;
            this.atbChlorine.Size = new System.Drawing.Size(325, 20);
            this.atbChlorine.TabIndex = 1;
            this.atbChlorine.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblCLCombo
            // 
            this.lblCLCombo.AutoSize = true;
            this.lblCLCombo.Location = new System.Drawing.Point(6, 26);
            this.lblCLCombo.Name = "lblCLCombo";
            this.lblCLCombo.Size = new System.Drawing.Size(137, 13);
            this.lblCLCombo.TabIndex = 1;
            this.lblCLCombo.Text = "Facility:Location:Parameter:";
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
            // lblCLFree
            // 
            this.lblCLFree.AutoSize = true;
            this.lblCLFree.Location = new System.Drawing.Point(6, 26);
            this.lblCLFree.Name = "lblCLFree";
            this.lblCLFree.Size = new System.Drawing.Size(137, 13);
            this.lblCLFree.TabIndex = 1;
            this.lblCLFree.Text = "Facility:Location:Parameter:";
            // 
            // atbChlorite
            // 
            this.atbChlorite.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbChlorite.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbChlorite.Location = new System.Drawing.Point(14, 42);
            this.atbChlorite.Name = "atbChlorite";
            this.atbChlorite.ReadOnly = true;
            this.atbChlorite.Size = new System.Drawing.Size(325, 20);
            this.atbChlorite.TabIndex = 1;
            this.atbChlorite.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoYes);
            this.groupBox2.Controls.Add(this.rdoNo);
            this.groupBox2.Location = new System.Drawing.Point(15, 255);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 70);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Booster chlorination in the distribution system?";
            // 
            // rdoYes
            // 
            this.rdoYes.AutoSize = true;
            this.rdoYes.Location = new System.Drawing.Point(15, 42);
            this.rdoYes.Name = "rdoYes";
            this.rdoYes.Size = new System.Drawing.Size(43, 17);
            this.rdoYes.TabIndex = 2;
            this.rdoYes.TabStop = true;
            this.rdoYes.Text = "Yes";
            this.rdoYes.UseVisualStyleBackColor = true;
            // 
            // rdoNo
            // 
            this.rdoNo.AutoSize = true;
            this.rdoNo.Location = new System.Drawing.Point(15, 19);
            this.rdoNo.Name = "rdoNo";
            this.rdoNo.Size = new System.Drawing.Size(39, 17);
            this.rdoNo.TabIndex = 1;
            this.rdoNo.TabStop = true;
            this.rdoNo.Text = "No";
            this.rdoNo.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblCLCombo);
            this.groupBox3.Controls.Add(this.atbChlorine);
            this.groupBox3.Location = new System.Drawing.Point(15, 71);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(345, 75);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Chlorine Dioxide (mg/L)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCLFree);
            this.groupBox1.Controls.Add(this.atbChlorite);
            this.groupBox1.Location = new System.Drawing.Point(15, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 75);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chlorite (mg/L)";
            // 
            // frmChlorine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmChlorine";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmChlorine";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
