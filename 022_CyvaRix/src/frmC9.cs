/*
 * Lets the user pick the facility/location/parameter and decimal places reported for the lowest
 * disinfectant level. LoadData reads four elements of the C9 node into _flp and the up-down
 * control. The atbFLP button or Reset changes them, and UpdateData writes them back into those
 * same elements. OnUpdate, shared by both controls, marks the panel dirty except while
 * IsLoadingData is raised during loading.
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
	/// Panel for the lowest disinfectant level. Unlike the organic carbon panels, it reads and
	/// writes plain FacName, LocName, ParName and Decimal elements under
	/// CyvaRix/Data/Reporting/C9.
	/// </summary>
	public class frmC9 : baseReportDialog
	{
		private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblFLPDryCake;
		private ZendeLia.ZendeLiaTextBox atbFLP;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		/// <summary>
		/// The selection UpdateData stores; atbFLP's text is always set from its ToString() or
		/// blanked by Clear.
		/// </summary>
		private FLP _flp = new FLP();
		private System.Windows.Forms.Button btnReset;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

    #region Constructors
    public frmC9()
    {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Subscribed after InitializeComponent, so designer initialisation cannot mark the
			// panel dirty.
			this.atbFLP.TextChanged += new EventHandler(this.OnUpdate);
			this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
		}
		#endregion Constructors

		#region Properties
		#endregion Properties

		#region User Methods
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// Raised before the controls are filled, so their change events leave IsDirty
				// unchanged.
				IsLoadingData = true;
		
			lblRow.Text = "Lowest Disinfectant Concentration (mg/l)";
			XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C9");
			// A document without the C9 node leaves _flp and the controls as they were.
			if(null != Data)
			{
				_flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(Data, "FacName"),
					XmlNodeEx.SelectNodeTextOrReportError(Data, "LocName"),
					XmlNodeEx.SelectNodeTextOrReportError(Data, "ParName"));
				atbFLP.Text = _flp.ToString();
				int i;
				// A missing or unparsable value gives 0 places. A number outside the control's 0
				// to 10 range is held to that range.
				if(Int32.TryParse(XmlNodeEx.SelectNodeTextOrReportError(Data, "Decimal"), out i))
				{
					// For instance, "11" is cut to 10 by Math.Min and "-2" is raised to 0 by
					// Math.Max.
					nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, i));
				}
				else
				{
					nupdnDecimal.Value = (decimal)0.0;
				}
			}
			
				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
			XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C9");
			if(null != Data)
			{
				// Each element is updated only when present; absent elements are not added, so
				// their values go unsaved.
				XmlNode node = Data.SelectSingleNode("FacName");
				if(null != node)
				{
					node.InnerText = _flp.FacName;
				}
				node = Data.SelectSingleNode("LocName");
				if(null != node)
				{
					node.InnerText = _flp.LocName;
				}
				node = Data.SelectSingleNode("ParName");
				if(null != node)
				{
					node.InnerText = _flp.ParName;
				}
				node = Data.SelectSingleNode("Decimal");
				if(null != node)
				{
					node.InnerText = nupdnDecimal.Value.ToString();
				}

			}
			
			}
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			atbFLP.Text = null;
			nupdnDecimal.Value = (decimal)0.0;
		}
		#endregion User Methods

		#region Event Handlers
		private void atbFLP_OnButtonClick(object sender, System.EventArgs e)
		{
			FLP flp = GetFLP(_flp, false, true);
			// When GetFLP returns null, the selection stays as it was.
			if(null != flp)
			{
				_flp = flp;
				atbFLP.Text = _flp.ToString();
				// No clamping here: _flp.Decimal must be within 0 to 10 or NumericUpDown.Value
				// throws.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// Goes through Clear without the loading guard, so a Reset that changes a value marks
			// the panel dirty.
			Clear();
		}
		#endregion Event Handlers
		
		private void OnUpdate(object sender, EventArgs e)
		{
			if(!IsLoadingData){IsDirty = true;}
		}

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(null != components)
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
			this.lblRow = new System.Windows.Forms.Label();
			this.lblFLPDryCake = new System.Windows.Forms.Label();
			this.atbFLP = new ZendeLia.ZendeLiaTextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.btnReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRow
			// 
			this.lblRow.AutoSize = true;
			this.lblRow.Location = new System.Drawing.Point(12, 9);
			this.lblRow.Name = "lblRow";
			this.lblRow.Size = new System.Drawing.Size(55, 13);
			this.lblRow.TabIndex = 0;
			this.lblRow.Text = "Parameter";
			// 
			// lblFLPDryCake
			// 
			this.lblFLPDryCake.AutoSize = true;
			this.lblFLPDryCake.Location = new System.Drawing.Point(12, 54);
			this.lblFLPDryCake.Name = "lblFLPDryCake";
			this.lblFLPDryCake.Size = new System.Drawing.Size(137, 13);
			this.lblFLPDryCake.TabIndex = 1;
			this.lblFLPDryCake.Text = "Facility:Location:Parameter:";
			// 
			// atbFLP
			// 
			this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFLP.Location = new System.Drawing.Point(20, 70);
			this.atbFLP.Name = "atbFLP";
			this.atbFLP.ReadOnly = true;
			this.atbFLP.Size = new System.Drawing.Size(319, 20);
			this.atbFLP.TabIndex = 1;
			this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 103);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 119);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 2;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 13;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmC9
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblFLPDryCake);
			this.Controls.Add(this.atbFLP);
			this.Controls.Add(this.lblRow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmC9";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmDistributionDisinfectant";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
