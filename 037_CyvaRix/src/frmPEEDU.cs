/*
 * A borderless report page for viewing and editing fifteen yearly figures, each kept as a child
 * element of the CyvaRix/Data/PEEDU node of a report XML document. The PE / EDU group box holds
 * five previous totals and five projected increases, and five projected industry increases sit
 * below it. LoadData copies each element's text into its text box, and UpdateData writes the boxes
 * back into the same elements. Every box's TextChanged event reaches OnUpdate, which marks the
 * page dirty. LoadData sets IsLoadingData around its assignments so that these programmatic text
 * changes do not count as user edits.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmPEEDU.
	/// </summary>
	public class frmPEEDU : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// Dispose releases this container only when it is not null; InitializeComponent never
		/// assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPEEDU;
		private System.Windows.Forms.Label lblPEEDUHeading;
		private System.Windows.Forms.Label lblPEEDUPrevious;
		private System.Windows.Forms.GroupBox grpbxPEEDU;
		private System.Windows.Forms.Label lblPEEDUThisYear;
		private System.Windows.Forms.Label lblPEEDU1YearAgo;
		private System.Windows.Forms.Label lblPEEDU2YearsAgo;
		/// <summary>
		/// Each text box is paired by name with a child element of the PEEDU node, using the name
		/// without its txt prefix (txtPEEDUThisYear holds PEEDUThisYear). The text is stored as it
		/// is, with no numeric parsing.
		/// </summary>
		private System.Windows.Forms.TextBox txtPEEDUThisYear;
		private System.Windows.Forms.TextBox txtPEEDU1YearAgo;
		private System.Windows.Forms.TextBox txtPEEDU2YearsAgo;
		private System.Windows.Forms.TextBox txtPEEDU3YearsAgo;
		private System.Windows.Forms.Label lblPEEDU3YearsAgo;
		private System.Windows.Forms.TextBox txtPEEDU4YearsAgo;
		private System.Windows.Forms.Label lblPEEDU4YearsAgo;
		private System.Windows.Forms.Label lblPEEDUPreviousText;
		private System.Windows.Forms.Label lblPEEDUProjectedText;
		private System.Windows.Forms.Label lblPEEDU5thYear;
		private System.Windows.Forms.Label lblPEEDU4thYear;
		private System.Windows.Forms.Label lblPEEDU3rdYear;
		private System.Windows.Forms.TextBox txtPEEDU5thYear;
		private System.Windows.Forms.TextBox txtPEEDU4thYear;
		private System.Windows.Forms.TextBox txtPEEDU3rdYear;
		private System.Windows.Forms.TextBox txtPEEDU2ndYear;
		private System.Windows.Forms.Label lblPEEDU2ndYear;
		private System.Windows.Forms.TextBox txtPEEDUNextYear;
		private System.Windows.Forms.Label lblPEEDUNextYear;
		private System.Windows.Forms.Label lblPEEDUProjected;
		private System.Windows.Forms.Label lblIndustry;
		private System.Windows.Forms.Label lblIndustryProjected;
		private System.Windows.Forms.Label lblIndustryText;
		private System.Windows.Forms.Label lblIndustry5thYear;
		private System.Windows.Forms.Label lblIndustry4thYear;
		private System.Windows.Forms.Label lblIndustry3rdYear;
		/// <summary>
		/// The Industry boxes cover only projected years, Next through 5th. Their elements sit
		/// under the same PEEDU node as the PE / EDU values.
		/// </summary>
		private System.Windows.Forms.TextBox txtIndustry5thYear;
		private System.Windows.Forms.TextBox txtIndustry4thYear;
		private System.Windows.Forms.TextBox txtIndustry3rdYear;
		private System.Windows.Forms.TextBox txtIndustry2ndYear;
		private System.Windows.Forms.Label lblIndustry2ndYear;
		private System.Windows.Forms.TextBox txtIndustryNextYear;
		private System.Windows.Forms.Label lblIndustryNextYear;

		/// <summary>
		/// The constructor.
		/// </summary>
		public frmPEEDU()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Setup the onupdate event handlers
			//
			txtPEEDU4YearsAgo.TextChanged += new EventHandler(OnUpdate);
			// All fifteen boxes share one handler. A box added to the form needs a line here, plus
			// a matching read in LoadData and write in UpdateData. Without all three, its edits
			// will not mark the page dirty or be saved.
			txtPEEDU3YearsAgo.TextChanged += new EventHandler(OnUpdate);
			txtPEEDU2YearsAgo.TextChanged += new EventHandler(OnUpdate);
			txtPEEDU1YearAgo.TextChanged += new EventHandler(OnUpdate);
			txtPEEDUThisYear.TextChanged += new EventHandler(OnUpdate);
			txtPEEDUNextYear.TextChanged += new EventHandler(OnUpdate);
			txtPEEDU2ndYear.TextChanged += new EventHandler(OnUpdate);
			txtPEEDU3rdYear.TextChanged += new EventHandler(OnUpdate);
			txtPEEDU4thYear.TextChanged += new EventHandler(OnUpdate);
			txtPEEDU5thYear.TextChanged += new EventHandler(OnUpdate);
			txtIndustryNextYear.TextChanged += new EventHandler(OnUpdate);
			txtIndustry2ndYear.TextChanged += new EventHandler(OnUpdate);
			txtIndustry3rdYear.TextChanged += new EventHandler(OnUpdate);
			txtIndustry4thYear.TextChanged += new EventHandler(OnUpdate);
			txtIndustry5thYear.TextChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// Fills the text boxes from the report. With a null document nothing changes, and when the
		/// PEEDU node is missing the boxes keep whatever text they already had.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource!=null)
			{
				//suppress dirty flags until load has finished
				IsLoadingData = true;

				// The path is absolute from the document root, so the report XML must keep the
				// CyvaRix/Data/PEEDU layout for this page to read or write anything.
				XmlNode PEEDUNode = ReportSource.SelectSingleNode("CyvaRix/Data/PEEDU");
				if(PEEDUNode!=null)
				{
					// Each assignment fires TextChanged and so reaches OnUpdate, which is why
					// IsLoadingData must already be true at this point.
					txtPEEDU4YearsAgo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU4YearsAgo");
					txtPEEDU3YearsAgo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU3YearsAgo");
					txtPEEDU2YearsAgo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU2YearsAgo");
					txtPEEDU1YearAgo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU1YearAgo");
					txtPEEDUThisYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDUThisYear");
					txtPEEDUNextYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDUNextYear");
					txtPEEDU2ndYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU2ndYear");
					txtPEEDU3rdYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU3rdYear");
					txtPEEDU4thYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU4thYear");
					txtPEEDU5thYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "PEEDU5thYear");
					txtIndustryNextYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "IndustryNextYear");
					txtIndustry2ndYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "Industry2ndYear");
					txtIndustry3rdYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "Industry3rdYear");
					txtIndustry4thYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "Industry4thYear");
					txtIndustry5thYear.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(PEEDUNode, "Industry5thYear");
				}
				
		
				// Cleared outside the PEEDUNode check, so the flag is reset even when no node was
				// found, and later typing marks the page dirty again.
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Copies the boxes back into the report document and returns it. The document is edited in
		/// place, so the returned reference is the one passed in, and a null document gives null
		/// back.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource!=null)
			{
				//update nodes
				XmlNode PEEDUNode = ReportSource.SelectSingleNode("CyvaRix/Data/PEEDU");

				if(PEEDUNode!=null)
				{
					// One variable is reused for every lookup, and each step writes only when its
					// element already exists.
					XmlNode newNode;

					// Elements are never created here. For example, if PEEDU4YearsAgo is absent,
					// the text in txtPEEDU4YearsAgo is left out of the document without any error.
					newNode = PEEDUNode.SelectSingleNode("PEEDU4YearsAgo");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU4YearsAgo.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU3YearsAgo");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU3YearsAgo.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU2YearsAgo");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU2YearsAgo.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU1YearAgo");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU1YearAgo.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDUThisYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDUThisYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDUNextYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDUNextYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU2ndYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU2ndYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU3rdYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU3rdYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU4thYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU4thYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("PEEDU5thYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtPEEDU5thYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("IndustryNextYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtIndustryNextYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("Industry2ndYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtIndustry2ndYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("Industry3rdYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtIndustry3rdYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("Industry4thYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtIndustry4thYear.Text;
					}
					newNode = PEEDUNode.SelectSingleNode("Industry5thYear");
					if(newNode!=null)
					{
						newNode.InnerText = txtIndustry5thYear.Text;
					}
				}
			}
			return ReportSource;
		}
		
		/// <summary>
		/// Shared TextChanged handler for all fifteen boxes.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Only ever sets IsDirty; nothing in this class clears it.
			if(!IsLoadingData)IsDirty = true;
		}

		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose call and false from the finalizer, where
			// managed objects such as the container must not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs in both cases and, for a form, also disposes the child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPEEDU = new System.Windows.Forms.Label();
			this.lblPEEDUHeading = new System.Windows.Forms.Label();
			this.lblPEEDUPrevious = new System.Windows.Forms.Label();
			this.grpbxPEEDU = new System.Windows.Forms.GroupBox();
			this.lblPEEDUProjectedText = new System.Windows.Forms.Label();
			this.lblPEEDU5thYear = new System.Windows.Forms.Label();
			this.lblPEEDU4thYear = new System.Windows.Forms.Label();
			this.lblPEEDU3rdYear = new System.Windows.Forms.Label();
			this.txtPEEDU5thYear = new System.Windows.Forms.TextBox();
			this.txtPEEDU4thYear = new System.Windows.Forms.TextBox();
			this.txtPEEDU3rdYear = new System.Windows.Forms.TextBox();
			this.txtPEEDU2ndYear = new System.Windows.Forms.TextBox();
			this.lblPEEDU2ndYear = new System.Windows.Forms.Label();
			this.txtPEEDUNextYear = new System.Windows.Forms.TextBox();
			this.lblPEEDUNextYear = new System.Windows.Forms.Label();
			this.lblPEEDUProjected = new System.Windows.Forms.Label();
			this.lblPEEDUPreviousText = new System.Windows.Forms.Label();
			this.lblPEEDUThisYear = new System.Windows.Forms.Label();
			this.lblPEEDU1YearAgo = new System.Windows.Forms.Label();
			this.lblPEEDU2YearsAgo = new System.Windows.Forms.Label();
			this.txtPEEDUThisYear = new System.Windows.Forms.TextBox();
			this.txtPEEDU1YearAgo = new System.Windows.Forms.TextBox();
			this.txtPEEDU2YearsAgo = new System.Windows.Forms.TextBox();
			this.txtPEEDU3YearsAgo = new System.Windows.Forms.TextBox();
			this.lblPEEDU3YearsAgo = new System.Windows.Forms.Label();
			this.txtPEEDU4YearsAgo = new System.Windows.Forms.TextBox();
			this.lblPEEDU4YearsAgo = new System.Windows.Forms.Label();
			this.lblIndustry = new System.Windows.Forms.Label();
			this.lblIndustryProjected = new System.Windows.Forms.Label();
			this.lblIndustryText = new System.Windows.Forms.Label();
			this.lblIndustry5thYear = new System.Windows.Forms.Label();
			this.lblIndustry4thYear = new System.Windows.Forms.Label();
			this.lblIndustry3rdYear = new System.Windows.Forms.Label();
			this.txtIndustry5thYear = new System.Windows.Forms.TextBox();
			this.txtIndustry4thYear = new System.Windows.Forms.TextBox();
			this.txtIndustry3rdYear = new System.Windows.Forms.TextBox();
			this.txtIndustry2ndYear = new System.Windows.Forms.TextBox();
			this.lblIndustry2ndYear = new System.Windows.Forms.Label();
			this.txtIndustryNextYear = new System.Windows.Forms.TextBox();
			this.lblIndustryNextYear = new System.Windows.Forms.Label();
			this.grpbxPEEDU.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPEEDU
			// 
			this.lblPEEDU.AutoSize = true;
			this.lblPEEDU.Location = new System.Drawing.Point(12, 9);
			this.lblPEEDU.Name = "lblPEEDU";
			this.lblPEEDU.Size = new System.Drawing.Size(171, 13);
			this.lblPEEDU.TabIndex = 0;
			this.lblPEEDU.Text = "PE / EDU and Industry Projections";
			// 
			// lblPEEDUHeading
			// 
			this.lblPEEDUHeading.AutoSize = true;
			this.lblPEEDUHeading.Location = new System.Drawing.Point(147, 16);
			this.lblPEEDUHeading.Name = "lblPEEDUHeading";
			this.lblPEEDUHeading.Size = new System.Drawing.Size(55, 13);
			this.lblPEEDUHeading.TabIndex = 1;
			this.lblPEEDUHeading.Text = "PE / EDU";
			// 
			// lblPEEDUPrevious
			// 
			this.lblPEEDUPrevious.AutoSize = true;
			this.lblPEEDUPrevious.Location = new System.Drawing.Point(15, 35);
			this.lblPEEDUPrevious.Name = "lblPEEDUPrevious";
			this.lblPEEDUPrevious.Size = new System.Drawing.Size(51, 13);
			this.lblPEEDUPrevious.TabIndex = 2;
			this.lblPEEDUPrevious.Text = "Previous:";
			// 
			// grpbxPEEDU
			// 
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUProjectedText);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU5thYear);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU4thYear);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU3rdYear);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU5thYear);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU4thYear);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU3rdYear);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU2ndYear);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU2ndYear);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDUNextYear);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUNextYear);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUProjected);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUPreviousText);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUThisYear);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU1YearAgo);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU2YearsAgo);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDUThisYear);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU1YearAgo);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU2YearsAgo);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU3YearsAgo);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU3YearsAgo);
			this.grpbxPEEDU.Controls.Add(this.txtPEEDU4YearsAgo);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDU4YearsAgo);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUPrevious);
			this.grpbxPEEDU.Controls.Add(this.lblPEEDUHeading);
			this.grpbxPEEDU.Location = new System.Drawing.Point(12, 40);
			this.grpbxPEEDU.Name = "grpbxPEEDU";
			this.grpbxPEEDU.Size = new System.Drawing.Size(348, 300);
			this.grpbxPEEDU.TabIndex = 3;
			this.grpbxPEEDU.TabStop = false;
			// 
			// lblPEEDUProjectedText
			// 
			this.lblPEEDUProjectedText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPEEDUProjectedText.Location = new System.Drawing.Point(207, 179);
			this.lblPEEDUProjectedText.Name = "lblPEEDUProjectedText";
			this.lblPEEDUProjectedText.Size = new System.Drawing.Size(80, 104);
			this.lblPEEDUProjectedText.TabIndex = 25;
			this.lblPEEDUProjectedText.Text = "Enter projected increase for each year.";
			// 
			// lblPEEDU5thYear
			// 
			this.lblPEEDU5thYear.AutoSize = true;
			this.lblPEEDU5thYear.Location = new System.Drawing.Point(50, 266);
			this.lblPEEDU5thYear.Name = "lblPEEDU5thYear";
			this.lblPEEDU5thYear.Size = new System.Drawing.Size(48, 13);
			this.lblPEEDU5thYear.TabIndex = 24;
			this.lblPEEDU5thYear.Text = "5th year:";
			// 
			// lblPEEDU4thYear
			// 
			this.lblPEEDU4thYear.AutoSize = true;
			this.lblPEEDU4thYear.Location = new System.Drawing.Point(50, 245);
			this.lblPEEDU4thYear.Name = "lblPEEDU4thYear";
			this.lblPEEDU4thYear.Size = new System.Drawing.Size(48, 13);
			this.lblPEEDU4thYear.TabIndex = 23;
			this.lblPEEDU4thYear.Text = "4th year:";
			// 
			// lblPEEDU3rdYear
			// 
			this.lblPEEDU3rdYear.AutoSize = true;
			this.lblPEEDU3rdYear.Location = new System.Drawing.Point(50, 224);
			this.lblPEEDU3rdYear.Name = "lblPEEDU3rdYear";
			this.lblPEEDU3rdYear.Size = new System.Drawing.Size(48, 13);
			this.lblPEEDU3rdYear.TabIndex = 22;
			this.lblPEEDU3rdYear.Text = "3rd year:";
			// 
			// txtPEEDU5thYear
			// 
			this.txtPEEDU5thYear.Location = new System.Drawing.Point(121, 263);
			this.txtPEEDU5thYear.Name = "txtPEEDU5thYear";
			this.txtPEEDU5thYear.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU5thYear.TabIndex = 21;
			// 
			// txtPEEDU4thYear
			// 
			this.txtPEEDU4thYear.Location = new System.Drawing.Point(121, 242);
			this.txtPEEDU4thYear.Name = "txtPEEDU4thYear";
			this.txtPEEDU4thYear.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU4thYear.TabIndex = 20;
			// 
			// txtPEEDU3rdYear
			// 
			this.txtPEEDU3rdYear.Location = new System.Drawing.Point(121, 221);
			this.txtPEEDU3rdYear.Name = "txtPEEDU3rdYear";
			this.txtPEEDU3rdYear.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU3rdYear.TabIndex = 19;
			// 
			// txtPEEDU2ndYear
			// 
			this.txtPEEDU2ndYear.Location = new System.Drawing.Point(121, 200);
			this.txtPEEDU2ndYear.Name = "txtPEEDU2ndYear";
			this.txtPEEDU2ndYear.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU2ndYear.TabIndex = 18;
			// 
			// lblPEEDU2ndYear
			// 
			this.lblPEEDU2ndYear.AutoSize = true;
			this.lblPEEDU2ndYear.Location = new System.Drawing.Point(50, 203);
			this.lblPEEDU2ndYear.Name = "lblPEEDU2ndYear";
			this.lblPEEDU2ndYear.Size = new System.Drawing.Size(51, 13);
			this.lblPEEDU2ndYear.TabIndex = 17;
			this.lblPEEDU2ndYear.Text = "2nd year:";
			// 
			// txtPEEDUNextYear
			// 
			this.txtPEEDUNextYear.Location = new System.Drawing.Point(121, 179);
			this.txtPEEDUNextYear.Name = "txtPEEDUNextYear";
			this.txtPEEDUNextYear.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDUNextYear.TabIndex = 16;
			// 
			// lblPEEDUNextYear
			// 
			this.lblPEEDUNextYear.AutoSize = true;
			this.lblPEEDUNextYear.Location = new System.Drawing.Point(50, 182);
			this.lblPEEDUNextYear.Name = "lblPEEDUNextYear";
			this.lblPEEDUNextYear.Size = new System.Drawing.Size(55, 13);
			this.lblPEEDUNextYear.TabIndex = 15;
			this.lblPEEDUNextYear.Text = "Next year:";
			// 
			// lblPEEDUProjected
			// 
			this.lblPEEDUProjected.AutoSize = true;
			this.lblPEEDUProjected.Location = new System.Drawing.Point(15, 165);
			this.lblPEEDUProjected.Name = "lblPEEDUProjected";
			this.lblPEEDUProjected.Size = new System.Drawing.Size(104, 13);
			this.lblPEEDUProjected.TabIndex = 14;
			this.lblPEEDUProjected.Text = "Projected Increases:";
			// 
			// lblPEEDUPreviousText
			// 
			this.lblPEEDUPreviousText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPEEDUPreviousText.Location = new System.Drawing.Point(207, 49);
			this.lblPEEDUPreviousText.Name = "lblPEEDUPreviousText";
			this.lblPEEDUPreviousText.Size = new System.Drawing.Size(81, 104);
			this.lblPEEDUPreviousText.TabIndex = 13;
			this.lblPEEDUPreviousText.Text = "Enter totals for each year.";
			// 
			// lblPEEDUThisYear
			// 
			this.lblPEEDUThisYear.AutoSize = true;
			this.lblPEEDUThisYear.Location = new System.Drawing.Point(50, 136);
			this.lblPEEDUThisYear.Name = "lblPEEDUThisYear";
			this.lblPEEDUThisYear.Size = new System.Drawing.Size(53, 13);
			this.lblPEEDUThisYear.TabIndex = 12;
			this.lblPEEDUThisYear.Text = "This year:";
			// 
			// lblPEEDU1YearAgo
			// 
			this.lblPEEDU1YearAgo.AutoSize = true;
			this.lblPEEDU1YearAgo.Location = new System.Drawing.Point(50, 115);
			this.lblPEEDU1YearAgo.Name = "lblPEEDU1YearAgo";
			this.lblPEEDU1YearAgo.Size = new System.Drawing.Size(60, 13);
			this.lblPEEDU1YearAgo.TabIndex = 11;
			this.lblPEEDU1YearAgo.Text = "1 year ago:";
			// 
			// lblPEEDU2YearsAgo
			// 
			this.lblPEEDU2YearsAgo.AutoSize = true;
			this.lblPEEDU2YearsAgo.Location = new System.Drawing.Point(50, 94);
			this.lblPEEDU2YearsAgo.Name = "lblPEEDU2YearsAgo";
			this.lblPEEDU2YearsAgo.Size = new System.Drawing.Size(65, 13);
			this.lblPEEDU2YearsAgo.TabIndex = 10;
			this.lblPEEDU2YearsAgo.Text = "2 years ago:";
			// 
			// txtPEEDUThisYear
			// 
			this.txtPEEDUThisYear.Location = new System.Drawing.Point(121, 133);
			this.txtPEEDUThisYear.Name = "txtPEEDUThisYear";
			this.txtPEEDUThisYear.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDUThisYear.TabIndex = 9;
			// 
			// txtPEEDU1YearAgo
			// 
			this.txtPEEDU1YearAgo.Location = new System.Drawing.Point(121, 112);
			this.txtPEEDU1YearAgo.Name = "txtPEEDU1YearAgo";
			this.txtPEEDU1YearAgo.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU1YearAgo.TabIndex = 8;
			// 
			// txtPEEDU2YearsAgo
			// 
			this.txtPEEDU2YearsAgo.Location = new System.Drawing.Point(121, 91);
			this.txtPEEDU2YearsAgo.Name = "txtPEEDU2YearsAgo";
			this.txtPEEDU2YearsAgo.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU2YearsAgo.TabIndex = 7;
			// 
			// txtPEEDU3YearsAgo
			// 
			this.txtPEEDU3YearsAgo.Location = new System.Drawing.Point(121, 70);
			this.txtPEEDU3YearsAgo.Name = "txtPEEDU3YearsAgo";
			this.txtPEEDU3YearsAgo.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU3YearsAgo.TabIndex = 6;
			// 
			// lblPEEDU3YearsAgo
			// 
			this.lblPEEDU3YearsAgo.AutoSize = true;
			this.lblPEEDU3YearsAgo.Location = new System.Drawing.Point(50, 73);
			this.lblPEEDU3YearsAgo.Name = "lblPEEDU3YearsAgo";
			this.lblPEEDU3YearsAgo.Size = new System.Drawing.Size(65, 13);
			this.lblPEEDU3YearsAgo.TabIndex = 5;
			this.lblPEEDU3YearsAgo.Text = "3 years ago:";
			// 
			// txtPEEDU4YearsAgo
			// 
			this.txtPEEDU4YearsAgo.Location = new System.Drawing.Point(121, 49);
			this.txtPEEDU4YearsAgo.Name = "txtPEEDU4YearsAgo";
			this.txtPEEDU4YearsAgo.Size = new System.Drawing.Size(70, 20);
			this.txtPEEDU4YearsAgo.TabIndex = 4;
			// 
			// lblPEEDU4YearsAgo
			// 
			this.lblPEEDU4YearsAgo.AutoSize = true;
			this.lblPEEDU4YearsAgo.Location = new System.Drawing.Point(50, 52);
			this.lblPEEDU4YearsAgo.Name = "lblPEEDU4YearsAgo";
			this.lblPEEDU4YearsAgo.Size = new System.Drawing.Size(65, 13);
			this.lblPEEDU4YearsAgo.TabIndex = 3;
			this.lblPEEDU4YearsAgo.Text = "4 years ago:";
			// 
			// lblIndustry
			// 
			this.lblIndustry.AutoSize = true;
			this.lblIndustry.Location = new System.Drawing.Point(164, 350);
			this.lblIndustry.Name = "lblIndustry";
			this.lblIndustry.Size = new System.Drawing.Size(44, 13);
			this.lblIndustry.TabIndex = 4;
			this.lblIndustry.Text = "Industry";
			// 
			// lblIndustryProjected
			// 
			this.lblIndustryProjected.AutoSize = true;
			this.lblIndustryProjected.Location = new System.Drawing.Point(27, 370);
			this.lblIndustryProjected.Name = "lblIndustryProjected";
			this.lblIndustryProjected.Size = new System.Drawing.Size(104, 13);
			this.lblIndustryProjected.TabIndex = 5;
			this.lblIndustryProjected.Text = "Projected Increases:";
			// 
			// lblIndustryText
			// 
			this.lblIndustryText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblIndustryText.Location = new System.Drawing.Point(219, 387);
			this.lblIndustryText.Name = "lblIndustryText";
			this.lblIndustryText.Size = new System.Drawing.Size(80, 104);
			this.lblIndustryText.TabIndex = 36;
			this.lblIndustryText.Text = "Enter projected increase in industry discharge.";
			// 
			// lblIndustry5thYear
			// 
			this.lblIndustry5thYear.AutoSize = true;
			this.lblIndustry5thYear.Location = new System.Drawing.Point(62, 474);
			this.lblIndustry5thYear.Name = "lblIndustry5thYear";
			this.lblIndustry5thYear.Size = new System.Drawing.Size(48, 13);
			this.lblIndustry5thYear.TabIndex = 35;
			this.lblIndustry5thYear.Text = "5th year:";
			// 
			// lblIndustry4thYear
			// 
			this.lblIndustry4thYear.AutoSize = true;
			this.lblIndustry4thYear.Location = new System.Drawing.Point(62, 453);
			this.lblIndustry4thYear.Name = "lblIndustry4thYear";
			this.lblIndustry4thYear.Size = new System.Drawing.Size(48, 13);
			this.lblIndustry4thYear.TabIndex = 34;
			this.lblIndustry4thYear.Text = "4th year:";
			// 
			// lblIndustry3rdYear
			// 
			this.lblIndustry3rdYear.AutoSize = true;
			this.lblIndustry3rdYear.Location = new System.Drawing.Point(62, 432);
			this.lblIndustry3rdYear.Name = "lblIndustry3rdYear";
			this.lblIndustry3rdYear.Size = new System.Drawing.Size(48, 13);
			this.lblIndustry3rdYear.TabIndex = 33;
			this.lblIndustry3rdYear.Text = "3rd year:";
			// 
			// txtIndustry5thYear
			// 
			this.txtIndustry5thYear.Location = new System.Drawing.Point(133, 471);
			this.txtIndustry5thYear.Name = "txtIndustry5thYear";
			this.txtIndustry5thYear.Size = new System.Drawing.Size(70, 20);
			this.txtIndustry5thYear.TabIndex = 32;
			// 
			// txtIndustry4thYear
			// 
			this.txtIndustry4thYear.Location = new System.Drawing.Point(133, 450);
			this.txtIndustry4thYear.Name = "txtIndustry4thYear";
			this.txtIndustry4thYear.Size = new System.Drawing.Size(70, 20);
			this.txtIndustry4thYear.TabIndex = 31;
			// 
			// txtIndustry3rdYear
			// 
			this.txtIndustry3rdYear.Location = new System.Drawing.Point(133, 429);
			this.txtIndustry3rdYear.Name = "txtIndustry3rdYear";
			this.txtIndustry3rdYear.Size = new System.Drawing.Size(70, 20);
			this.txtIndustry3rdYear.TabIndex = 30;
			// 
			// txtIndustry2ndYear
			// 
			this.txtIndustry2ndYear.Location = new System.Drawing.Point(133, 408);
			this.txtIndustry2ndYear.Name = "txtIndustry2ndYear";
			this.txtIndustry2ndYear.Size = new System.Drawing.Size(70, 20);
			this.txtIndustry2ndYear.TabIndex = 29;
			// 
			// lblIndustry2ndYear
			// 
			this.lblIndustry2ndYear.AutoSize = true;
			this.lblIndustry2ndYear.Location = new System.Drawing.Point(62, 411);
			this.lblIndustry2ndYear.Name = "lblIndustry2ndYear";
			this.lblIndustry2ndYear.Size = new System.Drawing.Size(51, 13);
			this.lblIndustry2ndYear.TabIndex = 28;
			this.lblIndustry2ndYear.Text = "2nd year:";
			// 
			// txtIndustryNextYear
			// 
			this.txtIndustryNextYear.Location = new System.Drawing.Point(133, 387);
			this.txtIndustryNextYear.Name = "txtIndustryNextYear";
			this.txtIndustryNextYear.Size = new System.Drawing.Size(70, 20);
			this.txtIndustryNextYear.TabIndex = 27;
			// 
			// lblIndustryNextYear
			// 
			this.lblIndustryNextYear.AutoSize = true;
			this.lblIndustryNextYear.Location = new System.Drawing.Point(62, 390);
			this.lblIndustryNextYear.Name = "lblIndustryNextYear";
			this.lblIndustryNextYear.Size = new System.Drawing.Size(55, 13);
			this.lblIndustryNextYear.TabIndex = 26;
			this.lblIndustryNextYear.Text = "Next year:";
			// 
			// frmPEEDU
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblIndustryText);
			this.Controls.Add(this.lblIndustryProjected);
			this.Controls.Add(this.lblIndustry5thYear);
			this.Controls.Add(this.lblIndustry);
			this.Controls.Add(this.lblIndustry4thYear);
			this.Controls.Add(this.grpbxPEEDU);
			this.Controls.Add(this.lblIndustry3rdYear);
			this.Controls.Add(this.lblPEEDU);
			this.Controls.Add(this.txtIndustry5thYear);
			this.Controls.Add(this.lblIndustryNextYear);
			this.Controls.Add(this.txtIndustry4thYear);
			this.Controls.Add(this.txtIndustryNextYear);
			this.Controls.Add(this.txtIndustry3rdYear);
			this.Controls.Add(this.lblIndustry2ndYear);
			this.Controls.Add(this.txtIndustry2ndYear);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPEEDU";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmPEEDU";
			this.grpbxPEEDU.ResumeLayout(false);
			this.grpbxPEEDU.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
