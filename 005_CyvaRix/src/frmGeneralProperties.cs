/*
 * Provides a borderless WinForms panel for editing the report's general properties, which live
 * under CyvaRix/Data/GeneralProperties in an XML document. LoadData copies six child node texts
 * into the text boxes with IsLoadingData raised, so that the shared TextChanged handler does not
 * treat the fill as an edit. Later user edits go through OnUpdate and set IsDirty. UpdateData
 * writes the box contents back into the same nodes and returns the document it was given. Clear
 * empties the boxes.
 */
namespace CyvaRix
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ZendeLia;

	/// <summary>
	/// Summary description for frmGeneralProperties.
	/// </summary>
	public class frmGeneralProperties : baseReportDialog
	{
		private Label lblGeneralProperties;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private GroupBox grpbxAdjustPage;
		private TextBox txtComments;
		private Label lblComments;
		private Label lblAdjustPage_Y;
		private Label lblAdjustPage_X;
		private TextBox txtAdjustPage_Y;
		private TextBox txtAdjustPage_X;
		private TextBox txtAdjustPage_Size;
		private Label lblAdjustPage_Size;
		private TextBox txtBeginningPageNum;
		private Label lblBeginningPageNum;
		private Label lblDefaultPageInfo;
		private Label lblReportTitle;
		private TextBox txtReportTitle;

		public frmGeneralProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// All six editable boxes share one handler, so a text change in any of them marks the
			// dialog dirty.
			txtReportTitle.TextChanged += OnUpdate;
			txtComments.TextChanged += OnUpdate;
			txtAdjustPage_Size.TextChanged += OnUpdate;
			txtAdjustPage_X.TextChanged += OnUpdate;
			txtAdjustPage_Y.TextChanged += OnUpdate;
			txtBeginningPageNum.TextChanged += OnUpdate;
		}

		//------------------------------
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// This flag is raised before the boxes are filled because assigning Text fires
				// TextChanged. Without it, merely loading a report would set IsDirty.
				IsLoadingData = true;

				// General Properties
				//
				System.Xml.XmlNode rootGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				// When the GeneralProperties node is absent, the boxes keep whatever text they
				// held before.
				if(rootGeneralProperties != null)
				{
					txtReportTitle.Text								= rootGeneralProperties.SelectNodeTextOrReportError("ReportTitle");
					txtComments.Text								= rootGeneralProperties.SelectNodeTextOrReportError("Comment");
					txtAdjustPage_Size.Text							= rootGeneralProperties.SelectNodeTextOrReportError("PageSizePercent");
					txtAdjustPage_X.Text							= rootGeneralProperties.SelectNodeTextOrReportError("PageXOffset");
					txtAdjustPage_Y.Text							= rootGeneralProperties.SelectNodeTextOrReportError("PageYOffset");
					txtBeginningPageNum.Text						= rootGeneralProperties.SelectNodeTextOrReportError("BeginningPageNum");
				}

				IsLoadingData = false;
			}
		}

		//------------------------------
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// Update General Properties
				//
				System.Xml.XmlNode rootGeneralProperties= ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if(rootGeneralProperties!= null)
				{
					System.Xml.XmlNode node;
					// Only child nodes that already exist are written. A missing node is not
					// created, so the matching box's value is dropped.
					node = rootGeneralProperties.SelectSingleNode("ReportTitle");
					if(node!= null)
					{
						node.InnerText							= txtReportTitle.Text;
					}
					node = rootGeneralProperties.SelectSingleNode("Comment");
					if(node!= null)
					{
						node.InnerText							= txtComments.Text;
					}
					node = rootGeneralProperties.SelectSingleNode("PageSizePercent");
					if(node!= null)
					{
						// Percent signs are stripped before saving, so a box showing "85%" is
						// stored as "85".
						node.InnerText							= txtAdjustPage_Size.Text.Replace("%", "");
					}
					node = rootGeneralProperties.SelectSingleNode("PageXOffset");
					if(node!= null)
					{
						node.InnerText							= txtAdjustPage_X.Text;
					}
					node = rootGeneralProperties.SelectSingleNode("PageYOffset");
					if(node != null)
					{
						node.InnerText							= txtAdjustPage_Y.Text;
					}
					node = rootGeneralProperties.SelectSingleNode("BeginningPageNum");
					if(node != null)
					{
						node.InnerText							= txtBeginningPageNum.Text;
					}
				}
			}
			// The same document instance is returned after being modified in place. A null input
			// comes back as null.
			return ReportSource;
		}

		//------------------------------
		public override void Clear()
		{
			// Clear does not raise IsLoadingData. Each box whose text actually changes here
			// reaches OnUpdate and sets IsDirty, unless the caller has raised the flag first.
			txtReportTitle.Text									= "";
			txtComments.Text									= "";
			txtAdjustPage_Size.Text								= null;
			txtAdjustPage_X.Text								= null;
			txtAdjustPage_Y.Text								= null;
			txtBeginningPageNum.Text								= "";
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// This skips changes made while LoadData is filling the boxes.
			if(IsLoadingData == false)
			{
				IsDirty										= true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on managed disposal, but the base class is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.lblGeneralProperties = new System.Windows.Forms.Label();
			this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
			this.lblAdjustPage_Y = new System.Windows.Forms.Label();
			this.lblAdjustPage_X = new System.Windows.Forms.Label();
			this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
			this.lblAdjustPage_Size = new System.Windows.Forms.Label();
			this.txtBeginningPageNum = new System.Windows.Forms.TextBox();
			this.lblBeginningPageNum = new System.Windows.Forms.Label();
			this.lblDefaultPageInfo = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.lblComments = new System.Windows.Forms.Label();
			this.lblReportTitle = new System.Windows.Forms.Label();
			this.txtReportTitle = new System.Windows.Forms.TextBox();
			this.grpbxAdjustPage.SuspendLayout();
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
			this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 218);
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
			this.lblAdjustPage_Y.TabIndex = 5;
			this.lblAdjustPage_Y.Text = "Y:";
			// 
			// lblAdjustPage_X
			// 
			this.lblAdjustPage_X.AutoSize = true;
			this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
			this.lblAdjustPage_X.Name = "lblAdjustPage_X";
			this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
			this.lblAdjustPage_X.TabIndex = 4;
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
			this.lblAdjustPage_Size.TabIndex = 0;
			this.lblAdjustPage_Size.Text = "Size:";
			// 
			// txtBeginningPageNum
			// 
			this.txtBeginningPageNum.Location = new System.Drawing.Point(113, 339);
			this.txtBeginningPageNum.Name = "txtBeginningPageNum";
			this.txtBeginningPageNum.Size = new System.Drawing.Size(30, 20);
			this.txtBeginningPageNum.TabIndex = 20;
			// 
			// lblBeginningPageNum
			// 
			this.lblBeginningPageNum.AutoSize = true;
			this.lblBeginningPageNum.Location = new System.Drawing.Point(12, 342);
			this.lblBeginningPageNum.Name = "lblBeginningPageNum";
			this.lblBeginningPageNum.Size = new System.Drawing.Size(95, 13);
			this.lblBeginningPageNum.TabIndex = 19;
			this.lblBeginningPageNum.Text = "Beginning Page #:";
			// 
			// lblDefaultPageInfo
			// 
			this.lblDefaultPageInfo.AutoSize = true;
			this.lblDefaultPageInfo.Location = new System.Drawing.Point(149, 342);
			this.lblDefaultPageInfo.Name = "lblDefaultPageInfo";
			this.lblDefaultPageInfo.Size = new System.Drawing.Size(109, 13);
			this.lblDefaultPageInfo.TabIndex = 21;
			this.lblDefaultPageInfo.Text = "(page #1 if left empty)";
			// 
			// txtComments
			// 
			this.txtComments.AcceptsReturn = true;
			this.txtComments.Location = new System.Drawing.Point(15, 102);
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(345, 100);
			this.txtComments.TabIndex = 0;
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = true;
			this.lblComments.Location = new System.Drawing.Point(12, 86);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(56, 13);
			this.lblComments.TabIndex = 1;
			this.lblComments.Text = "Comments";
			// 
			// lblReportTitle
			// 
			this.lblReportTitle.AutoSize = true;
			this.lblReportTitle.Location = new System.Drawing.Point(12, 37);
			this.lblReportTitle.Name = "lblReportTitle";
			this.lblReportTitle.Size = new System.Drawing.Size(65, 13);
			this.lblReportTitle.TabIndex = 1;
			this.lblReportTitle.Text = "Report Title:";
			// 
			// txtReportTitle
			// 
			this.txtReportTitle.Location = new System.Drawing.Point(20, 53);
			this.txtReportTitle.Name = "txtReportTitle";
			this.txtReportTitle.Size = new System.Drawing.Size(250, 20);
			this.txtReportTitle.TabIndex = 2;
			// 
			// frmGeneralProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.grpbxAdjustPage);
			this.Controls.Add(this.txtComments);
			this.Controls.Add(this.lblGeneralProperties);
			this.Controls.Add(this.txtBeginningPageNum);
			this.Controls.Add(this.lblDefaultPageInfo);
			this.Controls.Add(this.lblBeginningPageNum);
			this.Controls.Add(this.txtReportTitle);
			this.Controls.Add(this.lblReportTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralProperties";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "General Properties";
			this.grpbxAdjustPage.ResumeLayout(false);
			this.grpbxAdjustPage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
