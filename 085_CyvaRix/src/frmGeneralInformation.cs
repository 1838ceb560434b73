/*
 * Shows and edits the plant identifiers and four page-linked report selections under
 * CyvaRix/Data/GeneralInformation. LoadData copies the XML text into the text boxes and builds a
 * ReportItem for each page. The button handlers replace a page's ReportItem from a dataReporting
 * pick. UpdateData writes the boxes and ReportItems back into the same nodes, and Clear empties
 * both. The four Pg fields hold the page selections between these calls, and IsLoadingData lets
 * OnUpdate set IsDirty only for changes made outside LoadData.
 */
using System;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings panel for the plant identifiers and the sub-reports linked to pages 1, 5, 8 and 10
	/// of the report; values live under CyvaRix/Data/GeneralInformation.
	/// </summary>
	public class frmGeneralInformation : baseReportDialog
	{
		/// <summary>
		/// Selected report for page 1. It is null before LoadData and after Clear, and while null,
		/// UpdateData blanks the page's three XML nodes. Pg5, Pg8 and Pg10 follow the same rule for
		/// their pages.
		/// </summary>
		private ZendeLia.ReportItem Pg1;
		private ZendeLia.ReportItem Pg5;
		private ZendeLia.ReportItem Pg8;
		private ZendeLia.ReportItem Pg10;

		// Required designer variable.
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.TextBox txtPWSName;
		private System.Windows.Forms.Label lblPWSName;
		private System.Windows.Forms.TextBox txtAgencyInterest;
		private System.Windows.Forms.Label lblAgencyInterest;
		private System.Windows.Forms.TextBox txtPlantID;
		private System.Windows.Forms.Label lblPlantID;
		private System.Windows.Forms.TextBox txtPWSID;
		private System.Windows.Forms.Label lblPWSID;
		private System.Windows.Forms.Label lblPg1;
		private ZendeLia.ZendeLiaTextBox atbPg1ReportName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblPg10;
		private ZendeLia.ZendeLiaTextBox atbPg10ReportName;
		private System.Windows.Forms.Label lblPg8;
		private ZendeLia.ZendeLiaTextBox atbPg8ReportName;
		private System.Windows.Forms.Label lblPg5;
		private ZendeLia.ZendeLiaTextBox atbPg5ReportName;

		public frmGeneralInformation()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// All eight boxes share OnUpdate, including the read-only report-name boxes that only
			// code fills, so a report pick marks the panel dirty just as typing does.
			txtPWSID.TextChanged += new System.EventHandler(OnUpdate);
			txtPlantID.TextChanged += new System.EventHandler(OnUpdate);
			txtPWSName.TextChanged += new System.EventHandler(OnUpdate);
			txtAgencyInterest.TextChanged += new System.EventHandler(OnUpdate);
			atbPg1ReportName.TextChanged += new System.EventHandler(OnUpdate);
			atbPg5ReportName.TextChanged += new System.EventHandler(OnUpdate);
			atbPg8ReportName.TextChanged += new System.EventHandler(OnUpdate);
			atbPg10ReportName.TextChanged += new System.EventHandler(OnUpdate);
		}
		/// <summary>
		/// Does nothing when the GeneralInformation node is absent, so earlier box texts and Pg
		/// items stay in place. While IsLoadingData is true, the TextChanged events raised by the
		/// assignments below reach OnUpdate without setting IsDirty.
		/// </summary>
		public override void  LoadData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode GeneralInformationNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (GeneralInformationNode != null)
			{
				IsLoadingData = true;

				//Source file
				txtPWSID.Text = GeneralInformationNode.SelectNodeTextOrReportError("PWSID");
				txtPlantID.Text = GeneralInformationNode.SelectNodeTextOrReportError("PlantID");
				txtPWSName.Text = GeneralInformationNode.SelectNodeTextOrReportError("PWSName");
				txtAgencyInterest.Text = GeneralInformationNode.SelectNodeTextOrReportError("AgencyInt");

				// Every page's ReportItem is built with this one facility value from the report
				// properties, and its description argument is passed empty.
				string facility = ReportSource.SelectNodeTextOrReportError("CyvaRix/Properties/AssignedFacility");
				string Pg1ReportIDString = GeneralInformationNode.SelectNodeTextOrReportError("Page1ReportID");
				string Pg1ReportName = GeneralInformationNode.SelectNodeTextOrReportError("Page1ReportName");
				string Pg1ReportEditor = GeneralInformationNode.SelectNodeTextOrReportError("Page1ReportEditor");
				int Pg1ReportID;
				// For page 1, a missing or non-numeric ID leaves Pg1ReportID at 0, because
				// int.TryParse sets its out value to 0 on failure and the result is not checked.
				int.TryParse(Pg1ReportIDString, out Pg1ReportID);
				Pg1 = new ZendeLia.ReportItem(Pg1ReportID, facility, Pg1ReportName, "", Pg1ReportEditor);
				atbPg1ReportName.Text = Pg1.Name;

				// The Pg1 locals serve as scratch variables again for pages 5, 8 and 10.
				string Pg5ReportIDString = GeneralInformationNode.SelectNodeTextOrReportError("Page5ReportID");
				Pg1ReportName = GeneralInformationNode.SelectNodeTextOrReportError("Page5ReportName");
				Pg1ReportEditor = GeneralInformationNode.SelectNodeTextOrReportError("Page5ReportEditor");
				// For this page, an ID that does not parse, such as "abc" or empty text, becomes
				// int.MinValue instead of 0.
				if (!int.TryParse(Pg5ReportIDString, out Pg1ReportID))
					Pg1ReportID = int.MinValue;
				Pg5 = new ZendeLia.ReportItem(Pg1ReportID, facility, Pg1ReportName, "", Pg1ReportEditor);
				atbPg5ReportName.Text = Pg5.Name;

				string Pg8ReportIDString = GeneralInformationNode.SelectNodeTextOrReportError("Page8ReportID");
				Pg1ReportName = GeneralInformationNode.SelectNodeTextOrReportError("Page8ReportName");
				Pg1ReportEditor = GeneralInformationNode.SelectNodeTextOrReportError("Page8ReportEditor");
				if (!int.TryParse(Pg8ReportIDString, out Pg1ReportID))
					Pg1ReportID = int.MinValue;
				Pg8 = new ZendeLia.ReportItem(Pg1ReportID, facility, Pg1ReportName, "", Pg1ReportEditor);
				atbPg8ReportName.Text = Pg8.Name;

				string Pg10ReportIDString = GeneralInformationNode.SelectNodeTextOrReportError("Page10ReportID");
				Pg1ReportName = GeneralInformationNode.SelectNodeTextOrReportError("Page10ReportName");
				Pg1ReportEditor = GeneralInformationNode.SelectNodeTextOrReportError("Page10ReportEditor");
				if (!int.TryParse(Pg10ReportIDString, out Pg1ReportID))
					Pg1ReportID = int.MinValue;
				Pg10 = new ZendeLia.ReportItem(Pg1ReportID, facility, Pg1ReportName, "", Pg1ReportEditor);
				atbPg10ReportName.Text = Pg10.Name;

				// Reset only after all eight boxes are filled, so loading itself never sets
				// IsDirty.
				IsLoadingData = false;
			}
		}
		/// <summary>
		/// Writes only into child nodes that already exist; a missing node is skipped, never
		/// created. The document passed in is changed in place and returned, or null is returned
		/// when null is given.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode GeneralInformationNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (GeneralInformationNode != null)
				{
					XmlNode tNode = GeneralInformationNode.SelectSingleNode("PWSID");
					if (tNode != null)
						tNode.InnerText = txtPWSID.Text;
					tNode = GeneralInformationNode.SelectSingleNode("PlantID");
					if (tNode != null)
						tNode.InnerText = txtPlantID.Text;
					tNode = GeneralInformationNode.SelectSingleNode("PWSName");
					if (tNode != null)
						tNode.InnerText = txtPWSName.Text;
					tNode = GeneralInformationNode.SelectSingleNode("AgencyInt");
					if (tNode != null)
						tNode.InnerText = txtAgencyInterest.Text;

					// Page 1
					if (Pg1 != null)
					{
						// With a selection, its ID, Editor and Name are stored; the Description
						// the picker supplies has no node here and is not saved.
						tNode = GeneralInformationNode.SelectSingleNode("Page1ReportID");
						if (tNode != null)
							tNode.InnerText = Pg1.ID.ToString();
						tNode = GeneralInformationNode.SelectSingleNode("Page1ReportEditor");
						if (tNode != null)
							tNode.InnerText = Pg1.Editor;
						tNode = GeneralInformationNode.SelectSingleNode("Page1ReportName");
						if (tNode != null)
							tNode.InnerText = Pg1.Name;
					}
					else
					{
						// With no selection, as after Clear, all three nodes are set to empty
						// text, so an earlier page link does not survive the save.
						tNode = GeneralInformationNode.SelectSingleNode("Page1ReportID");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page1ReportEditor");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page1ReportName");
						if (tNode != null)
							tNode.InnerText = "";
					}

					// Page 5
					if (Pg5 != null)
					{
						// Pages 5, 8 and 10 repeat the page 1 steps with their own node names; a
						// null item blanks its nodes.
						tNode = GeneralInformationNode.SelectSingleNode("Page5ReportID");
						if (tNode != null)
							tNode.InnerText = Pg5.ID.ToString();
						tNode = GeneralInformationNode.SelectSingleNode("Page5ReportEditor");
						if (tNode != null)
							tNode.InnerText = Pg5.Editor;
						tNode = GeneralInformationNode.SelectSingleNode("Page5ReportName");
						if (tNode != null)
							tNode.InnerText = Pg5.Name;
					}
					else
					{
						tNode = GeneralInformationNode.SelectSingleNode("Page5ReportID");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page5ReportEditor");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page5ReportName");
						if (tNode != null)
							tNode.InnerText = "";
					}

					// Page 8
					if (Pg8 != null)
					{
						tNode = GeneralInformationNode.SelectSingleNode("Page8ReportID");
						if (tNode != null)
							tNode.InnerText = Pg8.ID.ToString();
						tNode = GeneralInformationNode.SelectSingleNode("Page8ReportEditor");
						if (tNode != null)
							tNode.InnerText = Pg8.Editor;
						tNode = GeneralInformationNode.SelectSingleNode("Page8ReportName");
						if (tNode != null)
							tNode.InnerText = Pg8.Name;
					}
					else
					{
						tNode = GeneralInformationNode.SelectSingleNode("Page8ReportID");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page8ReportEditor");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page8ReportName");
						if (tNode != null)
							tNode.InnerText = "";
					}

					// Page 10
					if (Pg10 != null)
					{
						tNode = GeneralInformationNode.SelectSingleNode("Page10ReportID");
						if (tNode != null)
							tNode.InnerText = Pg10.ID.ToString();
						tNode = GeneralInformationNode.SelectSingleNode("Page10ReportEditor");
						if (tNode != null)
							tNode.InnerText = Pg10.Editor;
						tNode = GeneralInformationNode.SelectSingleNode("Page10ReportName");
						if (tNode != null)
							tNode.InnerText = Pg10.Name;
					}
					else
					{
						tNode = GeneralInformationNode.SelectSingleNode("Page10ReportID");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page10ReportEditor");
						if (tNode != null)
							tNode.InnerText = "";
						tNode = GeneralInformationNode.SelectSingleNode("Page10ReportName");
						if (tNode != null)
							tNode.InnerText = "";
					}
				}
			}

			return ReportSource;
		}
		/// <summary>
		/// The ReportItem fields are nulled along with the boxes, so the next UpdateData blanks the
		/// page nodes. IsLoadingData is not set here, so any box whose text changes goes through
		/// OnUpdate and sets IsDirty.
		/// </summary>
		public override void Clear()
		{
			txtPWSID.Text = null;
			txtPlantID.Text = null;
			txtPWSName.Text = null;
			txtAgencyInterest.Text = null;
			atbPg1ReportName.Text = null;
			Pg1 = null;
			atbPg5ReportName.Text = null;
			Pg5 = null;
			atbPg8ReportName.Text = null;
			Pg8 = null;
			atbPg10ReportName.Text = null;
			Pg10 = null;
		}

		/// <summary>
		/// Opens a dataReporting picker and, if a row comes back, replaces Pg1 with a ReportItem
		/// built from its ReportID, FacName, ReportName, Description and Editor columns. A null row
		/// leaves Pg1 and the box unchanged.
		/// </summary>
		private void atbPg1ReportName_OnButtonClick(object sender, EventArgs e)
		{
			try
			{
				dataReporting dlg = new dataReporting(null);
				DataRow dRow = dlg.GetSelectedItem(null, null);
				if (dRow != null)
				{
					// The (int) unboxing throws unless ReportID holds a boxed int, and the catch
					// then leaves Pg1 and the box as they were. Setting the box text raises
					// TextChanged, which reaches OnUpdate.
					Pg1 = new ZendeLia.ReportItem((int)dRow["ReportID"], dRow["FacName"] as string, dRow["ReportName"] as string, dRow["Description"] as string, dRow["Editor"] as string);
					atbPg1ReportName.Text = Pg1.Name;
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same steps as the page 1 handler, applied to Pg5 and its box.
		/// </summary>
		private void atbPg5ReportName_OnButtonClick(object sender, EventArgs e)
		{
			try
			{
				dataReporting dlg = new dataReporting(null);
				DataRow dRow = dlg.GetSelectedItem(null, null);
				if (dRow != null)
				{
					Pg5 = new ZendeLia.ReportItem((int)dRow["ReportID"], dRow["FacName"] as string, dRow["ReportName"] as string, dRow["Description"] as string, dRow["Editor"] as string);
					atbPg5ReportName.Text = Pg5.Name;
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same steps as the page 1 handler, applied to Pg8 and its box.
		/// </summary>
		private void atbPg8ReportName_OnButtonClick(object sender, EventArgs e)
		{
			try
			{
				dataReporting dlg = new dataReporting(null);
				DataRow dRow = dlg.GetSelectedItem(null, null);
				if (dRow != null)
				{
					Pg8 = new ZendeLia.ReportItem((int)dRow["ReportID"], dRow["FacName"] as string, dRow["ReportName"] as string, dRow["Description"] as string, dRow["Editor"] as string);
					atbPg8ReportName.Text = Pg8.Name;
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same steps as the page 1 handler, applied to Pg10 and its box.
		/// </summary>
		private void atbPg10ReportName_OnButtonClick(object sender, EventArgs e)
		{
			try
			{
				dataReporting dlg = new dataReporting(null);
				DataRow dRow = dlg.GetSelectedItem(null, null);
				if (dRow != null)
				{
					Pg10 = new ZendeLia.ReportItem((int)dRow["ReportID"], dRow["FacName"] as string, dRow["ReportName"] as string, dRow["Description"] as string, dRow["Editor"] as string);
					atbPg10ReportName.Text = Pg10.Name;
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Shared TextChanged handler that ignores changes made while LoadData fills the boxes and
		/// sets IsDirty for any other change. It never clears IsDirty.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!IsLoadingData)
				IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only on explicit disposal, while base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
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
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.txtPWSName = new System.Windows.Forms.TextBox();
			this.lblPWSName = new System.Windows.Forms.Label();
			this.txtAgencyInterest = new System.Windows.Forms.TextBox();
			this.lblAgencyInterest = new System.Windows.Forms.Label();
			this.txtPlantID = new System.Windows.Forms.TextBox();
			this.lblPlantID = new System.Windows.Forms.Label();
			this.txtPWSID = new System.Windows.Forms.TextBox();
			this.lblPWSID = new System.Windows.Forms.Label();
			this.lblPg1 = new System.Windows.Forms.Label();
			this.atbPg1ReportName = new ZendeLia.ZendeLiaTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblPg10 = new System.Windows.Forms.Label();
			this.atbPg10ReportName = new ZendeLia.ZendeLiaTextBox();
			this.lblPg8 = new System.Windows.Forms.Label();
			this.atbPg8ReportName = new ZendeLia.ZendeLiaTextBox();
			this.lblPg5 = new System.Windows.Forms.Label();
			this.atbPg5ReportName = new ZendeLia.ZendeLiaTextBox();
			this.groupBox1.SuspendLayout();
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
			// txtPWSName
			// 
			this.txtPWSName.Location = new System.Drawing.Point(14, 135);
			this.txtPWSName.Name = "txtPWSName";
			this.txtPWSName.Size = new System.Drawing.Size(318, 20);
			this.txtPWSName.TabIndex = 3;
			// 
			// lblPWSName
			// 
			this.lblPWSName.AutoSize = true;
			this.lblPWSName.Location = new System.Drawing.Point(6, 119);
			this.lblPWSName.Name = "lblPWSName";
			this.lblPWSName.Size = new System.Drawing.Size(66, 13);
			this.lblPWSName.TabIndex = 3;
			this.lblPWSName.Text = "PWS Name:";
			// 
			// txtAgencyInterest
			// 
			this.txtAgencyInterest.Location = new System.Drawing.Point(14, 184);
			this.txtAgencyInterest.Name = "txtAgencyInterest";
			this.txtAgencyInterest.Size = new System.Drawing.Size(161, 20);
			this.txtAgencyInterest.TabIndex = 4;
			// 
			// lblAgencyInterest
			// 
			this.lblAgencyInterest.AutoSize = true;
			this.lblAgencyInterest.Location = new System.Drawing.Point(6, 168);
			this.lblAgencyInterest.Name = "lblAgencyInterest";
			this.lblAgencyInterest.Size = new System.Drawing.Size(103, 13);
			this.lblAgencyInterest.TabIndex = 4;
			this.lblAgencyInterest.Text = "Agency Interest (AI):";
			// 
			// txtPlantID
			// 
			this.txtPlantID.Location = new System.Drawing.Point(14, 86);
			this.txtPlantID.Name = "txtPlantID";
			this.txtPlantID.Size = new System.Drawing.Size(50, 20);
			this.txtPlantID.TabIndex = 2;
			// 
			// lblPlantID
			// 
			this.lblPlantID.AutoSize = true;
			this.lblPlantID.Location = new System.Drawing.Point(6, 70);
			this.lblPlantID.Name = "lblPlantID";
			this.lblPlantID.Size = new System.Drawing.Size(48, 13);
			this.lblPlantID.TabIndex = 2;
			this.lblPlantID.Text = "Plant ID:";
			// 
			// txtPWSID
			// 
			this.txtPWSID.Location = new System.Drawing.Point(14, 37);
			this.txtPWSID.Name = "txtPWSID";
			this.txtPWSID.Size = new System.Drawing.Size(130, 20);
			this.txtPWSID.TabIndex = 1;
			// 
			// lblPWSID
			// 
			this.lblPWSID.AutoSize = true;
			this.lblPWSID.Location = new System.Drawing.Point(6, 21);
			this.lblPWSID.Name = "lblPWSID";
			this.lblPWSID.Size = new System.Drawing.Size(49, 13);
			this.lblPWSID.TabIndex = 1;
			this.lblPWSID.Text = "PWS ID:";
			// 
			// lblPg1
			// 
			this.lblPg1.AutoSize = true;
			this.lblPg1.Location = new System.Drawing.Point(12, 268);
			this.lblPg1.Name = "lblPg1";
			this.lblPg1.Size = new System.Drawing.Size(92, 13);
			this.lblPg1.TabIndex = 24;
			this.lblPg1.Text = "Page 1 Chemicals";
			// 
			// atbPg1ReportName
			// 
			this.atbPg1ReportName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbPg1ReportName.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbPg1ReportName.Location = new System.Drawing.Point(20, 284);
			this.atbPg1ReportName.Name = "atbPg1ReportName";
			this.atbPg1ReportName.ReadOnly = true;
			this.atbPg1ReportName.Size = new System.Drawing.Size(340, 20);
			this.atbPg1ReportName.TabIndex = 25;
			this.atbPg1ReportName.OnButtonClick += new System.EventHandler(this.atbPg1ReportName_OnButtonClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblPWSID);
			this.groupBox1.Controls.Add(this.txtPWSID);
			this.groupBox1.Controls.Add(this.lblPlantID);
			this.groupBox1.Controls.Add(this.txtPlantID);
			this.groupBox1.Controls.Add(this.lblAgencyInterest);
			this.groupBox1.Controls.Add(this.txtAgencyInterest);
			this.groupBox1.Controls.Add(this.lblPWSName);
			this.groupBox1.Controls.Add(this.txtPWSName);
			this.groupBox1.Location = new System.Drawing.Point(15, 35);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(345, 215);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Plant Information";
			// 
			// lblPg10
			// 
			this.lblPg10.AutoSize = true;
			this.lblPg10.Location = new System.Drawing.Point(12, 431);
			this.lblPg10.Name = "lblPg10";
			this.lblPg10.Size = new System.Drawing.Size(173, 13);
			this.lblPg10.TabIndex = 28;
			this.lblPg10.Text = "Page 10 Chlorite && Chlorine Dioxide";
			// 
			// atbPg10ReportName
			// 
			this.atbPg10ReportName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbPg10ReportName.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbPg10ReportName.Location = new System.Drawing.Point(20, 447);
			this.atbPg10ReportName.Name = "atbPg10ReportName";
			this.atbPg10ReportName.ReadOnly = true;
			this.atbPg10ReportName.Size = new System.Drawing.Size(340, 20);
			this.atbPg10ReportName.TabIndex = 29;
			this.atbPg10ReportName.OnButtonClick += new System.EventHandler(this.atbPg10ReportName_OnButtonClick);
			// 
			// lblPg8
			// 
			this.lblPg8.AutoSize = true;
			this.lblPg8.Location = new System.Drawing.Point(12, 377);
			this.lblPg8.Name = "lblPg8";
			this.lblPg8.Size = new System.Drawing.Size(107, 13);
			this.lblPg8.TabIndex = 32;
			this.lblPg8.Text = "Page 8 4-Hr Turbidity";
			// 
			// atbPg8ReportName
			// 
			this.atbPg8ReportName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbPg8ReportName.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbPg8ReportName.Location = new System.Drawing.Point(20, 393);
			this.atbPg8ReportName.Name = "atbPg8ReportName";
			this.atbPg8ReportName.ReadOnly = true;
			this.atbPg8ReportName.Size = new System.Drawing.Size(340, 20);
			this.atbPg8ReportName.TabIndex = 33;
			this.atbPg8ReportName.OnButtonClick += new System.EventHandler(this.atbPg8ReportName_OnButtonClick);
			// 
			// lblPg5
			// 
			this.lblPg5.AutoSize = true;
			this.lblPg5.Location = new System.Drawing.Point(12, 323);
			this.lblPg5.Name = "lblPg5";
			this.lblPg5.Size = new System.Drawing.Size(108, 13);
			this.lblPg5.TabIndex = 36;
			this.lblPg5.Text = "Page 5 Water Quality";
			// 
			// atbPg5ReportName
			// 
			this.atbPg5ReportName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbPg5ReportName.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbPg5ReportName.Location = new System.Drawing.Point(20, 339);
			this.atbPg5ReportName.Name = "atbPg5ReportName";
			this.atbPg5ReportName.ReadOnly = true;
			this.atbPg5ReportName.Size = new System.Drawing.Size(340, 20);
			this.atbPg5ReportName.TabIndex = 37;
			this.atbPg5ReportName.OnButtonClick += new System.EventHandler(this.atbPg5ReportName_OnButtonClick);
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblPg5);
			this.Controls.Add(this.atbPg5ReportName);
			this.Controls.Add(this.lblPg8);
			this.Controls.Add(this.atbPg8ReportName);
			this.Controls.Add(this.lblPg10);
			this.Controls.Add(this.atbPg10ReportName);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblPg1);
			this.Controls.Add(this.atbPg1ReportName);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
