/*
 * The page keeps the chosen facility, location and parameter in _flp and shows its text in a
 * read-only picker box. LoadData rebuilds _flp and the header from the C1 node while IsLoadingData
 * is raised, so the TextChanged handlers do not mark the page dirty. Later picker choices, header
 * edits and Reset do mark it dirty. UpdateData copies _flp and the header back into that node's
 * existing children and returns the same document it was given, changed in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix 
{
	/// <summary>
	/// Settings page for report column C1: holds one facility, location and parameter choice plus a
	/// header text, read from and written back to the CyvaRix/Data/C1 node.
	/// </summary>
	public class frmColumnGeneral1 : baseReportDialog
	{
		private IContainer components = null;
		private Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private TextBox txtHeader;
      private Label lblHeader;
		/// <summary>
		/// Holds the current selection and is the only source UpdateData writes the three names
		/// from; the picker box text is only its display.
		/// </summary>
		private FLP _flp = new FLP();

		public frmColumnGeneral1() : base()
		{
	      InitializeComponent();

	      // Subscribed after InitializeComponent creates the controls, so both text boxes report
	      // every change through OnUpdate.
	      atbLocationParameter.TextChanged += new System.EventHandler( this.OnUpdate );
	      txtHeader.TextChanged += new System.EventHandler( this.OnUpdate );
      }

 		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
         if (ReportSource != null)
         {
            // Raised so that the Text assignments below, which fire TextChanged, do not set
            // IsDirty.
            IsLoadingData = true;

				lblColumn.Text = "Parameter";

            XmlNode aXmlNode = null;

            aXmlNode = ReportSource.SelectSingleNode( "CyvaRix/Data/C1" );
            // When the C1 node is absent, _flp and both boxes keep whatever they held before.
            if (aXmlNode != null)
            {
               _flp = new FLP( aXmlNode.SelectNodeTextOrReportError( "FacName" ),
                               aXmlNode.SelectNodeTextOrReportError( "LocName" ),
                               aXmlNode.SelectNodeTextOrReportError( "ParName" ) );

               atbLocationParameter.Text = _flp.ToString();

               txtHeader.Text = aXmlNode.SelectNodeTextOrReportError( "Header" );
            }

            IsLoadingData = false;
         }
      }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode aXmlNode = ReportSource.SelectSingleNode( "CyvaRix/Data/C1" );
				if (aXmlNode != null)
				{
               // Each child is written only if it already exists; a missing one is not created, so
               // that part of the choice is not saved.
               XmlNode aFacNameNode = aXmlNode.SelectSingleNode( "FacName" );
               if (aFacNameNode != null)
  						aFacNameNode.InnerText = _flp.FacName;

               XmlNode aLocNameNode = aXmlNode.SelectSingleNode( "LocName" );
               if (aLocNameNode != null)
  						aLocNameNode.InnerText = _flp.LocName;

               XmlNode aParNameNode = aXmlNode.SelectSingleNode( "ParName" );
               if (aParNameNode != null)
  						aParNameNode.InnerText = _flp.ParName;

               XmlNode aHeaderNode = aXmlNode.SelectSingleNode( "Header" );
               if (aHeaderNode != null)
                  aHeaderNode.InnerText = txtHeader.Text;
				}
			}

			return ReportSource;
      }

      public override void Clear()
		{
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
      }

      private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
      	// GetFLP starts from the current selection. A null result leaves _flp and the box
      	// unchanged, while a new choice also marks the page dirty through TextChanged.
      	FLP aFLP = GetFLP( _flp );
			if (aFLP != null)
			{
				_flp = aFLP;
				atbLocationParameter.Text = _flp.ToString();
			}
      }

      private void btnReset_Click(object sender, EventArgs e)
		{
      	// Clear runs with IsLoadingData false, so any box it actually empties sets IsDirty.
      	Clear();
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
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.txtHeader = new System.Windows.Forms.TextBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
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
			// txtHeader
			// 
			this.txtHeader.Location = new System.Drawing.Point(20, 140);
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(120, 20);
			this.txtHeader.TabIndex = 2;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 124);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(69, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header Text:";
			// 
			// frmColumnGeneral1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
