/*
 * Binds a borderless panel headed "Column 5" to the C5.* elements under CyvaRix/Data/Reporting,
 * with the same layout and logic as the Column 4 panel. The elements hold a membrane number and
 * three facility, location and parameter selections kept as FLP fields. LoadData fills the fields
 * and boxes under IsLoadingData. Later edits and picker choices set IsDirty through OnUpdate.
 * UpdateData writes the membrane text and the FLP parts back into the same document, so the fields
 * are the saved values and the boxes only display them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmMembrane5.
    /// </summary>
    public class frmMembrane5 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.TextBox txtMembraneNumber;
        private System.Windows.Forms.Label lblMembraneNumber;

        private ZendeLia.ZendeLiaTextBox atbTotalHoursFLP;
        private System.Windows.Forms.Label lblTotalHoursFLP;

        private ZendeLia.ZendeLiaTextBox atbTurbidityFLP;
        private System.Windows.Forms.Label lblTurbidityFLP;

        private ZendeLia.ZendeLiaTextBox atbResultsFLP;
        private System.Windows.Forms.Label lblResultsFLP;

        /// <summary>
        /// Default instances let UpdateData read FacName, LocName and ParName before LoadData has
        /// supplied real selections.
        /// </summary>
        private FLP _flpTotalHours = new FLP();
        private FLP _flpTurbidity  = new FLP();
        private FLP _flpResults    = new FLP();

        public frmMembrane5()
        {
            InitializeComponent();

            // Every box routes TextChanged to OnUpdate. The FLP boxes are read-only, so only code
            // that assigns Text triggers them.
            txtMembraneNumber.TextChanged += new System.EventHandler(OnUpdate);

            atbTotalHoursFLP.TextChanged += new System.EventHandler(OnUpdate);
            atbTurbidityFLP.TextChanged  += new System.EventHandler(OnUpdate);
            atbResultsFLP.TextChanged    += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                // Set first so that filling the boxes below does not mark the dialog dirty, since
                // every assignment raises TextChanged into OnUpdate.
                IsLoadingData = true;

                XmlNode dataNode = null;
                dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                // If the Reporting node is absent, no box or field is touched.
                if(dataNode != null)
                {
                    txtMembraneNumber.Text   = dataNode.SelectNodeTextOrReportError("C5.Membrane");

                    string facName = String.Empty;
                    string locName = String.Empty;
                    string parName = String.Empty;

                    // Read as facility, location, parameter to match the argument order of the FLP
                    // constructor. The three locals are reused for each selection.
                    facName = dataNode.SelectNodeTextOrReportError("C5.HoursFacName");
                    locName = dataNode.SelectNodeTextOrReportError("C5.HoursLocName");
                    parName = dataNode.SelectNodeTextOrReportError("C5.HoursParName");
                    _flpTotalHours = new FLP(facName, locName, parName);
                    // Only the display string goes into the box; the parts stay in the field for
                    // UpdateData.
                    atbTotalHoursFLP.Text = _flpTotalHours.ToString();

                    facName = dataNode.SelectNodeTextOrReportError("C5.TurbidityFacName");
                    locName = dataNode.SelectNodeTextOrReportError("C5.TurbidityLocName");
                    parName = dataNode.SelectNodeTextOrReportError("C5.TurbidityParName");
                    _flpTurbidity = new FLP(facName, locName, parName);
                    atbTurbidityFLP.Text = _flpTurbidity.ToString();

                    facName = dataNode.SelectNodeTextOrReportError("C5.ResultsFacName");
                    locName = dataNode.SelectNodeTextOrReportError("C5.ResultsLocName");
                    parName = dataNode.SelectNodeTextOrReportError("C5.ResultsParName");
                    _flpResults = new FLP(facName, locName, parName);
                    atbResultsFLP.Text = _flpResults.ToString();
                }

                // Cleared after loading, so changes from here on set IsDirty.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Mutates ReportSource in place and returns it; null input returns null untouched.
        /// </summary>
        public override XmlDocument UpdateData( XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                XmlNode xnDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xnDataNode != null)
                {
                    XmlNode xnReportingNode;
                    
                    // Only existing elements are written. An absent C5 element is skipped, never
                    // added.
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.Membrane");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = txtMembraneNumber.Text;

                    // Values come from the FLP fields rather than the box text, which holds only
                    // the ToString form.
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.HoursFacName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpTotalHours.FacName;
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.HoursLocName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpTotalHours.LocName;
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.HoursParName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpTotalHours.ParName;

                    xnReportingNode = xnDataNode.SelectSingleNode("C5.TurbidityFacName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpTurbidity.FacName;
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.TurbidityLocName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpTurbidity.LocName;
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.TurbidityParName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpTurbidity.ParName;

                    xnReportingNode = xnDataNode.SelectSingleNode("C5.ResultsFacName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpResults.FacName;
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.ResultsLocName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpResults.LocName;
                    xnReportingNode = xnDataNode.SelectSingleNode("C5.ResultsParName");
                    if (xnReportingNode != null)
                        xnReportingNode.InnerText = _flpResults.ParName;
                }
            }

            return ReportSource;
        }

        #region Events

        /// <summary>
        /// A non-null FLP from GetFLP replaces the field and refreshes the box, which marks the
        /// dialog dirty when the text changes. A null result changes nothing.
        /// </summary>
        private void atbTotalHoursFLP_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = GetFLP(_flpTotalHours, false, true);

            if(flp != null)
            {
                _flpTotalHours = flp;
                atbTotalHoursFLP.Text = _flpTotalHours.ToString();
            }
        }

        private void atbTurbidityFLP_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = GetFLP(_flpTurbidity, false, true);

            if(flp != null)
            {
                _flpTurbidity = flp;
                atbTurbidityFLP.Text = _flpTurbidity.ToString();
            }
        }

        private void atbResultsFLP_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = GetFLP(_flpResults, false, true);

            if(flp != null)
            {
                _flpResults = flp;
                atbResultsFLP.Text = _flpResults.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Resets the fields to default FLP instances, which UpdateData would then save, and blanks
        /// all four boxes.
        /// </summary>
        public override void Clear()
        {
            _flpTotalHours = new FLP();
            _flpTurbidity  = new FLP();
            _flpResults    = new FLP();

            txtMembraneNumber.Text   = null;
            atbTotalHoursFLP.Text = null;
            atbTurbidityFLP.Text  = null;
            atbResultsFLP.Text    = null;
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // While loading, text changes are ignored; otherwise any change sets IsDirty, which no
            // code here resets.
            if(!IsLoadingData)
                IsDirty = true;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is never assigned in InitializeComponent, so the null check skips it
                // before base.Dispose runs.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeading = new System.Windows.Forms.Label();
            this.txtMembraneNumber = new System.Windows.Forms.TextBox();
            this.lblMembraneNumber = new System.Windows.Forms.Label();
            this.atbTotalHoursFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTotalHoursFLP = new System.Windows.Forms.Label();
            this.atbTurbidityFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityFLP = new System.Windows.Forms.Label();
            this.atbResultsFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblResultsFLP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(12, 9);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(51, 13);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Column 5";
            // 
            // txtMembraneNumber
            // 
            this.txtMembraneNumber.Location = new System.Drawing.Point(107, 67);
            this.txtMembraneNumber.Name = "txtMembraneNumber";
            this.txtMembraneNumber.Size = new System.Drawing.Size(50, 20);
            this.txtMembraneNumber.TabIndex = 0;
            // 
            // lblMembraneNumber
            // 
            this.lblMembraneNumber.AutoSize = true;
            this.lblMembraneNumber.Location = new System.Drawing.Point(17, 70);
            this.lblMembraneNumber.Name = "lblMembraneNumber";
            this.lblMembraneNumber.Size = new System.Drawing.Size(80, 13);
            this.lblMembraneNumber.TabIndex = 0;
            this.lblMembraneNumber.Text = "Membrane No.:";
            // 
            // atbTotalHoursFLP
            // 
            this.atbTotalHoursFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTotalHoursFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTotalHoursFLP.Location = new System.Drawing.Point(25, 126);
            this.atbTotalHoursFLP.Name = "atbTotalHoursFLP";
            this.atbTotalHoursFLP.ReadOnly = true;
            this.atbTotalHoursFLP.Size = new System.Drawing.Size(340, 20);
            this.atbTotalHoursFLP.TabIndex = 1;
            this.atbTotalHoursFLP.Click += new System.EventHandler(this.atbTotalHoursFLP_OnButtonClick);
            // 
            // lblTotalHoursFLP
            // 
            this.lblTotalHoursFLP.AutoSize = true;
            this.lblTotalHoursFLP.Location = new System.Drawing.Point(17, 110);
            this.lblTotalHoursFLP.Name = "lblTotalHoursFLP";
            this.lblTotalHoursFLP.Size = new System.Drawing.Size(226, 13);
            this.lblTotalHoursFLP.TabIndex = 1;
            this.lblTotalHoursFLP.Text = "Total Hours Filter (Facility:Location:Parameter):";
            // 
            // atbTurbidityFLP
            // 
            this.atbTurbidityFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityFLP.Location = new System.Drawing.Point(25, 185);
            this.atbTurbidityFLP.Name = "atbTurbidityFLP";
            this.atbTurbidityFLP.ReadOnly = true;
            this.atbTurbidityFLP.Size = new System.Drawing.Size(340, 20);
            this.atbTurbidityFLP.TabIndex = 2;
            this.atbTurbidityFLP.Click += new System.EventHandler(this.atbTurbidityFLP_OnButtonClick);
            // 
            // lblTurbidityFLP
            // 
            this.lblTurbidityFLP.AutoSize = true;
            this.lblTurbidityFLP.Location = new System.Drawing.Point(17, 169);
            this.lblTurbidityFLP.Name = "lblTurbidityFLP";
            this.lblTurbidityFLP.Size = new System.Drawing.Size(265, 13);
            this.lblTurbidityFLP.TabIndex = 2;
            this.lblTurbidityFLP.Text = "Maximum Turbidity (NTU) (Facility:Location:Parameter):";
            // 
            // atbResultsFLP
            // 
            this.atbResultsFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbResultsFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbResultsFLP.Location = new System.Drawing.Point(25, 244);
            this.atbResultsFLP.Name = "atbResultsFLP";
            this.atbResultsFLP.ReadOnly = true;
            this.atbResultsFLP.Size = new System.Drawing.Size(340, 20);
            this.atbResultsFLP.TabIndex = 3;
            this.atbResultsFLP.Click += new System.EventHandler(this.atbResultsFLP_OnButtonClick);
            // 
            // lblResultsFLP
            // 
            this.lblResultsFLP.AutoSize = true;
            this.lblResultsFLP.Location = new System.Drawing.Point(17, 228);
            this.lblResultsFLP.Name = "lblResultsFLP";
            this.lblResultsFLP.Size = new System.Drawing.Size(340, 13);
            this.lblResultsFLP.TabIndex = 3;
            this.lblResultsFLP.Text = "Number of Hours Results were Recorded (Facility:Location:Parameter):";
            // 
            // frmMembrane5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbResultsFLP);
            this.Controls.Add(this.lblResultsFLP);
            this.Controls.Add(this.atbTurbidityFLP);
            this.Controls.Add(this.lblTurbidityFLP);
            this.Controls.Add(this.atbTotalHoursFLP);
            this.Controls.Add(this.lblTotalHoursFLP);
            this.Controls.Add(this.txtMembraneNumber);
            this.Controls.Add(this.lblMembraneNumber);
            this.Controls.Add(this.lblHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMembrane5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmMembrane5";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
