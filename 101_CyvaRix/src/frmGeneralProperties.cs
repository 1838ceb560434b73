/*
 * A report-dialog page that edits the page adjustment values (size percent, X and Y offsets) and
 * one facility, location and parameter selection stored in a report XML document. LoadData copies
 * values from the XML into the text boxes and the _flp field while IsLoadingData is set, so the
 * TextChanged handlers do not mark the form dirty during load. After that, edits set IsDirty
 * through OnUpdate. UpdateData writes the text boxes and _flp back into the same nodes, and Clear
 * resets both. The location box is read-only, and its button opens a picker through GetFLP that
 * replaces _flp only when a selection comes back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmGeneralProperties.
    /// </summary>
    public class frmGeneralProperties : baseReportDialog
    {

        #region Member variables
        /// <summary>
        /// UpdateData writes the names held here, not the location text box, which only shows
        /// _flp.ToString().
        /// </summary>
        private FLP _flp = new FLP();

        #endregion Member variables

        #region constructor and destructor

        public frmGeneralProperties()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The location box is read-only, so its TextChanged fires only when LoadData, Clear or
            // the button handler assign its text.
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
            atbLocationParameter.TextChanged += OnUpdate;
        }

        #endregion constructor and destructor

        #region Form management functions

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before the text boxes are filled so OnUpdate ignores the resulting
                // TextChanged events. It is cleared below only inside this non-null branch.
                IsLoadingData = true;

                XmlNode GeneralPropertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralPropertiesNode != null)
                {
                    txtAdjustPage_Size.Text = GeneralPropertiesNode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = GeneralPropertiesNode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = GeneralPropertiesNode.SelectNodeTextOrReportError("PageYOffset");

                    // The selection is read from Column0 paths under the document root, not under
                    // GeneralProperties, but only when the GeneralProperties node exists.
                    _flp = new FLP(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Column0/FacName"),
                                   ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Column0/LocName"),
                                   ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Column0/ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                }

                //unlock control notifications
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode GeneralPropertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if (GeneralPropertiesNode != null)
                {
                    XmlNode tempNode = GeneralPropertiesNode.SelectSingleNode("PageSizePercent");
                    if (tempNode != null)
                    {
                        // Percent signs are stripped, so "85%" is stored as "85", while the
                        // offsets below are stored as typed. Each value is written only if its
                        // node already exists, and missing nodes are not created.
                        tempNode.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    tempNode = GeneralPropertiesNode.SelectSingleNode("PageXOffset");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = txtAdjustPage_X.Text;
                    }

                    tempNode = GeneralPropertiesNode.SelectSingleNode("PageYOffset");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = txtAdjustPage_Y.Text;
                    }

                    XmlNode fac = ReportSource.SelectSingleNode("CyvaRix/Data/Column0/FacName");
                    XmlNode loc = ReportSource.SelectSingleNode("CyvaRix/Data/Column0/LocName");
                    XmlNode par = ReportSource.SelectSingleNode("CyvaRix/Data/Column0/ParName");

                    // If any of the three Column0 nodes is missing, none of them is updated, so
                    // the stored names change only as a set.
                    if (fac != null && loc != null && par != null)
                    {
                        fac.InnerText = _flp.FacName;
                        loc.InnerText = _flp.LocName;
                        par.InnerText = _flp.ParName;
                    }

                }
            }

            // The caller gets back the same document instance it passed in, now modified in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // Resets the selection to an empty FLP so a later UpdateData writes that empty value
            // rather than the previous pick.
            _flp = new FLP();
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            atbLocationParameter.Text = null;
        }
        #endregion

        #region event handlers
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The picker is seeded with the current selection: the facility name becomes a
            // directory through dataFacility.FacilityDir, followed by the location and parameter
            // names.
            FLP tempValue = GetFLP(null, dataLocation.LocType.Location, new object[] { dataFacility.FacilityDir(_flp.FacName, null, null), _flp.LocName, _flp.ParName }, false, true);

            // A null result means nothing was picked, so _flp and the shown text stay as they
            // were.
            if (tempValue != null)
            {
                _flp = tempValue;
                // Assigning the text raises TextChanged, so a new pick marks the form dirty
                // through OnUpdate.
                atbLocationParameter.Text = _flp.ToString();
            }
        }
        #endregion event handlers

        #region private functions

        private void OnUpdate(System.Object sender, System.EventArgs e)
        {
            // Only changes made outside LoadData count as user edits.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion private functions

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblGeneralProperties;
        private System.Windows.Forms.GroupBox grpbxAdjustPage;
        private System.Windows.Forms.Label lblAdjustPage_Y;
        private System.Windows.Forms.Label lblAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Y;
        private System.Windows.Forms.TextBox txtAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Size;
        private System.Windows.Forms.Label lblAdjustPage_Size;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, and base.Dispose
            // runs in both cases.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralProperties = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 3;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 2;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblLocationParameter);
            this.groupBox1.Controls.Add(this.atbLocationParameter);
            this.groupBox1.Location = new System.Drawing.Point(12, 190);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 82);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Volumne of Sewage Treated, MDG (Page 1)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(9, 26);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(179, 13);
            this.lblLocationParameter.TabIndex = 2;
            this.lblLocationParameter.Text = "Facility:Location Parameter  (Hourly):";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(17, 42);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(325, 20);
            this.atbLocationParameter.TabIndex = 3;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
