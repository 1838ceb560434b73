/*
 * Edits one report column's settings, held in the CyvaRix/Data/Column3 element of a report XML
 * document, through a borderless dialog with no control box. LoadData copies each child element's
 * text into the checkboxes and text boxes while IsLoadingData is raised, so the change handlers
 * wired in the constructor don't mark the dialog dirty. After that, OnUpdate sets IsDirty on any
 * user edit. UpdateData writes the control values back into the same elements and returns the same
 * document. Flags are stored as "1" or "0" text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumnSummary3 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumnSummary;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnBlank;
		private System.Windows.Forms.TextBox txtLocationParameter;
		private System.Windows.Forms.GroupBox grpbxSummaries;
		private System.Windows.Forms.Label lblLimits;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.TextBox txtWeeklyAvgLimit;
		private System.Windows.Forms.TextBox txtDailyMinLimit;
		private System.Windows.Forms.TextBox txtDailyMaxLimit;
		private System.Windows.Forms.TextBox txtMonthlyAvgLimit;
		private System.Windows.Forms.CheckBox chkbxWeeklyAvg;
		private System.Windows.Forms.CheckBox chkbxDailyMin;
		private System.Windows.Forms.CheckBox chkbxDailyMax;
		private System.Windows.Forms.CheckBox chkbxMonthlyAvg;
		private System.Windows.Forms.CheckBox chkbxBlanksAsZero;
		private System.Windows.Forms.Label lblLimitOfDetection;
		private System.Windows.Forms.TextBox txtLimitOfDetection;
		private System.Windows.Forms.Label lblLimitOfQuantitation;
		private System.Windows.Forms.TextBox txtLimitOfQuantitation;
		private System.Windows.Forms.CheckBox chkbxQCExceedance;
		private System.Windows.Forms.Label lblLabCertNo;
		private System.Windows.Forms.TextBox txtLabCertNo;

		/// <summary>
		/// The handlers are attached after InitializeComponent, because the controls must exist
		/// first. The location box is read-only, so its text changes only through LoadData, and the
		/// IsLoadingData check in OnUpdate keeps those changes from dirtying the dialog.
		/// </summary>
		public frmColumnSummary3()
		{
			InitializeComponent();

			this.txtLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.chkbxMonthlyAvg.CheckedChanged += new EventHandler(OnUpdate);
            this.txtMonthlyAvgLimit.TextChanged += new EventHandler(OnUpdate);
            this.chkbxBlanksAsZero.CheckedChanged += new EventHandler(OnUpdate);
            this.chkbxDailyMax.CheckedChanged += new EventHandler(OnUpdate);
            this.txtDailyMaxLimit.TextChanged += new EventHandler(OnUpdate);
            this.chkbxDailyMin.CheckedChanged += new EventHandler(OnUpdate);
            this.txtDailyMinLimit.TextChanged += new EventHandler(OnUpdate);
            this.chkbxWeeklyAvg.CheckedChanged += new EventHandler(OnUpdate);
            this.txtWeeklyAvgLimit.TextChanged += new EventHandler(OnUpdate);
			this.txtLimitOfDetection.TextChanged += new EventHandler(OnUpdate);
			this.txtLimitOfQuantitation.TextChanged += new EventHandler(OnUpdate);
			this.chkbxQCExceedance.CheckedChanged += new EventHandler(OnUpdate);
			this.txtLabCertNo.TextChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// A null document does nothing. A missing Column3 element leaves the controls as they
		/// were, and IsLoadingData still goes back to false. ItemID is not read here.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				this.IsLoadingData = true;
				XmlNode UserDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");

				if (UserDataNode != null)
				{
                    // The facility, location and parameter names are combined into one FLP value,
                    // and its ToString text fills the read-only box.
                    ZendeLia.FLP FLP = new ZendeLia.FLP(
                        XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "ParName"));
                    this.txtLocationParameter.Text = FLP.ToString();

					// A box is checked only when the text is exactly "1". For example, "1" checks
					// it, while "0", "true" or an empty string leave it unchecked.
					this.chkbxMonthlyAvg.Checked = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "MonthAvg") == "1";
					this.txtMonthlyAvgLimit.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "MonthAvgLimit");
					this.chkbxBlanksAsZero.Checked = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "BlanksAsZero") == "1";
					this.chkbxDailyMax.Checked = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "DailyMax") == "1";
					this.txtDailyMaxLimit.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "DailyMaxLimit");
					this.chkbxDailyMin.Checked = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "DailyMin") == "1";
					this.txtDailyMinLimit.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "DailyMinLimit");
					this.chkbxWeeklyAvg.Checked = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "WeeklyAvg") == "1";
					this.txtWeeklyAvgLimit.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "WeeklyAvgLimit");
                    this.txtLimitOfDetection.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "LimitOfDetection");
                    this.txtLimitOfQuantitation.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "LimitOfQuantitation");
                    this.chkbxQCExceedance.Checked = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "QCExceedance") == "1";
                    this.txtLabCertNo.Text = XmlNodeEx.SelectNodeTextOrReportError(UserDataNode, "LabCertificationNo");
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Changes the given document in place and returns that same instance, or null when null
		/// was passed. The facility, location and parameter names are not written back, since their
		/// box is read-only.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode UserDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");

				if (UserDataNode != null)
				{
					// Each element is updated only if it already exists. A missing element is
					// skipped silently, not created.
					XmlNode Node = UserDataNode.SelectSingleNode("MonthAvg");
					if (Node != null)
					{
						// Writes "1" or "0", the same form that LoadData tests for with == "1", so
						// a load after a save restores the same check state.
						Node.InnerText = this.chkbxMonthlyAvg.Checked ? "1" : "0";
					}

					Node = UserDataNode.SelectSingleNode("MonthAvgLimit");
					if (Node != null)
					{
						Node.InnerText = this.txtMonthlyAvgLimit.Text;
					}

					Node = UserDataNode.SelectSingleNode("BlanksAsZero");
					if (Node != null)
					{
						Node.InnerText = this.chkbxBlanksAsZero.Checked ? "1" : "0";
					}

					Node = UserDataNode.SelectSingleNode("DailyMax");
					if (Node != null)
					{
						Node.InnerText = this.chkbxDailyMax.Checked ? "1" : "0";
					}

					Node = UserDataNode.SelectSingleNode("DailyMaxLimit");
					if (Node != null)
					{
						Node.InnerText = this.txtDailyMaxLimit.Text;
					}

					Node = UserDataNode.SelectSingleNode("DailyMin");
					if (Node != null)
					{
						Node.InnerText = this.chkbxDailyMin.Checked ? "1" : "0";
					}

					Node = UserDataNode.SelectSingleNode("DailyMinLimit");
					if (Node != null)
					{
						Node.InnerText = this.txtDailyMinLimit.Text;
					}

					Node = UserDataNode.SelectSingleNode("WeeklyAvg");
					if (Node != null)
					{
						Node.InnerText = this.chkbxWeeklyAvg.Checked ? "1" : "0";
					}

					Node = UserDataNode.SelectSingleNode("WeeklyAvgLimit");
					if (Node != null)
					{
                        Node.InnerText = this.txtWeeklyAvgLimit.Text;
					}

					Node = UserDataNode.SelectSingleNode("LimitOfDetection");
					if (Node != null)
					{
						Node.InnerText = this.txtLimitOfDetection.Text;
					}

					Node = UserDataNode.SelectSingleNode("LimitOfQuantitation");
					if (Node != null)
					{
						Node.InnerText = this.txtLimitOfQuantitation.Text;
					}

					Node = UserDataNode.SelectSingleNode("QCExceedance");
					if (Node != null)
					{
						Node.InnerText = chkbxQCExceedance.Checked ? "1" : "0";
					}

					Node = UserDataNode.SelectSingleNode("LabCertificationNo");
					if (Node != null)
					{
						Node.InnerText = this.txtLabCertNo.Text;
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Resets only the summary group: the four summary checkboxes, their limit boxes and the
		/// blanks flag. The detection and quantitation limits, QC flag, lab certification number
		/// and location box keep their values. Setting Text to null leaves an empty box. These
		/// changes raise the events wired to OnUpdate, so clearing marks the dialog dirty unless a
		/// load is under way.
		/// </summary>
		public override void Clear()
		{
			this.chkbxMonthlyAvg.Checked = false;
			this.txtMonthlyAvgLimit.Text = null;
			this.chkbxBlanksAsZero.Checked = false;
			this.chkbxDailyMax.Checked = false;
			this.txtDailyMaxLimit.Text = null;
			this.chkbxDailyMin.Checked = false;
			this.txtDailyMinLimit.Text = null;
			this.chkbxWeeklyAvg.Checked = false;
			this.txtWeeklyAvgLimit.Text = null;
		}

		/// <summary>
		/// The Blank button is wired to this handler in InitializeComponent.
		/// </summary>
		private void btnBlank_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}

		/// <summary>
		/// Shared by every edit event. It only ever sets IsDirty to true, and clearing the flag is
		/// left to code outside this class.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose call, not from the finalizer
			// path, and the base class still runs in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumnSummary = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnBlank = new System.Windows.Forms.Button();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxSummaries = new System.Windows.Forms.GroupBox();
            this.chkbxBlanksAsZero = new System.Windows.Forms.CheckBox();
            this.lblLimits = new System.Windows.Forms.Label();
            this.lblShow = new System.Windows.Forms.Label();
            this.txtWeeklyAvgLimit = new System.Windows.Forms.TextBox();
            this.txtDailyMinLimit = new System.Windows.Forms.TextBox();
            this.txtDailyMaxLimit = new System.Windows.Forms.TextBox();
            this.txtMonthlyAvgLimit = new System.Windows.Forms.TextBox();
            this.chkbxWeeklyAvg = new System.Windows.Forms.CheckBox();
            this.chkbxDailyMin = new System.Windows.Forms.CheckBox();
            this.chkbxDailyMax = new System.Windows.Forms.CheckBox();
            this.chkbxMonthlyAvg = new System.Windows.Forms.CheckBox();
            this.lblLimitOfDetection = new System.Windows.Forms.Label();
            this.txtLimitOfDetection = new System.Windows.Forms.TextBox();
            this.lblLimitOfQuantitation = new System.Windows.Forms.Label();
            this.txtLimitOfQuantitation = new System.Windows.Forms.TextBox();
            this.chkbxQCExceedance = new System.Windows.Forms.CheckBox();
            this.lblLabCertNo = new System.Windows.Forms.Label();
            this.txtLabCertNo = new System.Windows.Forms.TextBox();
            this.grpbxSummaries.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumnSummary
            // 
            this.lblColumnSummary.AutoSize = true;
            this.lblColumnSummary.Location = new System.Drawing.Point(12, 9);
            this.lblColumnSummary.Name = "lblColumnSummary";
            this.lblColumnSummary.Size = new System.Drawing.Size(97, 13);
            this.lblColumnSummary.TabIndex = 0;
            this.lblColumnSummary.Text = "Column 3 Summary";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(305, 9);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(55, 23);
            this.btnBlank.TabIndex = 10;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxSummaries
            // 
            this.grpbxSummaries.Controls.Add(this.chkbxBlanksAsZero);
            this.grpbxSummaries.Controls.Add(this.lblLimits);
            this.grpbxSummaries.Controls.Add(this.lblShow);
            this.grpbxSummaries.Controls.Add(this.txtWeeklyAvgLimit);
            this.grpbxSummaries.Controls.Add(this.txtDailyMinLimit);
            this.grpbxSummaries.Controls.Add(this.txtDailyMaxLimit);
            this.grpbxSummaries.Controls.Add(this.txtMonthlyAvgLimit);
            this.grpbxSummaries.Controls.Add(this.chkbxWeeklyAvg);
            this.grpbxSummaries.Controls.Add(this.chkbxDailyMin);
            this.grpbxSummaries.Controls.Add(this.chkbxDailyMax);
            this.grpbxSummaries.Controls.Add(this.chkbxMonthlyAvg);
            this.grpbxSummaries.Location = new System.Drawing.Point(15, 120);
            this.grpbxSummaries.Name = "grpbxSummaries";
            this.grpbxSummaries.Size = new System.Drawing.Size(345, 150);
            this.grpbxSummaries.TabIndex = 1;
            this.grpbxSummaries.TabStop = false;
            this.grpbxSummaries.Text = "Summaries";
            // 
            // chkbxBlanksAsZero
            // 
            this.chkbxBlanksAsZero.AutoSize = true;
            this.chkbxBlanksAsZero.Location = new System.Drawing.Point(231, 43);
            this.chkbxBlanksAsZero.Name = "chkbxBlanksAsZero";
            this.chkbxBlanksAsZero.Size = new System.Drawing.Size(96, 17);
            this.chkbxBlanksAsZero.TabIndex = 3;
            this.chkbxBlanksAsZero.Text = "Blanks equal 0";
            this.chkbxBlanksAsZero.UseVisualStyleBackColor = true;
            // 
            // lblLimits
            // 
            this.lblLimits.AutoSize = true;
            this.lblLimits.Location = new System.Drawing.Point(137, 25);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new System.Drawing.Size(36, 13);
            this.lblLimits.TabIndex = 2;
            this.lblLimits.Text = "Limits:";
            // 
            // lblShow
            // 
            this.lblShow.AutoSize = true;
            this.lblShow.Location = new System.Drawing.Point(7, 25);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(37, 13);
            this.lblShow.TabIndex = 1;
            this.lblShow.Text = "Show:";
            // 
            // txtWeeklyAvgLimit
            // 
            this.txtWeeklyAvgLimit.Location = new System.Drawing.Point(140, 119);
            this.txtWeeklyAvgLimit.Name = "txtWeeklyAvgLimit";
            this.txtWeeklyAvgLimit.Size = new System.Drawing.Size(80, 20);
            this.txtWeeklyAvgLimit.TabIndex = 9;
            // 
            // txtDailyMinLimit
            // 
            this.txtDailyMinLimit.Location = new System.Drawing.Point(140, 93);
            this.txtDailyMinLimit.Name = "txtDailyMinLimit";
            this.txtDailyMinLimit.Size = new System.Drawing.Size(80, 20);
            this.txtDailyMinLimit.TabIndex = 7;
            // 
            // txtDailyMaxLimit
            // 
            this.txtDailyMaxLimit.Location = new System.Drawing.Point(140, 67);
            this.txtDailyMaxLimit.Name = "txtDailyMaxLimit";
            this.txtDailyMaxLimit.Size = new System.Drawing.Size(80, 20);
            this.txtDailyMaxLimit.TabIndex = 5;
            // 
            // txtMonthlyAvgLimit
            // 
            this.txtMonthlyAvgLimit.Location = new System.Drawing.Point(140, 41);
            this.txtMonthlyAvgLimit.Name = "txtMonthlyAvgLimit";
            this.txtMonthlyAvgLimit.Size = new System.Drawing.Size(80, 20);
            this.txtMonthlyAvgLimit.TabIndex = 2;
            // 
            // chkbxWeeklyAvg
            // 
            this.chkbxWeeklyAvg.AutoSize = true;
            this.chkbxWeeklyAvg.Location = new System.Drawing.Point(10, 121);
            this.chkbxWeeklyAvg.Name = "chkbxWeeklyAvg";
            this.chkbxWeeklyAvg.Size = new System.Drawing.Size(105, 17);
            this.chkbxWeeklyAvg.TabIndex = 8;
            this.chkbxWeeklyAvg.Text = "Weekly Average";
            this.chkbxWeeklyAvg.UseVisualStyleBackColor = true;
            // 
            // chkbxDailyMin
            // 
            this.chkbxDailyMin.AutoSize = true;
            this.chkbxDailyMin.Location = new System.Drawing.Point(10, 95);
            this.chkbxDailyMin.Name = "chkbxDailyMin";
            this.chkbxDailyMin.Size = new System.Drawing.Size(93, 17);
            this.chkbxDailyMin.TabIndex = 6;
            this.chkbxDailyMin.Text = "Daily Minimum";
            this.chkbxDailyMin.UseVisualStyleBackColor = true;
            // 
            // chkbxDailyMax
            // 
            this.chkbxDailyMax.AutoSize = true;
            this.chkbxDailyMax.Location = new System.Drawing.Point(10, 69);
            this.chkbxDailyMax.Name = "chkbxDailyMax";
            this.chkbxDailyMax.Size = new System.Drawing.Size(96, 17);
            this.chkbxDailyMax.TabIndex = 4;
            this.chkbxDailyMax.Text = "Daily Maximum";
            this.chkbxDailyMax.UseVisualStyleBackColor = true;
            // 
            // chkbxMonthlyAvg
            // 
            this.chkbxMonthlyAvg.AutoSize = true;
            this.chkbxMonthlyAvg.Location = new System.Drawing.Point(10, 43);
            this.chkbxMonthlyAvg.Name = "chkbxMonthlyAvg";
            this.chkbxMonthlyAvg.Size = new System.Drawing.Size(106, 17);
            this.chkbxMonthlyAvg.TabIndex = 1;
            this.chkbxMonthlyAvg.Text = "Monthly Average";
            this.chkbxMonthlyAvg.UseVisualStyleBackColor = true;
            // 
            // lblLimitOfDetection
            // 
            this.lblLimitOfDetection.AutoSize = true;
            this.lblLimitOfDetection.Location = new System.Drawing.Point(12, 290);
            this.lblLimitOfDetection.Name = "lblLimitOfDetection";
            this.lblLimitOfDetection.Size = new System.Drawing.Size(123, 13);
            this.lblLimitOfDetection.TabIndex = 2;
            this.lblLimitOfDetection.Text = "Limit of Detection (LOD):";
            // 
            // txtLimitOfDetection
            // 
            this.txtLimitOfDetection.Location = new System.Drawing.Point(20, 306);
            this.txtLimitOfDetection.Name = "txtLimitOfDetection";
            this.txtLimitOfDetection.Size = new System.Drawing.Size(100, 20);
            this.txtLimitOfDetection.TabIndex = 2;
            // 
            // lblLimitOfQuantitation
            // 
            this.lblLimitOfQuantitation.AutoSize = true;
            this.lblLimitOfQuantitation.Location = new System.Drawing.Point(12, 334);
            this.lblLimitOfQuantitation.Name = "lblLimitOfQuantitation";
            this.lblLimitOfQuantitation.Size = new System.Drawing.Size(103, 13);
            this.lblLimitOfQuantitation.TabIndex = 3;
            this.lblLimitOfQuantitation.Text = "Limit of Quantitation:";
            // 
            // txtLimitOfQuantitation
            // 
            this.txtLimitOfQuantitation.Location = new System.Drawing.Point(20, 350);
            this.txtLimitOfQuantitation.Name = "txtLimitOfQuantitation";
            this.txtLimitOfQuantitation.Size = new System.Drawing.Size(100, 20);
            this.txtLimitOfQuantitation.TabIndex = 3;
            // 
            // chkbxQCExceedance
            // 
            this.chkbxQCExceedance.AutoSize = true;
            this.chkbxQCExceedance.Location = new System.Drawing.Point(15, 381);
            this.chkbxQCExceedance.Name = "chkbxQCExceedance";
            this.chkbxQCExceedance.Size = new System.Drawing.Size(104, 17);
            this.chkbxQCExceedance.TabIndex = 4;
            this.chkbxQCExceedance.Text = "QC Exceedance";
            this.chkbxQCExceedance.UseVisualStyleBackColor = true;
            // 
            // lblLabCertNo
            // 
            this.lblLabCertNo.AutoSize = true;
            this.lblLabCertNo.Location = new System.Drawing.Point(12, 406);
            this.lblLabCertNo.Name = "lblLabCertNo";
            this.lblLabCertNo.Size = new System.Drawing.Size(106, 13);
            this.lblLabCertNo.TabIndex = 5;
            this.lblLabCertNo.Text = "Lab Certification No.:";
            // 
            // txtLabCertNo
            // 
            this.txtLabCertNo.Location = new System.Drawing.Point(20, 422);
            this.txtLabCertNo.Name = "txtLabCertNo";
            this.txtLabCertNo.Size = new System.Drawing.Size(100, 20);
            this.txtLabCertNo.TabIndex = 5;
            // 
            // frmColumnSummary3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtLabCertNo);
            this.Controls.Add(this.lblLabCertNo);
            this.Controls.Add(this.chkbxQCExceedance);
            this.Controls.Add(this.txtLimitOfQuantitation);
            this.Controls.Add(this.lblLimitOfQuantitation);
            this.Controls.Add(this.txtLimitOfDetection);
            this.Controls.Add(this.lblLimitOfDetection);
            this.Controls.Add(this.grpbxSummaries);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblColumnSummary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnSummary3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnSummary3";
            this.grpbxSummaries.ResumeLayout(false);
            this.grpbxSummaries.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
