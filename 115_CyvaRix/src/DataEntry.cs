/*
 * Two borderless Windows Forms pages copy text between text boxes and the child elements of one
 * section of an XmlDocument. frmSystemPopulations works on CyvaRix/Data/SystemPopulation and
 * frmGeneralInformation works on CyvaRix/Data/GeneralInformation. Each page overrides LoadData to
 * fill its boxes from the section, UpdateData to write the boxes back into the same document, and
 * Clear to empty them. Every box's TextChanged event goes to OnUpdate, which sets IsDirty unless
 * IsLoadingData is set, so only edits made after loading count as changes. The section and its
 * child elements must already exist, because UpdateData only overwrites nodes and never adds them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Page for meter counts by customer class, system population, and up to eight consecutive
    /// systems, each given as a PWSID and a meter count. It reads and writes the
    /// CyvaRix/Data/SystemPopulation element.
    /// </summary>
    public class frmSystemPopulations : baseReportDialog
    {
        /// <summary>
        /// Container passed to Dispose; when it is null, Dispose goes straight on to the base
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// Group box holding the residential, commercial and industrial meter boxes; their TabIndex
        /// values 1 to 3 count within the group, not within the form.
        /// </summary>
        private System.Windows.Forms.GroupBox grpbx1;
        private System.Windows.Forms.Label lblCommercial;
        private System.Windows.Forms.TextBox txtCommercial;
        private System.Windows.Forms.Label lblResidential;
        private System.Windows.Forms.TextBox txtResidential;
        private System.Windows.Forms.Label lblIndustrial;
        private System.Windows.Forms.TextBox txtIndustrial;
        private System.Windows.Forms.Label lblSysetmPopulation;
        private System.Windows.Forms.TextBox txtSysetmPopulation;
        private System.Windows.Forms.Label lblTotalPopulationServed;
        private System.Windows.Forms.TextBox txtTotalPopulationServed;
        private System.Windows.Forms.Label lblPWSID;
        /// <summary>
        /// txtPWSIDn and txtMetersn form row n of the consecutive-system table and map to the
        /// PWSIDn and Metersn child elements, for n from 1 to 8.
        /// </summary>
        private System.Windows.Forms.TextBox txtPWSID1;
        private System.Windows.Forms.Label lblMeters;
        private System.Windows.Forms.TextBox txtMeters1;
        private System.Windows.Forms.Label lblDesc1;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.TextBox txtPWSID2;
        private System.Windows.Forms.TextBox txtPWSID4;
        private System.Windows.Forms.TextBox txtPWSID3;
        private System.Windows.Forms.TextBox txtPWSID8;
        private System.Windows.Forms.TextBox txtPWSID7;
        private System.Windows.Forms.TextBox txtPWSID6;
        private System.Windows.Forms.TextBox txtPWSID5;
        private System.Windows.Forms.TextBox txtMeters2;
        private System.Windows.Forms.TextBox txtMeters3;
        private System.Windows.Forms.TextBox txtMeters4;
        private System.Windows.Forms.TextBox txtMeters5;
        private System.Windows.Forms.TextBox txtMeters6;
        private System.Windows.Forms.TextBox txtMeters7;
        private System.Windows.Forms.TextBox txtMeters8;
    
        public frmSystemPopulations()
        {
            // Handlers are attached after InitializeComponent because the text box fields are null
            // until it runs; attaching them first would throw a NullReferenceException.
            this.InitializeComponent();

            // All 21 boxes share OnUpdate, so a change in any of them marks the page dirty; a new
            // box needs a line here as well as entries in LoadData, UpdateData and Clear.
            this.txtResidential.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtCommercial.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtIndustrial.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtSysetmPopulation.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtTotalPopulationServed.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID1.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters1.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID2.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters2.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID3.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters3.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID4.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters4.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID5.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters5.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID6.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters6.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID7.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters7.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSID8.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMeters8.TextChanged += new System.EventHandler(this.OnUpdate);
        }


        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the boxes as they are and does not touch IsLoadingData.
            if (ReportSource is null)
            {
                return;
            }

            // Set before any Text assignment: each assignment fires TextChanged, and without the
            // flag, loading a report would mark the page dirty.
            IsLoadingData = true;

            // The path is relative to the document node, so the root element must be CyvaRix; if
            // no SystemPopulation element is found, the boxes keep whatever they held before.
            XmlNode InfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation");

            if (InfoNode != null)
            {
                // Each box takes the text of the child element named in the call; for example, the
                // MetersResidential child fills txtResidential.
                txtResidential.Text = InfoNode.SelectNodeTextOrReportError("MetersResidential");
                txtCommercial.Text = InfoNode.SelectNodeTextOrReportError("MetersCommercial");
                txtIndustrial.Text = InfoNode.SelectNodeTextOrReportError("MetersIndustrial");
                txtSysetmPopulation.Text = InfoNode.SelectNodeTextOrReportError("SystemPop");
                txtTotalPopulationServed.Text = InfoNode.SelectNodeTextOrReportError("TotalPop");
                txtPWSID1.Text = InfoNode.SelectNodeTextOrReportError("PWSID1");
                txtMeters1.Text = InfoNode.SelectNodeTextOrReportError("Meters1");
                txtPWSID2.Text = InfoNode.SelectNodeTextOrReportError("PWSID2");
                txtMeters2.Text = InfoNode.SelectNodeTextOrReportError("Meters2");
                txtPWSID3.Text = InfoNode.SelectNodeTextOrReportError("PWSID3");
                txtMeters3.Text = InfoNode.SelectNodeTextOrReportError("Meters3");
                txtPWSID4.Text = InfoNode.SelectNodeTextOrReportError("PWSID4");
                txtMeters4.Text = InfoNode.SelectNodeTextOrReportError("Meters4");
                txtPWSID5.Text = InfoNode.SelectNodeTextOrReportError("PWSID5");
                txtMeters5.Text = InfoNode.SelectNodeTextOrReportError("Meters5");
                txtPWSID6.Text = InfoNode.SelectNodeTextOrReportError("PWSID6");
                txtMeters6.Text = InfoNode.SelectNodeTextOrReportError("Meters6");
                txtPWSID7.Text = InfoNode.SelectNodeTextOrReportError("PWSID7");
                txtMeters7.Text = InfoNode.SelectNodeTextOrReportError("Meters7");
                txtPWSID8.Text = InfoNode.SelectNodeTextOrReportError("PWSID8");
                txtMeters8.Text = InfoNode.SelectNodeTextOrReportError("Meters8");
            }

            // Cleared only after the last assignment, so later keystrokes count as edits again.
            IsLoadingData = false;
        }

        /// <summary>
        /// Writes the boxes back into ReportSource in place and returns that same instance rather
        /// than a copy.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource is null)
            {
                // Null in, null out.
                return ReportSource;
            }

            // If the section is missing, the document comes back unchanged; no element is created.
            XmlNode MonthNode = ReportSource.SelectSingleNode("CyvaRix/Data/SystemPopulation");

            if(MonthNode != null)
            {
                // Each child is looked up by name and overwritten only if present, so a missing
                // child is skipped while the others are still written; setting InnerText replaces
                // the element's existing content with plain text.
                XmlNode fieldNode = MonthNode.SelectSingleNode("MetersResidential");
                if (fieldNode != null)
                {
                    // An empty box writes an empty string, which leaves an empty element rather
                    // than removing it.
                    fieldNode.InnerText = txtResidential.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("MetersCommercial");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtCommercial.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("MetersIndustrial");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtIndustrial.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("SystemPop");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtSysetmPopulation.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("TotalPop");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtTotalPopulationServed.Text;
                }

                // Rows 1 to 8 are written in pairs, PWSID then Meters, in the same order that
                // LoadData reads them.
                fieldNode = MonthNode.SelectSingleNode("PWSID1");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID1.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters1");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters1.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID2");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID2.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters2");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters2.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID3");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID3.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters3");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters3.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID4");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID4.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters4");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters4.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID5");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID5.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters5");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters5.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID6");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID6.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters6");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters6.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID7");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID7.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters7");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters7.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PWSID8");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID8.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("Meters8");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtMeters8.Text;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so emptying a box that held text fires TextChanged, and
        /// OnUpdate then sets IsDirty unless the flag was already set.
        /// </summary>
        public override void Clear()
        {
            // Assigning null leaves the TextBox empty; its Text then reads back as an empty
            // string.
            txtResidential.Text = null;
            txtCommercial.Text = null;
            txtIndustrial.Text = null;
            txtSysetmPopulation.Text = null;
            txtTotalPopulationServed.Text = null;

            txtPWSID1.Text = null;
            txtMeters1.Text = null;
            txtPWSID2.Text = null;
            txtMeters2.Text = null;
            txtPWSID3.Text = null;
            txtMeters3.Text = null;
            txtPWSID4.Text = null;
            txtMeters4.Text = null;
            txtPWSID5.Text = null;
            txtMeters5.Text = null;
            txtPWSID6.Text = null;
            txtMeters6.Text = null;
            txtPWSID7.Text = null;
            txtMeters7.Text = null;
            txtPWSID8.Text = null;
            txtMeters8.Text = null;
        }

        /// <summary>
        /// Shared TextChanged handler for every box on the page; sender and e are not used. While
        /// IsLoadingData is set it does nothing, and it only ever sets IsDirty to true, never back
        /// to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Disposes the container only when called with disposing true and when the container
        /// exists, then always passes on to the base class so the form's own resources are
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the three meter boxes sit in grpbx1, the two population boxes to its
        /// right, and eight PWSID and meter rows below. Rows run 26 pixels apart at 268, 294, 320
        /// and 346, then a 42-pixel gap to 388 before 414, 440 and 466. Tab order pairs each row,
        /// with PWSID n at TabIndex 2n+2 and Meters n at 2n+3, so PWSID3 is 8 and Meters3 is 9.
        /// SuspendLayout and ResumeLayout bracket the changes so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.grpbx1 = new System.Windows.Forms.GroupBox();
            this.lblCommercial = new System.Windows.Forms.Label();
            this.txtCommercial = new System.Windows.Forms.TextBox();
            this.lblResidential = new System.Windows.Forms.Label();
            this.txtResidential = new System.Windows.Forms.TextBox();
            this.lblIndustrial = new System.Windows.Forms.Label();
            this.txtIndustrial = new System.Windows.Forms.TextBox();
            this.lblSysetmPopulation = new System.Windows.Forms.Label();
            this.txtSysetmPopulation = new System.Windows.Forms.TextBox();
            this.lblTotalPopulationServed = new System.Windows.Forms.Label();
            this.txtTotalPopulationServed = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID1 = new System.Windows.Forms.TextBox();
            this.lblMeters = new System.Windows.Forms.Label();
            this.txtMeters1 = new System.Windows.Forms.TextBox();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.txtPWSID2 = new System.Windows.Forms.TextBox();
            this.txtPWSID4 = new System.Windows.Forms.TextBox();
            this.txtPWSID3 = new System.Windows.Forms.TextBox();
            this.txtPWSID8 = new System.Windows.Forms.TextBox();
            this.txtPWSID7 = new System.Windows.Forms.TextBox();
            this.txtPWSID6 = new System.Windows.Forms.TextBox();
            this.txtPWSID5 = new System.Windows.Forms.TextBox();
            this.txtMeters2 = new System.Windows.Forms.TextBox();
            this.txtMeters3 = new System.Windows.Forms.TextBox();
            this.txtMeters4 = new System.Windows.Forms.TextBox();
            this.txtMeters5 = new System.Windows.Forms.TextBox();
            this.txtMeters6 = new System.Windows.Forms.TextBox();
            this.txtMeters7 = new System.Windows.Forms.TextBox();
            this.txtMeters8 = new System.Windows.Forms.TextBox();
            this.grpbx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(142, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "System Populations / Meters";
            // 
            // grpbx1
            // 
            this.grpbx1.Controls.Add(this.lblCommercial);
            this.grpbx1.Controls.Add(this.txtCommercial);
            this.grpbx1.Controls.Add(this.lblResidential);
            this.grpbx1.Controls.Add(this.txtResidential);
            this.grpbx1.Controls.Add(this.lblIndustrial);
            this.grpbx1.Controls.Add(this.txtIndustrial);
            this.grpbx1.Location = new System.Drawing.Point(12, 45);
            this.grpbx1.Name = "grpbx1";
            this.grpbx1.Size = new System.Drawing.Size(163, 108);
            this.grpbx1.TabIndex = 1;
            this.grpbx1.TabStop = false;
            this.grpbx1.Text = "Number of Meters";
            // 
            // lblCommercial
            // 
            this.lblCommercial.AutoSize = true;
            this.lblCommercial.Location = new System.Drawing.Point(6, 52);
            this.lblCommercial.Name = "lblCommercial";
            this.lblCommercial.Size = new System.Drawing.Size(64, 13);
            this.lblCommercial.TabIndex = 2;
            this.lblCommercial.Text = "Commercial:";
            // 
            // txtCommercial
            // 
            this.txtCommercial.Location = new System.Drawing.Point(74, 49);
            this.txtCommercial.Name = "txtCommercial";
            this.txtCommercial.Size = new System.Drawing.Size(75, 20);
            this.txtCommercial.TabIndex = 2;
            // 
            // lblResidential
            // 
            this.lblResidential.AutoSize = true;
            this.lblResidential.Location = new System.Drawing.Point(6, 26);
            this.lblResidential.Name = "lblResidential";
            this.lblResidential.Size = new System.Drawing.Size(62, 13);
            this.lblResidential.TabIndex = 1;
            this.lblResidential.Text = "Residential:";
            // 
            // txtResidential
            // 
            this.txtResidential.Location = new System.Drawing.Point(74, 23);
            this.txtResidential.Name = "txtResidential";
            this.txtResidential.Size = new System.Drawing.Size(75, 20);
            this.txtResidential.TabIndex = 1;
            // 
            // lblIndustrial
            // 
            this.lblIndustrial.AutoSize = true;
            this.lblIndustrial.Location = new System.Drawing.Point(6, 78);
            this.lblIndustrial.Name = "lblIndustrial";
            this.lblIndustrial.Size = new System.Drawing.Size(52, 13);
            this.lblIndustrial.TabIndex = 3;
            this.lblIndustrial.Text = "Industrial:";
            // 
            // txtIndustrial
            // 
            this.txtIndustrial.Location = new System.Drawing.Point(74, 75);
            this.txtIndustrial.Name = "txtIndustrial";
            this.txtIndustrial.Size = new System.Drawing.Size(75, 20);
            this.txtIndustrial.TabIndex = 3;
            // 
            // lblSysetmPopulation
            // 
            this.lblSysetmPopulation.AutoSize = true;
            this.lblSysetmPopulation.Location = new System.Drawing.Point(191, 47);
            this.lblSysetmPopulation.Name = "lblSysetmPopulation";
            this.lblSysetmPopulation.Size = new System.Drawing.Size(97, 13);
            this.lblSysetmPopulation.TabIndex = 2;
            this.lblSysetmPopulation.Text = "System Population:";
            // 
            // txtSysetmPopulation
            // 
            this.txtSysetmPopulation.Location = new System.Drawing.Point(199, 63);
            this.txtSysetmPopulation.Name = "txtSysetmPopulation";
            this.txtSysetmPopulation.Size = new System.Drawing.Size(142, 20);
            this.txtSysetmPopulation.TabIndex = 2;
            // 
            // lblTotalPopulationServed
            // 
            this.lblTotalPopulationServed.AutoSize = true;
            this.lblTotalPopulationServed.Location = new System.Drawing.Point(191, 97);
            this.lblTotalPopulationServed.Name = "lblTotalPopulationServed";
            this.lblTotalPopulationServed.Size = new System.Drawing.Size(169, 13);
            this.lblTotalPopulationServed.TabIndex = 3;
            this.lblTotalPopulationServed.Text = "Total Pop. Served in Consec. Sys:";
            // 
            // txtTotalPopulationServed
            // 
            this.txtTotalPopulationServed.Location = new System.Drawing.Point(199, 113);
            this.txtTotalPopulationServed.Name = "txtTotalPopulationServed";
            this.txtTotalPopulationServed.Size = new System.Drawing.Size(142, 20);
            this.txtTotalPopulationServed.TabIndex = 3;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(18, 252);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(56, 13);
            this.lblPWSID.TabIndex = 4;
            this.lblPWSID.Text = "PWSID #:";
            // 
            // txtPWSID1
            // 
            this.txtPWSID1.Location = new System.Drawing.Point(26, 268);
            this.txtPWSID1.Name = "txtPWSID1";
            this.txtPWSID1.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID1.TabIndex = 4;
            // 
            // lblMeters
            // 
            this.lblMeters.AutoSize = true;
            this.lblMeters.Location = new System.Drawing.Point(245, 252);
            this.lblMeters.Name = "lblMeters";
            this.lblMeters.Size = new System.Drawing.Size(64, 13);
            this.lblMeters.TabIndex = 5;
            this.lblMeters.Text = "# of Meters:";
            // 
            // txtMeters1
            // 
            this.txtMeters1.Location = new System.Drawing.Point(253, 268);
            this.txtMeters1.Name = "txtMeters1";
            this.txtMeters1.Size = new System.Drawing.Size(100, 20);
            this.txtMeters1.TabIndex = 5;
            // 
            // lblDesc1
            // 
            this.lblDesc1.AutoSize = true;
            this.lblDesc1.Location = new System.Drawing.Point(12, 201);
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new System.Drawing.Size(161, 13);
            this.lblDesc1.TabIndex = 0;
            this.lblDesc1.Text = "Consecutive System Populations";
            // 
            // lblDesc2
            // 
            this.lblDesc2.AutoSize = true;
            this.lblDesc2.Location = new System.Drawing.Point(12, 214);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(274, 13);
            this.lblDesc2.TabIndex = 0;
            this.lblDesc2.Text = "(Information on the systems/area to whom you sell water)";
            // 
            // txtPWSID2
            // 
            this.txtPWSID2.Location = new System.Drawing.Point(26, 294);
            this.txtPWSID2.Name = "txtPWSID2";
            this.txtPWSID2.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID2.TabIndex = 6;
            // 
            // txtPWSID4
            // 
            this.txtPWSID4.Location = new System.Drawing.Point(26, 346);
            this.txtPWSID4.Name = "txtPWSID4";
            this.txtPWSID4.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID4.TabIndex = 10;
            // 
            // txtPWSID3
            // 
            this.txtPWSID3.Location = new System.Drawing.Point(26, 320);
            this.txtPWSID3.Name = "txtPWSID3";
            this.txtPWSID3.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID3.TabIndex = 8;
            // 
            // txtPWSID8
            // 
            this.txtPWSID8.Location = new System.Drawing.Point(26, 466);
            this.txtPWSID8.Name = "txtPWSID8";
            this.txtPWSID8.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID8.TabIndex = 18;
            // 
            // txtPWSID7
            // 
            this.txtPWSID7.Location = new System.Drawing.Point(26, 440);
            this.txtPWSID7.Name = "txtPWSID7";
            this.txtPWSID7.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID7.TabIndex = 16;
            // 
            // txtPWSID6
            // 
            this.txtPWSID6.Location = new System.Drawing.Point(26, 414);
            this.txtPWSID6.Name = "txtPWSID6";
            this.txtPWSID6.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID6.TabIndex = 14;
            // 
            // txtPWSID5
            // 
            this.txtPWSID5.Location = new System.Drawing.Point(26, 388);
            this.txtPWSID5.Name = "txtPWSID5";
            this.txtPWSID5.Size = new System.Drawing.Size(208, 20);
            this.txtPWSID5.TabIndex = 12;
            // 
            // txtMeters2
            // 
            this.txtMeters2.Location = new System.Drawing.Point(253, 294);
            this.txtMeters2.Name = "txtMeters2";
            this.txtMeters2.Size = new System.Drawing.Size(100, 20);
            this.txtMeters2.TabIndex = 7;
            // 
            // txtMeters3
            // 
            this.txtMeters3.Location = new System.Drawing.Point(253, 320);
            this.txtMeters3.Name = "txtMeters3";
            this.txtMeters3.Size = new System.Drawing.Size(100, 20);
            this.txtMeters3.TabIndex = 9;
            // 
            // txtMeters4
            // 
            this.txtMeters4.Location = new System.Drawing.Point(253, 346);
            this.txtMeters4.Name = "txtMeters4";
            this.txtMeters4.Size = new System.Drawing.Size(100, 20);
            this.txtMeters4.TabIndex = 11;
            // 
            // txtMeters5
            // 
            this.txtMeters5.Location = new System.Drawing.Point(253, 388);
            this.txtMeters5.Name = "txtMeters5";
            this.txtMeters5.Size = new System.Drawing.Size(100, 20);
            this.txtMeters5.TabIndex = 13;
            // 
            // txtMeters6
            // 
            this.txtMeters6.Location = new System.Drawing.Point(253, 414);
            this.txtMeters6.Name = "txtMeters6";
            this.txtMeters6.Size = new System.Drawing.Size(100, 20);
            this.txtMeters6.TabIndex = 15;
            // 
            // txtMeters7
            // 
            this.txtMeters7.Location = new System.Drawing.Point(253, 440);
            this.txtMeters7.Name = "txtMeters7";
            this.txtMeters7.Size = new System.Drawing.Size(100, 20);
            this.txtMeters7.TabIndex = 17;
            // 
            // txtMeters8
            // 
            this.txtMeters8.Location = new System.Drawing.Point(253, 466);
            this.txtMeters8.Name = "txtMeters8";
            this.txtMeters8.Size = new System.Drawing.Size(100, 20);
            this.txtMeters8.TabIndex = 19;
            // 
            // frmSystemPopulations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtMeters8);
            this.Controls.Add(this.txtMeters7);
            this.Controls.Add(this.txtMeters6);
            this.Controls.Add(this.txtMeters5);
            this.Controls.Add(this.txtMeters4);
            this.Controls.Add(this.txtMeters3);
            this.Controls.Add(this.txtMeters2);
            this.Controls.Add(this.txtPWSID5);
            this.Controls.Add(this.txtPWSID6);
            this.Controls.Add(this.txtPWSID7);
            this.Controls.Add(this.txtPWSID8);
            this.Controls.Add(this.txtPWSID3);
            this.Controls.Add(this.txtPWSID4);
            this.Controls.Add(this.txtPWSID2);
            this.Controls.Add(this.lblDesc2);
            this.Controls.Add(this.lblDesc1);
            this.Controls.Add(this.lblMeters);
            this.Controls.Add(this.txtMeters1);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.txtPWSID1);
            this.Controls.Add(this.lblTotalPopulationServed);
            this.Controls.Add(this.txtTotalPopulationServed);
            this.Controls.Add(this.lblSysetmPopulation);
            this.Controls.Add(this.txtSysetmPopulation);
            this.Controls.Add(this.grpbx1);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSystemPopulations";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmSystemPopulations";
            this.grpbx1.ResumeLayout(false);
            this.grpbx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Page for the PWS ID, plant ID and agency interest. It reads and writes the
    /// CyvaRix/Data/GeneralInformation element.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        /// <summary>
        /// Container passed to Dispose; when it is null, it is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPWSID;
        /// <summary>
        /// txtPWSID, txtPlantID and txtAgencyInterest map to the PWSID, PlantID and AgencyInt
        /// children of the section.
        /// </summary>
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.Label lblPlantID;
        private System.Windows.Forms.TextBox txtPlantID;
        private System.Windows.Forms.Label lblAgencyInterest;
        private System.Windows.Forms.TextBox txtAgencyInterest;

        public frmGeneralInformation()
        {
            // As on the other page, handlers are attached only after InitializeComponent has
            // created the boxes.
            this.InitializeComponent();

            this.txtPWSID.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPlantID.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtAgencyInterest.TextChanged += new System.EventHandler(this.OnUpdate);
        }


        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource is null)
            {
                return;
            }

            XmlNode InfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            // Unlike frmSystemPopulations, this page sets the flag only once the section is found,
            // so a missing section returns without touching IsLoadingData.
            if (InfoNode != null)
            {
                IsLoadingData = true;

                txtPWSID.Text = InfoNode.SelectNodeTextOrReportError("PWSID");
                txtPlantID.Text = InfoNode.SelectNodeTextOrReportError("PlantID");
                // The XML child is AgencyInt, not AgencyInterest; renaming either side breaks the
                // mapping in both LoadData and UpdateData.
                txtAgencyInterest.Text = InfoNode.SelectNodeTextOrReportError("AgencyInt");

                IsLoadingData = false;
            }
        }
    

        /// <summary>
        /// Same write-back rule as the other page: only existing children of GeneralInformation are
        /// overwritten, and the same ReportSource instance is returned, or null when null was
        /// passed.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource is null)
            {
                return ReportSource;
            }

            XmlNode MonthNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if(MonthNode != null)
            {
                XmlNode fieldNode = MonthNode.SelectSingleNode("PWSID");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPWSID.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("PlantID");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtPlantID.Text;
                }

                fieldNode = MonthNode.SelectSingleNode("AgencyInt");
                if (fieldNode != null)
                {
                    fieldNode.InnerText = txtAgencyInterest.Text;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Empties the three boxes; IsLoadingData is not set here, so any box that held text fires
        /// OnUpdate and sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            txtPWSID.Text = null;
            txtPlantID.Text = null;
            txtAgencyInterest.Text = null;
        }

        /// <summary>
        /// Sets IsDirty for any edit made outside LoadData; it never sets IsDirty to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Lays out three label and box pairs down the left side, 49 pixels apart at 68, 117 and
        /// 166, with TabIndex 1 to 3 in that order; the client area is 372 by 535, the same as
        /// frmSystemPopulations.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblPlantID = new System.Windows.Forms.Label();
            this.txtPlantID = new System.Windows.Forms.TextBox();
            this.lblAgencyInterest = new System.Windows.Forms.Label();
            this.txtAgencyInterest = new System.Windows.Forms.TextBox();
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
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(12, 52);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 1;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(20, 68);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(130, 20);
            this.txtPWSID.TabIndex = 1;
            // 
            // lblPlantID
            // 
            this.lblPlantID.AutoSize = true;
            this.lblPlantID.Location = new System.Drawing.Point(12, 101);
            this.lblPlantID.Name = "lblPlantID";
            this.lblPlantID.Size = new System.Drawing.Size(48, 13);
            this.lblPlantID.TabIndex = 2;
            this.lblPlantID.Text = "Plant ID:";
            // 
            // txtPlantID
            // 
            this.txtPlantID.Location = new System.Drawing.Point(20, 117);
            this.txtPlantID.Name = "txtPlantID";
            this.txtPlantID.Size = new System.Drawing.Size(50, 20);
            this.txtPlantID.TabIndex = 2;
            // 
            // lblAgencyInterest
            // 
            this.lblAgencyInterest.AutoSize = true;
            this.lblAgencyInterest.Location = new System.Drawing.Point(12, 150);
            this.lblAgencyInterest.Name = "lblAgencyInterest";
            this.lblAgencyInterest.Size = new System.Drawing.Size(103, 13);
            this.lblAgencyInterest.TabIndex = 3;
            this.lblAgencyInterest.Text = "Agency Interest (AI):";
            // 
            // txtAgencyInterest
            // 
            this.txtAgencyInterest.Location = new System.Drawing.Point(20, 166);
            this.txtAgencyInterest.Name = "txtAgencyInterest";
            this.txtAgencyInterest.Size = new System.Drawing.Size(161, 20);
            this.txtAgencyInterest.TabIndex = 3;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtAgencyInterest);
            this.Controls.Add(this.lblAgencyInterest);
            this.Controls.Add(this.txtPlantID);
            this.Controls.Add(this.lblPlantID);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Same disposal pattern as frmSystemPopulations: the container is disposed only when
        /// disposing is true and it exists, and the base class is called in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
