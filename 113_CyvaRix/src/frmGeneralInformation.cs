/*
 * The page edits three values under the GeneralInformation node: a WSSN text, a number from 0 to
 * 10, and a Free or Total chlorine residual choice. LoadData fills the controls while
 * IsLoadingData is raised, so their change events do not set IsDirty. UpdateData writes the
 * controls back into the node's existing children. The residual choice is stored as "0" for Free
 * and "1" for Total.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix 
{
	public class frmGeneralInformation : baseReportDialog
	{
		private IContainer components = null;
		private Label lblGeneralInformation;
		private Label lblWSSN;
		private TextBox txtWSSN;
		private Label lblDecimal;
		private GroupBox groupBox1;
		private RadioButton rdoTotal;
		private RadioButton rdoFree;
		private NumericUpDown nupdnDecimal;

		public frmGeneralInformation() : base()
		{
	      InitializeComponent();

	      // All four controls feed OnUpdate, so any user edit after loading marks the page dirty.
	      txtWSSN.TextChanged += new System.EventHandler( this.OnUpdate );
         nupdnDecimal.ValueChanged += new System.EventHandler( this.OnUpdate );
         rdoFree.CheckedChanged += new System.EventHandler( this.OnUpdate );
         rdoTotal.CheckedChanged += new System.EventHandler( this.OnUpdate );
      }

 		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode aXmlNode = ReportSource.SelectSingleNode ( "CyvaRix/Data/GeneralInformation" );
         if (aXmlNode != null)
         {
            IsLoadingData = true;

            string aDecimal = null;

				txtWSSN.Text   = aXmlNode.SelectNodeTextOrReportError( "WSSN" );

				aDecimal       = aXmlNode.SelectNodeTextOrReportError( "Decimal" );
            int aNumber;
				// A Decimal text that does not parse as an integer, such as an empty one, puts 0
				// in the box. A parsed value must lie within the box's range of 0 to 10, its
				// default minimum and set maximum.
				if( int.TryParse( aDecimal, out aNumber ) )
				{
				   nupdnDecimal.Value = (decimal)aNumber;
				}
				else
				{
				   nupdnDecimal.Value = decimal.Zero; // starter of 0
			   }

            aDecimal = aXmlNode.SelectNodeTextOrReportError( "FreeOrTotal" );

            // "0" checks Free and "1" checks Total; any other value leaves both unchecked, and
            // UpdateData would later save that state as "0".
            rdoFree.Checked  = string.Compare(aDecimal, "0", true) == 0;
            rdoTotal.Checked = string.Compare(aDecimal, "1", true) == 0;

            IsLoadingData = false;
         }
      }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode aXmlNode = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );
				if (aXmlNode != null)
				{
               XmlNode aWSSNNode = aXmlNode.SelectSingleNode( "WSSN" );
               if (aWSSNNode != null)
  						aWSSNNode.InnerText = txtWSSN.Text;

               XmlNode aDecimalNode = aXmlNode.SelectSingleNode( "Decimal" );
               if (aDecimalNode != null)
  						aDecimalNode.InnerText = nupdnDecimal.Value.ToString();

               XmlNode aRadioNode = aXmlNode.SelectSingleNode( "FreeOrTotal" );
               // Anything but Total being checked, including neither button, is written as "0".
               if (aRadioNode != null)
  						aRadioNode.InnerText = rdoTotal.Checked ? "1" : "0";
				}
			}

			return ReportSource;
      }

      public override void Clear()
		{
			// IsLoadingData is false here, so each control whose value actually changes marks the
			// page dirty; the radio choice falls back to Free, the "0" case.
			txtWSSN.Text = null;
         nupdnDecimal.Value = decimal.Zero;
         rdoFree.Checked = true;
         rdoTotal.Checked = false;
      }

      private void OnUpdate(object sender, EventArgs e)
		{
			if( IsLoadingData == false )
			{
				IsDirty = true;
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
			this.lblWSSN = new System.Windows.Forms.Label();
			this.txtWSSN = new System.Windows.Forms.TextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoTotal = new System.Windows.Forms.RadioButton();
			this.rdoFree = new System.Windows.Forms.RadioButton();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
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
			// lblWSSN
			// 
			this.lblWSSN.AutoSize = true;
			this.lblWSSN.Location = new System.Drawing.Point(15, 40);
			this.lblWSSN.Name = "lblWSSN";
			this.lblWSSN.Size = new System.Drawing.Size(43, 13);
			this.lblWSSN.TabIndex = 1;
			this.lblWSSN.Text = "WSSN:";
			// 
			// txtWSSN
			// 
			this.txtWSSN.Location = new System.Drawing.Point(23, 56);
			this.txtWSSN.Name = "txtWSSN";
			this.txtWSSN.Size = new System.Drawing.Size(120, 20);
			this.txtWSSN.TabIndex = 1;
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(15, 211);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 3;
			this.lblDecimal.Text = "Decimal:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdoTotal);
			this.groupBox1.Controls.Add(this.rdoFree);
			this.groupBox1.Location = new System.Drawing.Point(18, 102);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(125, 86);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Chlorine Residual";
			// 
			// rdoTotal
			// 
			this.rdoTotal.AutoSize = true;
			this.rdoTotal.Location = new System.Drawing.Point(15, 42);
			this.rdoTotal.Name = "rdoTotal";
			this.rdoTotal.Size = new System.Drawing.Size(49, 17);
			this.rdoTotal.TabIndex = 2;
			this.rdoTotal.TabStop = true;
			this.rdoTotal.Text = "Total";
			this.rdoTotal.UseVisualStyleBackColor = true;
			// 
			// rdoFree
			// 
			this.rdoFree.AutoSize = true;
			this.rdoFree.Location = new System.Drawing.Point(15, 19);
			this.rdoFree.Name = "rdoFree";
			this.rdoFree.Size = new System.Drawing.Size(46, 17);
			this.rdoFree.TabIndex = 1;
			this.rdoFree.TabStop = true;
			this.rdoFree.Text = "Free";
			this.rdoFree.UseVisualStyleBackColor = true;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(33, 227);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 4;
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.txtWSSN);
			this.Controls.Add(this.lblWSSN);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
