/*
 * Holds the finished-TOC entry of a report XML document: one facility/location/parameter choice
 * plus a decimal-place count. In LoadData, values flow from the document into _flp and the
 * controls. The atbFLP button may replace them or Reset may clear them, and UpdateData sends them
 * back into the same elements. The IsLoadingData flag keeps the controls' change events from
 * setting IsDirty while LoadData is filling them.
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
	/// Panel for the finished organic carbon value. It binds one facility/location/parameter choice
	/// and its decimal places to the TOCFinished* elements under CyvaRix/Data/TOC.
	/// </summary>
	public class frmC16 : baseReportDialog
	{
		private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblFLPDryCake;
		private ZendeLia.ZendeLiaTextBox atbFLP;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		/// <summary>
		/// Source of the three names UpdateData writes; the text box only displays it.
		/// </summary>
		private FLP _flp = new FLP();
		private System.Windows.Forms.Button btnReset;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

    #region Constructors
    public frmC16()
    {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both controls share OnUpdate; hooking them only after InitializeComponent keeps
			// designer setup from firing it.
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
				IsLoadingData = true;
		
			lblRow.Text = "Finished TOC (mg/l)";
			XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/TOC");
			// If this node is missing, nothing below runs and the earlier values stay in place.
			if(null != Data)
			{
				string sFacName = XmlNodeEx.SelectNodeTextOrReportError(Data, "TOCFinishedFacName");
				string sLocName = XmlNodeEx.SelectNodeTextOrReportError(Data, "TOCFinishedLocName");
				string sParName = XmlNodeEx.SelectNodeTextOrReportError(Data, "TOCFinishedParName");
				_flp = new FLP(sFacName, sLocName, sParName);
				atbFLP.Text = _flp.ToString();
				int i;
				// If the text is missing or not an integer, the value falls back to 0 places. A
				// number outside the control's 0 to 10 range is held to that range.
				if(Int32.TryParse(XmlNodeEx.SelectNodeTextOrReportError(Data, "TOCFinishedDecimal"), out i))
				{
					// Worked case: "20" clamps down to 10, and "-5" clamps up to the default
					// Minimum of 0.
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
			// When the TOC node or ReportSource is null, nothing is written and the argument is
			// returned unchanged.
			XmlNode Data = ReportSource.SelectSingleNode("CyvaRix/Data/TOC");
			if(null != Data)
			{
				// Only elements already in the document are updated; none are created.
				XmlNode node = Data.SelectSingleNode("TOCFinishedFacName");
				if(null != node)
				{
					node.InnerText = _flp.FacName;
				}
				node = Data.SelectSingleNode("TOCFinishedLocName");
				if(null != node)
				{
					node.InnerText = _flp.LocName;
				}
				node = Data.SelectSingleNode("TOCFinishedParName");
				if(null != node)
				{
					node.InnerText = _flp.ParName;
				}
				node = Data.SelectSingleNode("TOCFinishedDecimal");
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
			// There is no loading guard here, so the Reset button's call marks the panel dirty
			// whenever a value really changes.
			_flp = new FLP();
			atbFLP.Text = null;
			nupdnDecimal.Value = (decimal)0.0;
		}
		#endregion User Methods

		#region Event Handlers
		private void atbFLP_OnButtonClick(object sender, System.EventArgs e)
		{
			// A null return leaves _flp and both controls untouched.
			FLP flp = GetFLP(_flp, false, true);
			if(null != flp)
			{
				_flp = flp;
				atbFLP.Text = _flp.ToString();
				// _flp.Decimal is not clamped here and must fall between 0 and 10, or the
				// NumericUpDown Value setter throws.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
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
			// frmC16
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
			this.Name = "frmC16";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmDistributionDisinfectant";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
