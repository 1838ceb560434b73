/*
 * Edits the settings of one report column, stored under CyvaRix/Data/C1 of an XML report document:
 * a facility/location/parameter selection and three header strings. LoadData copies the XML values
 * into _flp and the text boxes, and UpdateData writes _flp and the box texts back into the same
 * nodes. Each text change goes through OnUpdate, which marks the dialog dirty except while
 * LoadData is filling controls under the IsLoadingData flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmColumnGeneral1 : baseReportDialog
    {
        private IContainer components;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private ZendeLiaTextBoxMultiLineLimit txtHeader1;
        private Label lblHeader1;
        private Label lblHeader2;
        private TextBox txtHeader2;
        private Label lblSmHeader;
        private TextBox txtSmHeader;
        #region Report Specific Code
        /// <summary>
        /// UpdateData writes FacName, LocName and ParName from this object and not from
        /// atbLocationParameter's text, so the box only displays this value.
        /// </summary>
        private FLP _flp = new FLP();
        #endregion

        public frmColumnGeneral1()
        {
            // The handlers below are attached after this call because the controls do not exist
            // until it runs.
            InitializeComponent();

            #region Report Specific Code
            // attaches events to controls for detecting when something changes
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader1.TextChanged += OnUpdate;
            txtHeader2.TextChanged += OnUpdate;
            txtSmHeader.TextChanged += OnUpdate;
            #endregion
        }

        /// <summary>
        /// A null document is ignored. If C1 is missing, lblColumn still changes but _flp and the
        /// boxes keep their earlier values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting Text below raises TextChanged, and this flag makes OnUpdate ignore those
                // events, so loading does not count as an edit.
                IsLoadingData = true;
                lblColumn.Text = "[User Defined]";

                #region Report Specific Code
                XmlNode node = null;
                // Column settings =================================
                node = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
                if (node != null)
                {
                    _flp = new FLP(
                        XmlNodeEx.SelectNodeTextOrReportError(node, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(node, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(node, "ParName")
                        );

                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader1.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "Header1");
                    txtHeader2.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "Header2");
                    txtSmHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "SmHeader");
                }
                #endregion

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the passed document in place and returns that same instance. Child nodes that
        /// are missing, or a missing C1 node, are skipped and not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // true as long as it is not null
            if (ReportSource != null)
            {
                #region Report Specific Code
                XmlNode node = null;
                // Column settings =================================
                node = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
                if (node != null)
                {
                    XmlNode node2 = node.SelectSingleNode("FacName");
                    if (node2 != null) node2.InnerText = _flp.FacName;
                    node2 = node.SelectSingleNode("LocName");
                    if (node2 != null) node2.InnerText = _flp.LocName;
                    node2 = node.SelectSingleNode("ParName");
                    if (node2 != null) node2.InnerText = _flp.ParName;
                    node2 = node.SelectSingleNode("Header1");
                    if (node2 != null) node2.InnerText = txtHeader1.Text;
                    node2 = node.SelectSingleNode("Header2");
                    if (node2 != null) node2.InnerText = txtHeader2.Text;
                    node2 = node.SelectSingleNode("SmHeader");
                    if (node2 != null) node2.InnerText = txtSmHeader.Text;
                }
                #endregion
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so the null assignments raise TextChanged and OnUpdate
        /// marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            #region Report Specific Code
            // You MUST reset the _flp to blank
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader1.Text = null;
            txtHeader2.Text = null;
            txtSmHeader.Text = null;
            #endregion
        }

        /// <summary>
        /// When GetFLP returns null, the selection and the displayed text stay unchanged.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();                        
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData) IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// atbLocationParameter is read-only, so the user changes it through its button. txtHeader1
        /// accepts Enter and has MaxLines set to 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtHeader1 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.lblSmHeader = new System.Windows.Forms.Label();
            this.txtSmHeader = new System.Windows.Forms.TextBox();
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
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtHeader1
            // 
            this.txtHeader1.AcceptsReturn = true;
            this.txtHeader1.Location = new System.Drawing.Point(20, 150);
            this.txtHeader1.MaxLines = 2;
            this.txtHeader1.Multiline = true;
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(225, 40);
            this.txtHeader1.TabIndex = 2;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(12, 134);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(45, 13);
            this.lblHeader1.TabIndex = 2;
            this.lblHeader1.Text = "Header:";
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Location = new System.Drawing.Point(12, 213);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(45, 13);
            this.lblHeader2.TabIndex = 3;
            this.lblHeader2.Text = "Header:";
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new System.Drawing.Point(20, 229);
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(225, 20);
            this.txtHeader2.TabIndex = 3;
            // 
            // lblSmHeader
            // 
            this.lblSmHeader.AutoSize = true;
            this.lblSmHeader.Location = new System.Drawing.Point(12, 272);
            this.lblSmHeader.Name = "lblSmHeader";
            this.lblSmHeader.Size = new System.Drawing.Size(45, 13);
            this.lblSmHeader.TabIndex = 4;
            this.lblSmHeader.Text = "Header:";
            // 
            // txtSmHeader
            // 
            this.txtSmHeader.Location = new System.Drawing.Point(20, 288);
            this.txtSmHeader.Name = "txtSmHeader";
            this.txtSmHeader.Size = new System.Drawing.Size(130, 20);
            this.txtSmHeader.TabIndex = 4;
            // 
            // frmColumnGeneral1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.lblSmHeader);
            this.Controls.Add(this.txtSmHeader);
            this.Controls.Add(this.txtHeader1);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
