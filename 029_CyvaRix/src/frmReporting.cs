/*
 * Edits the reporting block of a report: print name, title, certification class, a telephone
 * number split into area code, exchange and number, and two compound types. Each of the eight text
 * boxes maps to one child element of CyvaRix/Data/Reporting. LoadData fills the boxes while
 * IsLoadingData is set, so OnUpdate ignores those changes; later typing sets IsDirty. UpdateData
 * copies the box text back into the document, and Clear empties every box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;


using ZendeLia;
using CyvaRix;

//============================================================================
namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmReporting.
	/// </summary>
	public class frmReporting : ZendeLia.baseReportDialog
	{
		private System.Windows.Forms.Label lblReporting;
        private System.Windows.Forms.Label lblTitle;
        private TextBox txtTitle;
        private System.Windows.Forms.Label lblTelephone;
        /// <summary>
        /// The telephone is kept as three separate boxes and three separate elements. The labels
        /// between them only format the display.
        /// </summary>
        private TextBox txtAreaCode;
        private TextBox txtPhoneExchange;
        private TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblRightParentheses;
        private System.Windows.Forms.Label lblLeftParentheses;
        private System.Windows.Forms.Label lblHyphen;
        private TextBox txtPrintName;
        private System.Windows.Forms.Label lblPrintName;
        private TextBox txtCertificationClass;
        private System.Windows.Forms.Label lblCertificationClass;
        private TextBox txtFluorideType;
        private System.Windows.Forms.Label lblFluorideType;
        private TextBox txtChlorineType;
        private System.Windows.Forms.Label lblChlorineType;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


		public frmReporting()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //hook up event handlers, so that when you make changes the dialog gets marked dirty
            this.txtPrintName.TextChanged += new System.EventHandler(this.OnUpdate);
            // All eight boxes share OnUpdate. A box added to the form needs its own line here, or
            // edits in it will not mark the dialog dirty.
            this.txtTitle.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtCertificationClass.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtAreaCode.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPhoneExchange.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPhoneNumber.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtFluorideType.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtChlorineType.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Fills the text boxes from CyvaRix/Data/Reporting. If that node is missing, the boxes
        /// keep whatever text they already held.
        /// </summary>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Must be set before the first Text assignment below. Each assignment raises
                // TextChanged, and without the flag a plain load would mark the dialog dirty.
                this.IsLoadingData = true;

                // report specific items
                XmlNode xndReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xndReporting != null)
                {
                    this.txtPrintName.Text = xndReporting.SelectNodeTextOrReportError("PrintName");
                    this.txtTitle.Text = xndReporting.SelectNodeTextOrReportError("Title");
                    this.txtCertificationClass.Text = xndReporting.SelectNodeTextOrReportError("CertClass");
                    this.txtAreaCode.Text = xndReporting.SelectNodeTextOrReportError("AreaCode");
                    this.txtPhoneExchange.Text = xndReporting.SelectNodeTextOrReportError("PhoneExchange");
                    this.txtPhoneNumber.Text = xndReporting.SelectNodeTextOrReportError("PhoneNumber");
                    // LoadData and UpdateData must spell the element name "FluoriceType" the same
                    // way. If only one is renamed, the value no longer round-trips.
                    this.txtFluorideType.Text = xndReporting.SelectNodeTextOrReportError("FluoriceType");
                    this.txtChlorineType.Text = xndReporting.SelectNodeTextOrReportError("ChlorineType");
                }
                this.IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // report specific items
                XmlNode xndReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xndReporting != null)
                {
                    // Nodes are matched by name and updated only if present. A document without,
                    // say, a Title element keeps none, and the typed title is dropped.
                    XmlNode xnCurrent = xndReporting.SelectSingleNode("PrintName");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtPrintName.Text;
                    }

                    xnCurrent = xndReporting.SelectSingleNode("Title");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtTitle.Text;
                    }

                    xnCurrent = xndReporting.SelectSingleNode("CertClass");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtCertificationClass.Text;
                    }

                    xnCurrent = xndReporting.SelectSingleNode("AreaCode");
                    if (xnCurrent != null)
                    {
                        // Box text is stored as typed, with no check on length or digits, so "(12)
                        // 34-5" is saved exactly that way.
                        xnCurrent.InnerText = this.txtAreaCode.Text;
                    }

                    xnCurrent = xndReporting.SelectSingleNode("PhoneExchange");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtPhoneExchange.Text;
                    }

                    xnCurrent = xndReporting.SelectSingleNode("PhoneNumber");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtPhoneNumber.Text;
                    }

                    xnCurrent = xndReporting.SelectSingleNode("FluoriceType");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtFluorideType.Text;
                    }
                    xnCurrent = xndReporting.SelectSingleNode("ChlorineType");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this.txtChlorineType.Text;
                    }
                }
            }
            // The same document that was passed in is returned, changed in place, so the caller's
            // reference already holds the new values.
            return ReportSource;
        }

        public override void Clear()
        {
            // Setting Text to null leaves a TextBox empty. Clear does not set IsLoadingData, so
            // every box that held text raises TextChanged, and the dialog becomes dirty.
            this.txtPrintName.Text = null;
            this.txtTitle.Text = null;
            this.txtCertificationClass.Text = null;
            this.txtAreaCode.Text = null;
            this.txtPhoneExchange.Text = null;
            this.txtPhoneNumber.Text = null;
            this.txtFluorideType.Text = null;
            this.txtChlorineType.Text = null;
        }


        /// <summary>
        /// on update handler that sets the dialog to dirty when a value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            //only set to dirty if not loading data
            if (!this.IsLoadingData)
            {
                // Only sets the flag and never clears it. Resetting IsDirty is left to the base
                // dialog's callers.
                this.IsDirty = true;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblReporting = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtPhoneExchange = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblRightParentheses = new System.Windows.Forms.Label();
            this.lblLeftParentheses = new System.Windows.Forms.Label();
            this.lblHyphen = new System.Windows.Forms.Label();
            this.txtPrintName = new System.Windows.Forms.TextBox();
            this.lblPrintName = new System.Windows.Forms.Label();
            this.txtCertificationClass = new System.Windows.Forms.TextBox();
            this.lblCertificationClass = new System.Windows.Forms.Label();
            this.txtFluorideType = new System.Windows.Forms.TextBox();
            this.lblFluorideType = new System.Windows.Forms.Label();
            this.txtChlorineType = new System.Windows.Forms.TextBox();
            this.lblChlorineType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReporting
            // 
            this.lblReporting.AutoSize = true;
            this.lblReporting.Location = new System.Drawing.Point(12, 9);
            this.lblReporting.Name = "lblReporting";
            this.lblReporting.Size = new System.Drawing.Size(53, 13);
            this.lblReporting.TabIndex = 0;
            this.lblReporting.Text = "Reporting";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(15, 109);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.AcceptsReturn = true;
            this.txtTitle.Location = new System.Drawing.Point(23, 125);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(200, 20);
            this.txtTitle.TabIndex = 2;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(15, 227);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(61, 13);
            this.lblTelephone.TabIndex = 4;
            this.lblTelephone.Text = "Telephone:";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(30, 243);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtAreaCode.TabIndex = 4;
            // 
            // txtPhoneExchange
            // 
            this.txtPhoneExchange.Location = new System.Drawing.Point(82, 243);
            this.txtPhoneExchange.Name = "txtPhoneExchange";
            this.txtPhoneExchange.Size = new System.Drawing.Size(40, 20);
            this.txtPhoneExchange.TabIndex = 5;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(138, 243);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(60, 20);
            this.txtPhoneNumber.TabIndex = 6;
            // 
            // lblRightParentheses
            // 
            this.lblRightParentheses.AutoSize = true;
            this.lblRightParentheses.Location = new System.Drawing.Point(20, 245);
            this.lblRightParentheses.Name = "lblRightParentheses";
            this.lblRightParentheses.Size = new System.Drawing.Size(10, 13);
            this.lblRightParentheses.TabIndex = 4;
            this.lblRightParentheses.Text = "(";
            // 
            // lblLeftParentheses
            // 
            this.lblLeftParentheses.AutoSize = true;
            this.lblLeftParentheses.Location = new System.Drawing.Point(71, 245);
            this.lblLeftParentheses.Name = "lblLeftParentheses";
            this.lblLeftParentheses.Size = new System.Drawing.Size(10, 13);
            this.lblLeftParentheses.TabIndex = 4;
            this.lblLeftParentheses.Text = ")";
            // 
            // lblHyphen
            // 
            this.lblHyphen.AutoSize = true;
            this.lblHyphen.Location = new System.Drawing.Point(125, 246);
            this.lblHyphen.Name = "lblHyphen";
            this.lblHyphen.Size = new System.Drawing.Size(10, 13);
            this.lblHyphen.TabIndex = 5;
            this.lblHyphen.Text = "-";
            // 
            // txtPrintName
            // 
            this.txtPrintName.AcceptsReturn = true;
            this.txtPrintName.Location = new System.Drawing.Point(23, 66);
            this.txtPrintName.Name = "txtPrintName";
            this.txtPrintName.Size = new System.Drawing.Size(320, 20);
            this.txtPrintName.TabIndex = 1;
            // 
            // lblPrintName
            // 
            this.lblPrintName.AutoSize = true;
            this.lblPrintName.Location = new System.Drawing.Point(15, 50);
            this.lblPrintName.Name = "lblPrintName";
            this.lblPrintName.Size = new System.Drawing.Size(62, 13);
            this.lblPrintName.TabIndex = 1;
            this.lblPrintName.Text = "Print Name:";
            // 
            // txtCertificationClass
            // 
            this.txtCertificationClass.AcceptsReturn = true;
            this.txtCertificationClass.Location = new System.Drawing.Point(23, 184);
            this.txtCertificationClass.Name = "txtCertificationClass";
            this.txtCertificationClass.Size = new System.Drawing.Size(80, 20);
            this.txtCertificationClass.TabIndex = 3;
            // 
            // lblCertificationClass
            // 
            this.lblCertificationClass.AutoSize = true;
            this.lblCertificationClass.Location = new System.Drawing.Point(15, 168);
            this.lblCertificationClass.Name = "lblCertificationClass";
            this.lblCertificationClass.Size = new System.Drawing.Size(93, 13);
            this.lblCertificationClass.TabIndex = 3;
            this.lblCertificationClass.Text = "Certification Class:";
            // 
            // txtFluorideType
            // 
            this.txtFluorideType.AcceptsReturn = true;
            this.txtFluorideType.Location = new System.Drawing.Point(23, 302);
            this.txtFluorideType.Name = "txtFluorideType";
            this.txtFluorideType.Size = new System.Drawing.Size(175, 20);
            this.txtFluorideType.TabIndex = 7;
            // 
            // lblFluorideType
            // 
            this.lblFluorideType.AutoSize = true;
            this.lblFluorideType.Location = new System.Drawing.Point(15, 286);
            this.lblFluorideType.Name = "lblFluorideType";
            this.lblFluorideType.Size = new System.Drawing.Size(156, 13);
            this.lblFluorideType.TabIndex = 7;
            this.lblFluorideType.Text = "Type Fluoride Compound Used:";
            // 
            // txtChlorineType
            // 
            this.txtChlorineType.AcceptsReturn = true;
            this.txtChlorineType.Location = new System.Drawing.Point(23, 361);
            this.txtChlorineType.Name = "txtChlorineType";
            this.txtChlorineType.Size = new System.Drawing.Size(175, 20);
            this.txtChlorineType.TabIndex = 8;
            // 
            // lblChlorineType
            // 
            this.lblChlorineType.AutoSize = true;
            this.lblChlorineType.Location = new System.Drawing.Point(15, 345);
            this.lblChlorineType.Name = "lblChlorineType";
            this.lblChlorineType.Size = new System.Drawing.Size(157, 13);
            this.lblChlorineType.TabIndex = 8;
            this.lblChlorineType.Text = "Type Chlorine Compound Used:";
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtChlorineType);
            this.Controls.Add(this.lblChlorineType);
            this.Controls.Add(this.txtFluorideType);
            this.Controls.Add(this.lblFluorideType);
            this.Controls.Add(this.txtCertificationClass);
            this.Controls.Add(this.lblCertificationClass);
            this.Controls.Add(this.txtPrintName);
            this.Controls.Add(this.lblPrintName);
            this.Controls.Add(this.lblHyphen);
            this.Controls.Add(this.lblLeftParentheses);
            this.Controls.Add(this.lblRightParentheses);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtPhoneExchange);
            this.Controls.Add(this.txtAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblReporting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
