/*
 * A borderless dialog that edits plant details in the CyvaRix/Data/PlantInfo node of a report XML
 * document. LoadData copies the node's child elements into seven inputs, and UpdateData writes
 * them back into the same elements. Two read-only inputs each hold a facility, location and
 * parameter as one colon-separated string, which is set through a picker and split apart again
 * when saving. Every input's TextChanged goes to OnUpdate, which sets IsDirty unless IsLoadingData
 * is true, so LoadData raises that flag while it fills the fields.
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
    /// Cover page dialog for plant details, kept in the CyvaRix/Data/PlantInfo node of the report
    /// XML.
    /// </summary>
    public class frmPlantInfo : baseReportDialog
    {
        #region Windows Form Designer generated code

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
                components.Dispose();
            base.Dispose( disposing );
        }
		
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblFiltrationType;
        private System.Windows.Forms.TextBox txtFiltrationType;
        private System.Windows.Forms.Label lblFiltrationRate;
        private System.Windows.Forms.TextBox txtFiltrationRate;
        private System.Windows.Forms.Label lblDesignCapacity;
        private System.Windows.Forms.TextBox txtDesignCapacity;
        private System.Windows.Forms.GroupBox grpbxBackwash;
        private System.Windows.Forms.GroupBox grpbxBackwashGals;
        private Label lblFlocDate;
        private Label lblSettlingDate;
        private GroupBox grpbxRawGals;
        /// <summary>
        /// Read-only; its text changes only in code, through LoadData, Clear or the picker opened
        /// by its button.
        /// </summary>
        private ZendeLiaTextBox atbRawFLP;
        private Label lblRawFLP;
        private ZendeLiaTextBox atbWashFLP;
        private Label lblWashFLP;
        /// <summary>
        /// Set up in InitializeComponent as multiline with AcceptsReturn and MaxLines of 2, so the
        /// date text may hold a line break that is saved as is.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtFlocDate;
        private ZendeLiaTextBoxMultiLineLimit txtSettlingDate;

        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblFiltrationType = new System.Windows.Forms.Label();
            this.txtFiltrationType = new System.Windows.Forms.TextBox();
            this.lblFiltrationRate = new System.Windows.Forms.Label();
            this.txtFiltrationRate = new System.Windows.Forms.TextBox();
            this.lblDesignCapacity = new System.Windows.Forms.Label();
            this.txtDesignCapacity = new System.Windows.Forms.TextBox();
            this.grpbxBackwash = new System.Windows.Forms.GroupBox();
            this.grpbxRawGals = new System.Windows.Forms.GroupBox();
            this.atbRawFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblRawFLP = new System.Windows.Forms.Label();
            this.grpbxBackwashGals = new System.Windows.Forms.GroupBox();
            this.atbWashFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblWashFLP = new System.Windows.Forms.Label();
            this.lblFlocDate = new System.Windows.Forms.Label();
            this.lblSettlingDate = new System.Windows.Forms.Label();
            this.txtFlocDate = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtSettlingDate = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.grpbxBackwash.SuspendLayout();
            this.grpbxRawGals.SuspendLayout();
            this.grpbxBackwashGals.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(134, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "Treatment Plants Complete";
            // 
            // lblFiltrationType
            // 
            this.lblFiltrationType.AutoSize = true;
            this.lblFiltrationType.Location = new System.Drawing.Point(17, 87);
            this.lblFiltrationType.Name = "lblFiltrationType";
            this.lblFiltrationType.Size = new System.Drawing.Size(128, 13);
            this.lblFiltrationType.TabIndex = 2;
            this.lblFiltrationType.Text = "2. Type of Filtration Used:";
            // 
            // txtFiltrationType
            // 
            this.txtFiltrationType.Location = new System.Drawing.Point(25, 103);
            this.txtFiltrationType.Name = "txtFiltrationType";
            this.txtFiltrationType.Size = new System.Drawing.Size(294, 20);
            this.txtFiltrationType.TabIndex = 2;
            // 
            // lblFiltrationRate
            // 
            this.lblFiltrationRate.AutoSize = true;
            this.lblFiltrationRate.Location = new System.Drawing.Point(17, 136);
            this.lblFiltrationRate.Name = "lblFiltrationRate";
            this.lblFiltrationRate.Size = new System.Drawing.Size(183, 13);
            this.lblFiltrationRate.TabIndex = 3;
            this.lblFiltrationRate.Text = "3. Design Filtration Rate (gpm/sq. ft.):";
            // 
            // txtFiltrationRate
            // 
            this.txtFiltrationRate.Location = new System.Drawing.Point(25, 152);
            this.txtFiltrationRate.Name = "txtFiltrationRate";
            this.txtFiltrationRate.Size = new System.Drawing.Size(150, 20);
            this.txtFiltrationRate.TabIndex = 3;
            // 
            // lblDesignCapacity
            // 
            this.lblDesignCapacity.AutoSize = true;
            this.lblDesignCapacity.Location = new System.Drawing.Point(17, 38);
            this.lblDesignCapacity.Name = "lblDesignCapacity";
            this.lblDesignCapacity.Size = new System.Drawing.Size(128, 13);
            this.lblDesignCapacity.TabIndex = 1;
            this.lblDesignCapacity.Text = "1. Design Capacity (gpm):";
            // 
            // txtDesignCapacity
            // 
            this.txtDesignCapacity.Location = new System.Drawing.Point(25, 54);
            this.txtDesignCapacity.Name = "txtDesignCapacity";
            this.txtDesignCapacity.Size = new System.Drawing.Size(334, 20);
            this.txtDesignCapacity.TabIndex = 1;
            // 
            // grpbxBackwash
            // 
            this.grpbxBackwash.Controls.Add(this.grpbxRawGals);
            this.grpbxBackwash.Controls.Add(this.grpbxBackwashGals);
            this.grpbxBackwash.Location = new System.Drawing.Point(15, 188);
            this.grpbxBackwash.Name = "grpbxBackwash";
            this.grpbxBackwash.Size = new System.Drawing.Size(348, 175);
            this.grpbxBackwash.TabIndex = 4;
            this.grpbxBackwash.TabStop = false;
            this.grpbxBackwash.Text = "4. Percent Backwash Water Used:";
            // 
            // grpbxRawGals
            // 
            this.grpbxRawGals.Controls.Add(this.atbRawFLP);
            this.grpbxRawGals.Controls.Add(this.lblRawFLP);
            this.grpbxRawGals.Location = new System.Drawing.Point(10, 95);
            this.grpbxRawGals.Name = "grpbxRawGals";
            this.grpbxRawGals.Size = new System.Drawing.Size(332, 70);
            this.grpbxRawGals.TabIndex = 5;
            this.grpbxRawGals.TabStop = false;
            this.grpbxRawGals.Text = "Raw Water Treated, Gallons (Page 1 Chemicals)";
            // 
            // atbRawFLP
            // 
            this.atbRawFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbRawFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbRawFLP.Location = new System.Drawing.Point(14, 37);
            this.atbRawFLP.Name = "atbRawFLP";
            this.atbRawFLP.ReadOnly = true;
            this.atbRawFLP.Size = new System.Drawing.Size(300, 20);
            this.atbRawFLP.TabIndex = 5;
            this.atbRawFLP.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblRawFLP
            // 
            this.lblRawFLP.AutoSize = true;
            this.lblRawFLP.Location = new System.Drawing.Point(6, 21);
            this.lblRawFLP.Name = "lblRawFLP";
            this.lblRawFLP.Size = new System.Drawing.Size(137, 13);
            this.lblRawFLP.TabIndex = 5;
            this.lblRawFLP.Text = "Facility:Location:Parameter:";
            // 
            // grpbxBackwashGals
            // 
            this.grpbxBackwashGals.Controls.Add(this.atbWashFLP);
            this.grpbxBackwashGals.Controls.Add(this.lblWashFLP);
            this.grpbxBackwashGals.Location = new System.Drawing.Point(10, 19);
            this.grpbxBackwashGals.Name = "grpbxBackwashGals";
            this.grpbxBackwashGals.Size = new System.Drawing.Size(332, 70);
            this.grpbxBackwashGals.TabIndex = 4;
            this.grpbxBackwashGals.TabStop = false;
            this.grpbxBackwashGals.Text = "Total Wash Water, Gallons (Page 6 Filters)";
            // 
            // atbWashFLP
            // 
            this.atbWashFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbWashFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbWashFLP.Location = new System.Drawing.Point(14, 37);
            this.atbWashFLP.Name = "atbWashFLP";
            this.atbWashFLP.ReadOnly = true;
            this.atbWashFLP.Size = new System.Drawing.Size(300, 20);
            this.atbWashFLP.TabIndex = 5;
            this.atbWashFLP.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblWashFLP
            // 
            this.lblWashFLP.AutoSize = true;
            this.lblWashFLP.Location = new System.Drawing.Point(6, 21);
            this.lblWashFLP.Name = "lblWashFLP";
            this.lblWashFLP.Size = new System.Drawing.Size(137, 13);
            this.lblWashFLP.TabIndex = 4;
            this.lblWashFLP.Text = "Facility:Location:Parameter:";
            // 
            // lblFlocDate
            // 
            this.lblFlocDate.AutoSize = true;
            this.lblFlocDate.Location = new System.Drawing.Point(17, 376);
            this.lblFlocDate.Name = "lblFlocDate";
            this.lblFlocDate.Size = new System.Drawing.Size(210, 13);
            this.lblFlocDate.TabIndex = 6;
            this.lblFlocDate.Text = "5. Date Flocculation Basin(s) Last Cleaned:";
            // 
            // lblSettlingDate
            // 
            this.lblSettlingDate.AutoSize = true;
            this.lblSettlingDate.Location = new System.Drawing.Point(17, 445);
            this.lblSettlingDate.Name = "lblSettlingDate";
            this.lblSettlingDate.Size = new System.Drawing.Size(188, 13);
            this.lblSettlingDate.TabIndex = 8;
            this.lblSettlingDate.Text = "6. Date Settling Basin(s) Last Cleaned:";
            // 
            // txtFlocDate
            // 
            this.txtFlocDate.AcceptsReturn = true;
            this.txtFlocDate.Location = new System.Drawing.Point(25, 392);
            this.txtFlocDate.MaxLines = 2;
            this.txtFlocDate.Multiline = true;
            this.txtFlocDate.Name = "txtFlocDate";
            this.txtFlocDate.Size = new System.Drawing.Size(180, 40);
            this.txtFlocDate.TabIndex = 10;
            // 
            // txtSettlingDate
            // 
            this.txtSettlingDate.AcceptsReturn = true;
            this.txtSettlingDate.Location = new System.Drawing.Point(25, 461);
            this.txtSettlingDate.MaxLines = 2;
            this.txtSettlingDate.Multiline = true;
            this.txtSettlingDate.Name = "txtSettlingDate";
            this.txtSettlingDate.Size = new System.Drawing.Size(180, 40);
            this.txtSettlingDate.TabIndex = 11;
            // 
            // frmPlantInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSettlingDate);
            this.Controls.Add(this.txtFlocDate);
            this.Controls.Add(this.lblSettlingDate);
            this.Controls.Add(this.lblFlocDate);
            this.Controls.Add(this.grpbxBackwash);
            this.Controls.Add(this.txtDesignCapacity);
            this.Controls.Add(this.lblDesignCapacity);
            this.Controls.Add(this.txtFiltrationRate);
            this.Controls.Add(this.lblFiltrationRate);
            this.Controls.Add(this.txtFiltrationType);
            this.Controls.Add(this.lblFiltrationType);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPlantInfo";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmPlantInfo";
            this.grpbxBackwash.ResumeLayout(false);
            this.grpbxRawGals.ResumeLayout(false);
            this.grpbxRawGals.PerformLayout();
            this.grpbxBackwashGals.ResumeLayout(false);
            this.grpbxBackwashGals.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmPlantInfo()
        {
            InitializeComponent();
            // All seven inputs share one handler, so a change to any of them marks the dialog
            // dirty once loading is done.
            txtDesignCapacity.TextChanged += OnUpdate;
            txtFiltrationType.TextChanged += OnUpdate;
            txtFiltrationRate.TextChanged += OnUpdate;
            atbWashFLP.TextChanged += OnUpdate;
            atbRawFLP.TextChanged += OnUpdate;
            txtFlocDate.TextChanged += OnUpdate;
            txtSettlingDate.TextChanged += OnUpdate;
        }

        /// <summary>
        /// If the PlantInfo node is missing, the fields and IsLoadingData are left as they were.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode dataNode;

            dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo");
            if (dataNode != null)
            {
                // Assigning Text below raises TextChanged, and OnUpdate leaves IsDirty alone only
                // while this flag is true.
                IsLoadingData = true;


                string facilityName = (string)dataNode.SelectNodeTextOrReportError("WashFacName");
                string locationName = (string)dataNode.SelectNodeTextOrReportError("WashLocName");
                string parameterName = (string)dataNode.SelectNodeTextOrReportError("WashParName");
                // UpdateData gets the three names back by splitting this text on ':', so the text
                // FLP produces here has to split the same way.
                FLP flp = new FLP(facilityName, locationName, parameterName);

                atbWashFLP.Text = flp.ToString();

                facilityName = (string)dataNode.SelectNodeTextOrReportError("RawFacName");
                locationName = (string)dataNode.SelectNodeTextOrReportError("RawLocName");
                parameterName = (string)dataNode.SelectNodeTextOrReportError("RawParName");
                flp = new FLP(facilityName, locationName, parameterName);

                atbRawFLP.Text = flp.ToString();

                txtDesignCapacity.Text = (string)dataNode.SelectNodeTextOrReportError("DesignCapacity");
                txtFiltrationType.Text = (string)dataNode.SelectNodeTextOrReportError("FiltrationType");
                txtFiltrationRate.Text = (string)dataNode.SelectNodeTextOrReportError("FiltrationRate");

                txtFlocDate.Text = (string)dataNode.SelectNodeTextOrReportError("FlocDate");
                txtSettlingDate.Text = (string)dataNode.SelectNodeTextOrReportError("SettlingDate");

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// The document is changed in place and returned, and a null document comes back as null.
        /// Child elements that are absent are skipped, not created, so their values are lost when
        /// saving.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (null != ReportSource)
            {
                XmlNode dataNode, paramNode;

                dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo");

                if (dataNode != null)
                {

                    // For example, "Plant A:Clearwell:Flow" gives three parts. "Plant A" gives one
                    // part, so the location and parameter are written as empty. Split always
                    // returns at least one element, so index 0 exists even for empty text.
                    string[] flpParamWashWater = atbWashFLP.Text.Split(new char[] { ':' });

                    paramNode = dataNode.SelectSingleNode("WashFacName");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = flpParamWashWater[0];
                    }
                    paramNode = dataNode.SelectSingleNode("WashLocName");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = flpParamWashWater.Length > 1 ? flpParamWashWater[1] : "";
                    }
                    paramNode = dataNode.SelectSingleNode("WashParName");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = flpParamWashWater.Length > 2 ? flpParamWashWater[2] : "";
                    }


                    // The raw-water string is split the same way as the wash-water string. Any
                    // parts after the third are dropped.
                    string[] flpParamRawWater = atbRawFLP.Text.Split(new char[] { ':' });

                    paramNode = dataNode.SelectSingleNode("RawFacName");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = flpParamRawWater[0];
                    }
                    paramNode = dataNode.SelectSingleNode("RawLocName");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = flpParamRawWater.Length > 1 ? flpParamRawWater[1] : "";
                    }
                    paramNode = dataNode.SelectSingleNode("RawParName");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = flpParamRawWater.Length > 2 ? flpParamRawWater[2] : "";
                    }


                    // Plain text fields are copied as typed, with no check of number or date
                    // format.
                    paramNode = dataNode.SelectSingleNode("DesignCapacity");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = txtDesignCapacity.Text;
                    }
                    paramNode = dataNode.SelectSingleNode("FiltrationType");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = txtFiltrationType.Text;
                    }
                    paramNode = dataNode.SelectSingleNode("FiltrationRate");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = txtFiltrationRate.Text;
                    }

                    paramNode = dataNode.SelectSingleNode("FlocDate");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = txtFlocDate.Text;
                    }
                    paramNode = dataNode.SelectSingleNode("SettlingDate");
                    if (paramNode != null)
                    {
                        paramNode.InnerText = txtSettlingDate.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting Text to null leaves each box empty. Clearing a box that held text raises
        /// TextChanged, so IsDirty is set unless IsLoadingData is true.
        /// </summary>
        public override void Clear()
        {
            txtDesignCapacity.Text = null;
            txtFiltrationType.Text = null;
            txtFiltrationRate.Text = null;

            atbWashFLP.Text = null;
            atbRawFLP.Text = null;

            txtFlocDate.Text = null;
            txtSettlingDate.Text = null;
        }

        /// <summary>
        /// Shared by both picker boxes. sender identifies which box was clicked.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLiaTextBox atbLocationParameter = (ZendeLiaTextBox)sender;
            // The box's current text is parsed into an FLP and passed to GetFLP, presumably to
            // preset the picker.
            FLP flp = GetFLP(new FLP(atbLocationParameter.Text));

            // A null result leaves the text as it was.
            if (null != flp)
            {
                // Setting the text raises TextChanged, so a picked value marks the dialog dirty.
                atbLocationParameter.Text = flp.ToString();
            }
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            // Only sets IsDirty and never clears it.
            if (false == IsLoadingData)
                this.IsDirty = true;
        }
    }
}
