/*
 * Edits the CyvaRix/Data/Column29 element through a picker box for facility, location and
 * parameter names and a spinner for Decimal. LoadData fills _flp and the controls from that
 * element while IsLoadingData holds back dirty marking. UpdateData later copies _flp and the
 * spinner value into the same child elements. A selection from GetFLP replaces the names and also
 * sets the spinner from the picked Decimal. Reset empties everything through Clear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmCol29 : ZendeLia.baseReportDialog
	{
		#region Global Variables
		        /// <summary>
		        /// This is the selection that UpdateData writes. It is replaced whole by LoadData,
		        /// Clear or the picker, never edited field by field.
		        /// </summary>
		        private ZendeLia.FLP _flp;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		/// <summary>
		/// Edits to either control after construction flag the dialog as changed through OnUpdate.
		/// </summary>
		public frmCol29()
		{
			InitializeComponent();
			atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// While this is true, the TextChanged and ValueChanged events raised below do not
				// set IsDirty.
				IsLoadingData = true;
				lblColumn.Text = "Distribution - 3 Sample Sets (Time)";
				lblColumn2.Text = "\"Avg. (AT)\"";
				XmlNode node = null;
				node = ReportSource.SelectSingleNode("CyvaRix/Data/Column29");
				if (node != null)
				{
					_flp = new ZendeLia.FLP(
						node.SelectNodeTextOrReportError("FacName"),
						node.SelectNodeTextOrReportError("LocName"),
						node.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					// For example, "2" sets the spinner to 2 and "abc" sets it to 0. A value above
					// 10 or below 0 throws from NumericUpDown.
					if (Int32.TryParse(node.SelectNodeTextOrReportError("Decimal"),
						out Int32 decNum))
					{
						nupdnDecimal.Value = decNum;
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
				}
				IsLoadingData = false;
			}
		}
		
		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Column29");
				if (node != null)
				{
					// Each name is written only if its element is already present under Column29.
					XmlNode subNode = node.SelectSingleNode("FacName");
					if (subNode != null)
					{
						subNode.InnerText = _flp.FacName;
					}
					subNode = node.SelectSingleNode("LocName");
					if (subNode != null)
					{
						subNode.InnerText = _flp.LocName;
					}
					subNode = node.SelectSingleNode("ParName");
					if (subNode != null)
					{
						subNode.InnerText = _flp.ParName;
					}
					subNode = node.SelectSingleNode("Decimal");
					if (subNode != null)
					{
						subNode.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// An empty FLP replaces the selection, so UpdateData afterwards writes whatever names that
		/// FLP holds.
		/// </summary>
		public override void Clear()
		{
			_flp = new ZendeLia.FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The current selection is passed in. A non-null result also moves the spinner to its
			// Decimal, which must lie between 0 and 10.
			ZendeLia.FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		/// <summary>
		/// IsLoadingData is the only thing that separates user edits from LoadData's own writes.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblColumn = new System.Windows.Forms.Label();
			atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			lblLocationParameter = new System.Windows.Forms.Label();
			btnReset = new System.Windows.Forms.Button();
			lblDecimal = new System.Windows.Forms.Label();
			lblColumn2 = new System.Windows.Forms.Label();
			nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
			SuspendLayout();
			// 
			// lblColumn
			// 
			lblColumn.AutoSize = true;
			lblColumn.Location = new System.Drawing.Point(12, 9);
			lblColumn.Name = "lblColumn";
			lblColumn.Size = new System.Drawing.Size(55, 13);
			lblColumn.TabIndex = 0;
			lblColumn.Text = "Parameter";
			// 
			// atbLocationParameter
			// 
			atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			atbLocationParameter.Location = new System.Drawing.Point(20, 91);
			atbLocationParameter.Name = "atbLocationParameter";
			atbLocationParameter.ReadOnly = true;
			atbLocationParameter.Size = new System.Drawing.Size(340, 20);
			atbLocationParameter.TabIndex = 1;
			atbLocationParameter.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
			// 
			// lblLocationParameter
			// 
			lblLocationParameter.AutoSize = true;
			lblLocationParameter.Location = new System.Drawing.Point(12, 75);
			lblLocationParameter.Name = "lblLocationParameter";
			lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			lblLocationParameter.TabIndex = 1;
			lblLocationParameter.Text = "Facility:Location Parameter:";
			// 
			// btnReset
			// 
			btnReset.Location = new System.Drawing.Point(305, 37);
			btnReset.Name = "btnReset";
			btnReset.Size = new System.Drawing.Size(55, 23);
			btnReset.TabIndex = 4;
			btnReset.Text = "Reset";
			btnReset.UseVisualStyleBackColor = true;
			btnReset.Click += new EventHandler(btnReset_Click);
			// 
			// lblDecimal
			// 
			lblDecimal.AutoSize = true;
			lblDecimal.Location = new System.Drawing.Point(12, 123);
			lblDecimal.Name = "lblDecimal";
			lblDecimal.Size = new System.Drawing.Size(48, 13);
			lblDecimal.TabIndex = 2;
			lblDecimal.Text = "Decimal:";
			// 
			// lblColumn2
			// 
			lblColumn2.AutoSize = true;
			lblColumn2.Location = new System.Drawing.Point(22, 24);
			lblColumn2.Name = "lblColumn2";
			lblColumn2.Size = new System.Drawing.Size(55, 13);
			lblColumn2.TabIndex = 7;
			lblColumn2.Text = "Parameter";
			// 
			// nupdnDecimal
			// 
			nupdnDecimal.Location = new System.Drawing.Point(20, 139);
			nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			nupdnDecimal.Name = "nupdnDecimal";
			nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			nupdnDecimal.TabIndex = 2;
			// 
			// frmCol29
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(372, 535);
			ControlBox = false;
			Controls.Add(nupdnDecimal);
			Controls.Add(lblColumn2);
			Controls.Add(lblDecimal);
			Controls.Add(btnReset);
			Controls.Add(lblLocationParameter);
			Controls.Add(atbLocationParameter);
			Controls.Add(lblColumn);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Name = "frmCol29";
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			Text = "frmColumnGeneral1";
			((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblColumn2;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		#endregion
	}
}
