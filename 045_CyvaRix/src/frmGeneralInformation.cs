/*
 * Shows and edits twelve text values kept as child elements of the CyvaRix/Data/GeneralInformation
 * element of a report XML document: the system name, WSID, county, regional office, and four
 * source names with their four source WSIDs. LoadData copies each element's text into its text box
 * while the base class flag IsLoadingData is raised. This keeps the TextChanged events from those
 * assignments from reaching IsDirty. After that, any user edit goes through OnUpdate and sets
 * IsDirty. UpdateData writes the current box texts back into the same document in place, and Clear
 * empties every box.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

#endregion

namespace CyvaRix
{
	/// <summary>
	/// Lets the user enter the general information of the water system and its purchased sources.
	/// </summary>
	public class frmGeneralInformation : baseReportDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls built and positioned by InitializeComponent; each text box is paired with one
        /// child element of GeneralInformation, read in LoadData and written in UpdateData.
        /// </summary>
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblSystemName;
        private TextBox txtSystemName;
        private Label lblCounty;
        private TextBox txtCounty;
        private Label lblRegionalOffice;
        private TextBox txtRegionalOffice;
        private TextBox txtWSID;
        private Label lblWSIDNumber;
        private TextBox txtPWSource1Name;
        private Label label1;
        private TextBox txtPWSource2Name;
        private Label label2;
        private TextBox txtPWSource3Name;
        private Label label3;
        private TextBox txtPWSource4Name;
        private Label label4;
        private TextBox txtSource4WSID;
        private Label label5;
        private TextBox txtSource3WSID;
        private Label label6;
        private TextBox txtSource2WSID;
        private Label label7;
        private TextBox txtSource1WSID;
        private Label label8;

		/// <summary>
		/// Constructor
		/// </summary>
		public frmGeneralInformation()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// The handlers can only be attached after InitializeComponent, because the text box
			// fields are null until it creates them; all twelve boxes share the single OnUpdate
			// handler.
			this.txtSystemName.TextChanged += OnUpdate;
			this.txtCounty.TextChanged += OnUpdate;
			this.txtWSID.TextChanged += OnUpdate;

            this.txtPWSource1Name.TextChanged += OnUpdate;
            this.txtPWSource2Name.TextChanged += OnUpdate;
            this.txtPWSource3Name.TextChanged += OnUpdate;
            this.txtPWSource4Name.TextChanged += OnUpdate;

            this.txtSource1WSID.TextChanged += OnUpdate;
            this.txtSource2WSID.TextChanged += OnUpdate;
            this.txtSource3WSID.TextChanged += OnUpdate;
            this.txtSource4WSID.TextChanged += OnUpdate;

            this.txtRegionalOffice.TextChanged += OnUpdate;
		}

		/// <summary>
		/// Loads the values of the specified XML template into the form.
		/// </summary>
		/// <param name="ReportSource">Report document (loaded XML template).</param>
		/// <param name="ItemID">Item ID.</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
            // The path is relative to the document root; when the GeneralInformation element is
            // not found, nothing is loaded and the boxes keep whatever they showed before.
            XmlNode xmlData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (xmlData != null)
            {
                // Raised before the assignments below, because each one fires TextChanged and
                // OnUpdate ignores events while this flag is true.
                base.IsLoadingData = true;

                // Each box is filled from the child element of the same name; the boxes are
                // independent, so the order of these assignments does not change the result.
                txtSystemName.Text = xmlData.SelectNodeTextOrReportError("SystemName");
                txtWSID.Text = xmlData.SelectNodeTextOrReportError("WSID");
                txtCounty.Text = xmlData.SelectNodeTextOrReportError("County");
                txtPWSource1Name.Text = xmlData.SelectNodeTextOrReportError("PWSource1Name");
                txtPWSource2Name.Text = xmlData.SelectNodeTextOrReportError("PWSource2Name");
                txtPWSource3Name.Text = xmlData.SelectNodeTextOrReportError("PWSource3Name");
                txtPWSource4Name.Text = xmlData.SelectNodeTextOrReportError("PWSource4Name");
                txtSource1WSID.Text = xmlData.SelectNodeTextOrReportError("Source1WSID");
                txtSource2WSID.Text = xmlData.SelectNodeTextOrReportError("Source2WSID");
                txtSource3WSID.Text = xmlData.SelectNodeTextOrReportError("Source3WSID");
                txtSource4WSID.Text = xmlData.SelectNodeTextOrReportError("Source4WSID");
                txtRegionalOffice.Text = xmlData.SelectNodeTextOrReportError("RegionalOffice");
                
                // Lowered only after all twelve boxes are set, so that from here on only user
                // edits mark the form dirty.
                base.IsLoadingData = false;
            }
		}

		/// <summary>
		/// Saves the values of the form to the loaded XML template.
		/// </summary>
		/// <param name="ReportSource">Report XML template.</param>
		/// <returns>XmlDocument</returns>
		/// <param name="ItemID">Item ID.</param>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode xmlData;

            // A null document skips all writes and is returned unchanged as null.
            if (ReportSource != null)
            {
                xmlData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (xmlData != null)
                {
                    // Only elements that already exist are overwritten; no node is created, so a
                    // template lacking, for example, a County element silently drops the county
                    // typed in the form.
                    XmlNode xmlNode = xmlData.SelectSingleNode("SystemName");
                    if (xmlNode != null)
                    {
                        // Setting InnerText replaces all existing content of the element with a
                        // single text node holding the box's text.
                        xmlNode.InnerText = txtSystemName.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("WSID");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtWSID.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("County");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtCounty.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("PWSource1Name");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtPWSource1Name.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("PWSource2Name");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtPWSource2Name.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("PWSource3Name");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtPWSource3Name.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("PWSource4Name");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtPWSource4Name.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("Source1WSID");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtSource1WSID.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("Source2WSID");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtSource2WSID.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("Source3WSID");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtSource3WSID.Text;
                    }

                    xmlNode = xmlData.SelectSingleNode("Source4WSID");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtSource4WSID.Text;
                    }

                    // txtRegionalOffice is multiline with AcceptsReturn, so its text can contain
                    // line breaks, which are stored in the element unchanged.
                    xmlNode = xmlData.SelectSingleNode("RegionalOffice");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtRegionalOffice.Text;
                    }
                }
            }

			// The caller gets back the same XmlDocument instance it passed in, now modified in
			// place.
			return ReportSource;
		}

        /// <summary>
        /// Clear the form for another use.
        /// </summary>
        public override void Clear()
        {
            // Assigning null leaves a TextBox empty. IsLoadingData is not raised here, so any box
            // that held text fires TextChanged and OnUpdate sets IsDirty.
            txtSystemName.Text = null;
            txtWSID.Text = null;
            txtPWSource1Name.Text = null;
            txtPWSource2Name.Text = null;
            txtPWSource3Name.Text = null;
            txtPWSource4Name.Text = null;
            txtSource1WSID.Text = null;
            txtSource2WSID.Text = null;
            txtSource3WSID.Text = null;
            txtSource4WSID.Text = null;
            txtCounty.Text = null;
            txtRegionalOffice.Text = null;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is only non-null when the designer has added container-owned components;
			// the controls themselves are disposed through the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Set some value as dirty to cause the form to update the XML.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData is copying template values are ignored, so only edits
            // after loading mark the form as needing UpdateData.
            if ((IsLoadingData == false))
            {
                IsDirty = true;
            }
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblRegionalOffice = new System.Windows.Forms.Label();
            this.txtRegionalOffice = new System.Windows.Forms.TextBox();
            this.txtWSID = new System.Windows.Forms.TextBox();
            this.lblWSIDNumber = new System.Windows.Forms.Label();
            this.txtPWSource1Name = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPWSource2Name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPWSource3Name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPWSource4Name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSource4WSID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSource3WSID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSource2WSID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSource1WSID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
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
            // lblSystemName
            // 
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Location = new System.Drawing.Point(12, 40);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(75, 13);
            this.lblSystemName.TabIndex = 1;
            this.lblSystemName.Text = "System Name:";
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(20, 56);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(320, 20);
            this.txtSystemName.TabIndex = 2;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 128);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 5;
            this.lblCounty.Text = "County:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(20, 144);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(220, 20);
            this.txtCounty.TabIndex = 6;
            // 
            // lblRegionalOffice
            // 
            this.lblRegionalOffice.AutoSize = true;
            this.lblRegionalOffice.Location = new System.Drawing.Point(12, 348);
            this.lblRegionalOffice.Name = "lblRegionalOffice";
            this.lblRegionalOffice.Size = new System.Drawing.Size(83, 13);
            this.lblRegionalOffice.TabIndex = 23;
            this.lblRegionalOffice.Text = "Regional Office:";
            // 
            // txtRegionalOffice
            // 
            this.txtRegionalOffice.AcceptsReturn = true;
            this.txtRegionalOffice.Location = new System.Drawing.Point(20, 364);
            this.txtRegionalOffice.Multiline = true;
            this.txtRegionalOffice.Name = "txtRegionalOffice";
            this.txtRegionalOffice.Size = new System.Drawing.Size(320, 50);
            this.txtRegionalOffice.TabIndex = 24;
            // 
            // txtWSID
            // 
            this.txtWSID.Location = new System.Drawing.Point(20, 100);
            this.txtWSID.Name = "txtWSID";
            this.txtWSID.Size = new System.Drawing.Size(130, 20);
            this.txtWSID.TabIndex = 4;
            // 
            // lblWSIDNumber
            // 
            this.lblWSIDNumber.AutoSize = true;
            this.lblWSIDNumber.Location = new System.Drawing.Point(12, 84);
            this.lblWSIDNumber.Name = "lblWSIDNumber";
            this.lblWSIDNumber.Size = new System.Drawing.Size(49, 13);
            this.lblWSIDNumber.TabIndex = 3;
            this.lblWSIDNumber.Text = "WSID #:";
            // 
            // txtPWSource1Name
            // 
            this.txtPWSource1Name.Location = new System.Drawing.Point(20, 188);
            this.txtPWSource1Name.Name = "txtPWSource1Name";
            this.txtPWSource1Name.Size = new System.Drawing.Size(130, 20);
            this.txtPWSource1Name.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "PW Source #1 Name:";
            // 
            // txtPWSource2Name
            // 
            this.txtPWSource2Name.Location = new System.Drawing.Point(20, 232);
            this.txtPWSource2Name.Name = "txtPWSource2Name";
            this.txtPWSource2Name.Size = new System.Drawing.Size(130, 20);
            this.txtPWSource2Name.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "PW Source #2 Name:";
            // 
            // txtPWSource3Name
            // 
            this.txtPWSource3Name.Location = new System.Drawing.Point(20, 276);
            this.txtPWSource3Name.Name = "txtPWSource3Name";
            this.txtPWSource3Name.Size = new System.Drawing.Size(130, 20);
            this.txtPWSource3Name.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 260);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "PW Source #3 Name:";
            // 
            // txtPWSource4Name
            // 
            this.txtPWSource4Name.Location = new System.Drawing.Point(20, 320);
            this.txtPWSource4Name.Name = "txtPWSource4Name";
            this.txtPWSource4Name.Size = new System.Drawing.Size(130, 20);
            this.txtPWSource4Name.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 304);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "PW Source #4 Name:";
            // 
            // txtSource4WSID
            // 
            this.txtSource4WSID.Location = new System.Drawing.Point(209, 320);
            this.txtSource4WSID.Name = "txtSource4WSID";
            this.txtSource4WSID.Size = new System.Drawing.Size(130, 20);
            this.txtSource4WSID.TabIndex = 22;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(201, 304);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Source #4 WSID#:";
            // 
            // txtSource3WSID
            // 
            this.txtSource3WSID.Location = new System.Drawing.Point(209, 276);
            this.txtSource3WSID.Name = "txtSource3WSID";
            this.txtSource3WSID.Size = new System.Drawing.Size(130, 20);
            this.txtSource3WSID.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(201, 260);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Source #3 WSID#:";
            // 
            // txtSource2WSID
            // 
            this.txtSource2WSID.Location = new System.Drawing.Point(209, 232);
            this.txtSource2WSID.Name = "txtSource2WSID";
            this.txtSource2WSID.Size = new System.Drawing.Size(130, 20);
            this.txtSource2WSID.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(201, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Source #2 WSID#:";
            // 
            // txtSource1WSID
            // 
            this.txtSource1WSID.Location = new System.Drawing.Point(209, 188);
            this.txtSource1WSID.Name = "txtSource1WSID";
            this.txtSource1WSID.Size = new System.Drawing.Size(130, 20);
            this.txtSource1WSID.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(201, 172);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Source #1 WSID#:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSource4WSID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSource3WSID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSource2WSID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtSource1WSID);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPWSource4Name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPWSource3Name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPWSource2Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPWSource1Name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWSID);
            this.Controls.Add(this.lblWSIDNumber);
            this.Controls.Add(this.txtRegionalOffice);
            this.Controls.Add(this.lblRegionalOffice);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtSystemName);
            this.Controls.Add(this.lblSystemName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
