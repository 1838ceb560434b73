/*
 * Binds the Column8 element of a report definition to this panel: FacName, LocName and ParName
 * become an FLP whose text fills the read-only box, and Decimal fills the spinner. UpdateData
 * rebuilds the three names from that text and stores the spinner value. The IsLoadingData flag,
 * raised only while LoadData runs, keeps OnUpdate from setting IsDirty during loading.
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
	/// Settings panel for report column 8, stored under CyvaRix/Data/Column8 with facility,
	/// location, parameter and decimal places; it has no header text.
	/// </summary>
	public class frmColumnGeneral8 : baseReportDialog
	{
		/// <summary>
		/// Seeds GetFLP when the picker opens; saved values come from the displayed text instead.
		/// </summary>
		private FLP _flp = new FLP();
		private IContainer components;
		private Label lblColumn1;
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private Label lblDecimal;
		private Label lblColumn1Desc;
		private NumericUpDown nupdnDecimal;

		public frmColumnGeneral8()
		{
			InitializeComponent();

            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource == null)
				return;

			// Raised first so the TextChanged and ValueChanged handlers set below do not count
			// loading as an edit.
			IsLoadingData = true;

			XmlNode col = null;
			col = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
			if (col != null)
			{
				_flp = new FLP(col.SelectNodeTextOrReportError("FacName"),
					col.SelectNodeTextOrReportError("LocName"),
					col.SelectNodeTextOrReportError("ParName"));
				atbLocationParameter.Text = _flp.ToString();

				int maxin;
				// Falls back to 0 when Decimal is not an integer; values outside the spinner's
				// 0–10 range are not accepted by its setter.
				if (int.TryParse(col.SelectNodeTextOrReportError("Decimal"), out maxin))
					nupdnDecimal.Value = maxin;
				else
					nupdnDecimal.Value = 0;
			}

			IsLoadingData = false;
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource == null)
				return null;

			// When Column8 is absent the document comes back unchanged.
			XmlNode col = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
			if (col != null)
			{
				XmlNode tmp = null;
				// Splitting on ':' rebuilds the three names: "A:B" stores A and B with an empty
				// ParName; extra pieces beyond three are ignored.
				string[] inFLP = atbLocationParameter.Text.Split(':');

				tmp = col.SelectSingleNode("FacName");
				if (tmp != null)
					tmp.InnerText = inFLP[0];

				tmp = col.SelectSingleNode("LocName");
				if (tmp != null)
					tmp.InnerText = inFLP.Length > 1 ? inFLP[1] : "";

				tmp = col.SelectSingleNode("ParName");
				if (tmp != null)
					tmp.InnerText = inFLP.Length > 2 ? inFLP[2] : "";

				tmp = col.SelectSingleNode("Decimal");
				if (tmp != null)
					tmp.InnerText = nupdnDecimal.Value.ToString();
			}

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			// Clear does not raise IsLoadingData, so these resets mark the panel dirty when they
			// change a value.
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP newFLP = GetFLP(_flp);
			if (newFLP != null)
			{
				_flp = newFLP;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
				IsDirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumn1Desc = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(97, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Parameter. Effluent";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 123);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblColumn1Desc
            // 
            this.lblColumn1Desc.AutoSize = true;
            this.lblColumn1Desc.Location = new System.Drawing.Point(47, 22);
            this.lblColumn1Desc.Name = "lblColumn1Desc";
            this.lblColumn1Desc.Size = new System.Drawing.Size(108, 13);
            this.lblColumn1Desc.TabIndex = 0;
            this.lblColumn1Desc.Text = "\"SUS. SOLIDS mg/l\"";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumn1Desc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral8";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
