/*
 * Edits the Column9 element of a report definition, which differs from the other column panels by
 * also holding header text in its Parameter child. LoadData fills the picker text from FacName,
 * LocName and ParName, the spinner from Decimal and the multi-line header box from Parameter, with
 * IsLoadingData raised so OnUpdate ignores those changes. UpdateData writes the same fields back
 * into the element. Choosing a different facility, location and parameter through the picker
 * empties the header.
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
	/// Settings panel for report column 9, the user-defined column, stored under
	/// CyvaRix/Data/Column9 with facility, location, parameter, decimal places and header text.
	/// </summary>
	public class frmColumnGeneral9 : baseReportDialog
	{
		private FLP _flp = new FLP();
		private System.ComponentModel.IContainer components;
		private Label lblColumn1;
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private Label lblDecimal;
		private Label lblColumn1Desc;
		private Label lblHeader;
		private NumericUpDown nupdnDecimal;
		/// <summary>
		/// Multi-line header box, limited to four lines by its MaxLines setting; its text is saved
		/// to the Parameter node.
		/// </summary>
		private ZendeLiaTextBoxMultiLineLimit atbHeader;

		public frmColumnGeneral9()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
			// All three editable controls feed one handler, so any change after loading sets
			// IsDirty.
			atbHeader.TextChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource == null)
				return;

			// Set before any control changes, including the header box, whose TextChanged also
			// reaches OnUpdate.
			IsLoadingData = true;

			XmlNode col = null;
			col = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
			if (col != null)
			{
				_flp = new FLP(col.SelectNodeTextOrReportError("FacName"),
					col.SelectNodeTextOrReportError("LocName"),
					col.SelectNodeTextOrReportError("ParName"));
				atbLocationParameter.Text = _flp.ToString();

				int maxin;
				// Non-integer text gives 0; the spinner holds only 0 to 10.
				if (int.TryParse(col.SelectNodeTextOrReportError("Decimal"), out maxin))
					nupdnDecimal.Value = maxin;
				else
					nupdnDecimal.Value = 0;

                // Loaded last, after the FLP text, so nothing in this method clears it afterwards.
                atbHeader.Text = col.SelectNodeTextOrReportError("Parameter"); 
			}

			IsLoadingData = false;
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource == null)
				return null;

			XmlNode col = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
			if (col != null)
			{
				XmlNode tmp = null;
				// "A:B:C" splits into FacName A, LocName B, ParName C; fewer pieces leave later
				// names empty.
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

                // Header text is stored as typed, line breaks included; a missing Parameter node
                // is skipped.
                tmp = col.SelectSingleNode("Parameter");
                if (tmp != null)
                    tmp.InnerText = atbHeader.Text;
            }

			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
            // Header is cleared together with the selection, so Reset empties every field.
            atbHeader.Text = null;
        }

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP newFLP = GetFLP(_flp);
			if (newFLP != null)
			{
                // Compared before the text box is updated; after the assignment they would always
                // match. Picking the same selection keeps the header.
                if (String.Compare(atbLocationParameter.Text, newFLP.ToString()) != 0)
                    atbHeader.Text = null;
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
            this.lblHeader = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.atbHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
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
            this.lblColumn1Desc.Size = new System.Drawing.Size(81, 13);
            this.lblColumn1Desc.TabIndex = 0;
            this.lblColumn1Desc.Text = "\"[user defined]\"";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 173);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header Text:";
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
            this.nupdnDecimal.TabIndex = 2;
            // 
            // atbHeader
            // 
            this.atbHeader.Location = new System.Drawing.Point(20, 189);
            this.atbHeader.MaxLines = 4;
            this.atbHeader.Multiline = true;
            this.atbHeader.Name = "atbHeader";
            this.atbHeader.Size = new System.Drawing.Size(80, 60);
            this.atbHeader.TabIndex = 5;
            // 
            // frmColumnGeneral9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 536);
            this.ControlBox = false;
            this.Controls.Add(this.atbHeader);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblColumn1Desc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral9";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
