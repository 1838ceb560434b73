/*
 * Edits a single free-text comment stored in a report XML document. LoadData copies the
 * CyvaRix/Data/Comments/Comment text into the multiline box, and UpdateData writes the box back
 * into the document, creating the Comments and Comment elements under CyvaRix/Data when they are
 * absent. Clear empties the box. OnUpdate marks the form dirty on each text change, except while
 * IsLoadingData is set during LoadData, so loading a document does not count as an edit.
 */
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmComments : ZendeLia.baseReportDialog
	{
		#region . public properties .		

		#endregion

		#region . public methods .

		public frmComments()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.txtComments.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		#endregion

		#region . event handlers .

		#endregion

		#region . CyvaRix.IReportDialog public interface .

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			//Check for nulls
			if (ReportSource != null)
			{
				//Set the flag indicating its okay to load the data
				this.IsLoadingData = true;
                XmlNode node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Comments");

                // When the Comments element is absent, the box keeps whatever text it held before
                // this call.
                if (node != null)
                    txtComments.Text = node.SelectNodeTextOrReportError("Comment");
				
				//Reset the flag indicating its okay to load the data
				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				//Look for this node
				XmlNode node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Comments/Comment");
				// The Data node is looked up only when Comment is missing; if Data is also
				// missing, both nodes stay null and nothing is written.
				XmlNode dataNode = node == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
				// Reuses an existing Comments element or appends a new one, then appends a fresh
				// Comment element under it to receive the text.
				if (dataNode != null)
					node = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));

				//Check for null
				if (node != null)
				{
                    node.InnerText = this.txtComments.Text;
				}
			}

			// The same document instance is returned, edited in place, and also when ReportSource
			// is null.
			return ReportSource;
		}

		public override void Clear()
		{
            this.txtComments.Text = null;
		}

		#endregion

		#region . private methods .
		private void OnUpdate(object sender, System.EventArgs e)
		{
			//Check to see if this isn't loading data
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}
		#endregion

		#region . designer generated code .

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// components is never assigned in InitializeComponent, so it stays null and this
				// check skips the call.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region . ignore . Windows Form Designer generated code .

		private System.ComponentModel.IContainer components;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;
		private System.Windows.Forms.Label lblComments;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblComments = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtComments
			// 
			this.txtComments.AcceptsReturn = true;
			this.txtComments.Location = new System.Drawing.Point(15, 50);
			this.txtComments.MaxLines = 4;
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(345, 65);
			this.txtComments.TabIndex = 0;
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = true;
			this.lblComments.Location = new System.Drawing.Point(12, 9);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(56, 13);
			this.lblComments.TabIndex = 0;
			this.lblComments.Text = "Comments";
			// 
			// frmComments
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.txtComments);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmComments";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmComments";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
