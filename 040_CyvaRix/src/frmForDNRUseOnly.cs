/*
 * Edits seven single-line text values stored under the CyvaRix/Data/ForDNRUseOnly element of a
 * report XML document. LoadData fills each box from the child element of the same name while
 * IsLoadingData is set, so the shared TextChanged handler does not mark the dialog dirty.
 * UpdateData writes the boxes back into those elements, and Clear empties them. The heading label
 * at the top of the form has no box or element of its own.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmForDNRUseOnly.
	/// </summary>
	public class frmForDNRUseOnly : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private Label lblForDNRUseOnly;
		private Label lblDOC;
		private TextBox txtDOC;
		private Label lblFIN;
		private TextBox txtFIN;
		private Label lblFID;
		private TextBox txtFID;
		private Label lblRegion;
		private TextBox txtRegion;
		private Label lblPermitDrafter;
		private TextBox txtPermitDrafter;
		private Label lblReviewer;
		private TextBox txtReviewer;
		private Label lblOffice;
		private TextBox txtOffice;

		public frmForDNRUseOnly()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// All seven boxes route to one handler, so an edit to any field sets the same dirty
			// flag.
			this.txtDOC.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtFIN.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtFID.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtRegion.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPermitDrafter.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtReviewer.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtOffice.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised before any Text is assigned, since every assignment below fires
				// TextChanged and OnUpdate must see that loading is in progress.
				this.IsLoadingData = true;

				XmlNode node = null;


				node = ReportSource.SelectSingleNode("CyvaRix/Data/ForDNRUseOnly");
				// If the ForDNRUseOnly element is absent, no box is touched, so text from an
				// earlier load stays on screen.
				if (node != null)
				{
					this.txtDOC.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "DOC");
					this.txtFIN.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "FIN");
					this.txtFID.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "FID");
					this.txtRegion.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Region");
					this.txtPermitDrafter.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "PermitDrafter");
					this.txtReviewer.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Reviewer");
					this.txtOffice.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Office");
				}

				// Lowered after all seven boxes are filled, so user edits made after this point
				// mark the dialog dirty.
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes back only into elements already present: a missing ForDNRUseOnly element or
		/// missing child is skipped, never added. The same document instance is returned after
		/// in-place changes, or null if null was passed.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode rootnode = ReportSource.SelectSingleNode("CyvaRix/Data/ForDNRUseOnly");
				if (rootnode != null)
				{
					XmlNode node = null;

					// Children are looked up relative to rootnode, so each name must be a direct
					// child of ForDNRUseOnly.
					node = rootnode.SelectSingleNode("DOC");
					if (node != null)
						node.InnerText = this.txtDOC.Text;

					node = rootnode.SelectSingleNode("FIN");
					if (node != null)
						node.InnerText = this.txtFIN.Text;

					node = rootnode.SelectSingleNode("FID");
					if (node != null)
						node.InnerText = this.txtFID.Text;

					node = rootnode.SelectSingleNode("Region");
					if (node != null)
						node.InnerText = this.txtRegion.Text;

					node = rootnode.SelectSingleNode("PermitDrafter");
					if (node != null)
						node.InnerText = this.txtPermitDrafter.Text;

					node = rootnode.SelectSingleNode("Reviewer");
					if (node != null)
						node.InnerText = this.txtReviewer.Text;

					node = rootnode.SelectSingleNode("Office");
					if (node != null)
						node.InnerText = this.txtOffice.Text;
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// Each box that held text fires TextChanged when emptied, and with IsLoadingData false
			// this sets IsDirty.
			this.txtDOC.Text = null;
			this.txtFIN.Text = null;
			this.txtFID.Text = null;
			this.txtRegion.Text = null;
			this.txtPermitDrafter.Text = null;
			this.txtReviewer.Text = null;
			this.txtOffice.Text = null;
		}

		/// <summary>
		/// The flag is only raised here; nothing in this class lowers it.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			//if Loading of Data we don't want to cause a Dirty Event!!!!
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			// Only an explicit dispose releases the component container; base.Dispose runs either
			// way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblForDNRUseOnly = new Label();
			this.lblDOC = new Label();
			this.txtDOC = new TextBox();
			this.lblFIN = new Label();
			this.txtFIN = new TextBox();
			this.lblFID = new Label();
			this.txtFID = new TextBox();
			this.lblRegion = new Label();
			this.txtRegion = new TextBox();
			this.lblPermitDrafter = new Label();
			this.txtPermitDrafter = new TextBox();
			this.lblReviewer = new Label();
			this.txtReviewer = new TextBox();
			this.lblOffice = new Label();
			this.txtOffice = new TextBox();
			this.SuspendLayout();
			// 
			// lblForDNRUseOnly
			// 
			this.lblForDNRUseOnly.AutoSize = true;
			this.lblForDNRUseOnly.Location = new System.Drawing.Point(12, 9);
			this.lblForDNRUseOnly.Name = "lblForDNRUseOnly";
			this.lblForDNRUseOnly.Size = new System.Drawing.Size(95, 13);
			this.lblForDNRUseOnly.TabIndex = 0;
			this.lblForDNRUseOnly.Text = "For DNR Use Only";
			// 
			// lblDOC
			// 
			this.lblDOC.AutoSize = true;
			this.lblDOC.Location = new System.Drawing.Point(12, 42);
			this.lblDOC.Name = "lblDOC";
			this.lblDOC.Size = new System.Drawing.Size(33, 13);
			this.lblDOC.TabIndex = 1;
			this.lblDOC.Text = "DOC:";
			// 
			// txtDOC
			// 
			this.txtDOC.Location = new System.Drawing.Point(20, 58);
			this.txtDOC.Name = "txtDOC";
			this.txtDOC.Size = new System.Drawing.Size(130, 20);
			this.txtDOC.TabIndex = 2;
			// 
			// lblFIN
			// 
			this.lblFIN.AutoSize = true;
			this.lblFIN.Location = new System.Drawing.Point(12, 86);
			this.lblFIN.Name = "lblFIN";
			this.lblFIN.Size = new System.Drawing.Size(27, 13);
			this.lblFIN.TabIndex = 3;
			this.lblFIN.Text = "FIN:";
			// 
			// txtFIN
			// 
			this.txtFIN.Location = new System.Drawing.Point(20, 102);
			this.txtFIN.Name = "txtFIN";
			this.txtFIN.Size = new System.Drawing.Size(130, 20);
			this.txtFIN.TabIndex = 4;
			// 
			// lblFID
			// 
			this.lblFID.AutoSize = true;
			this.lblFID.Location = new System.Drawing.Point(12, 130);
			this.lblFID.Name = "lblFID";
			this.lblFID.Size = new System.Drawing.Size(27, 13);
			this.lblFID.TabIndex = 5;
			this.lblFID.Text = "FID:";
			// 
			// txtFID
			// 
			this.txtFID.Location = new System.Drawing.Point(20, 146);
			this.txtFID.Name = "txtFID";
			this.txtFID.Size = new System.Drawing.Size(130, 20);
			this.txtFID.TabIndex = 6;
			// 
			// lblRegion
			// 
			this.lblRegion.AutoSize = true;
			this.lblRegion.Location = new System.Drawing.Point(12, 184);
			this.lblRegion.Name = "lblRegion";
			this.lblRegion.Size = new System.Drawing.Size(44, 13);
			this.lblRegion.TabIndex = 7;
			this.lblRegion.Text = "Region:";
			// 
			// txtRegion
			// 
			this.txtRegion.Location = new System.Drawing.Point(20, 200);
			this.txtRegion.Name = "txtRegion";
			this.txtRegion.Size = new System.Drawing.Size(250, 20);
			this.txtRegion.TabIndex = 8;
			// 
			// lblPermitDrafter
			// 
			this.lblPermitDrafter.AutoSize = true;
			this.lblPermitDrafter.Location = new System.Drawing.Point(12, 228);
			this.lblPermitDrafter.Name = "lblPermitDrafter";
			this.lblPermitDrafter.Size = new System.Drawing.Size(74, 13);
			this.lblPermitDrafter.TabIndex = 9;
			this.lblPermitDrafter.Text = "Permit Drafter:";
			// 
			// txtPermitDrafter
			// 
			this.txtPermitDrafter.Location = new System.Drawing.Point(20, 244);
			this.txtPermitDrafter.Name = "txtPermitDrafter";
			this.txtPermitDrafter.Size = new System.Drawing.Size(250, 20);
			this.txtPermitDrafter.TabIndex = 10;
			// 
			// lblReviewer
			// 
			this.lblReviewer.AutoSize = true;
			this.lblReviewer.Location = new System.Drawing.Point(12, 272);
			this.lblReviewer.Name = "lblReviewer";
			this.lblReviewer.Size = new System.Drawing.Size(55, 13);
			this.lblReviewer.TabIndex = 11;
			this.lblReviewer.Text = "Reviewer:";
			// 
			// txtReviewer
			// 
			this.txtReviewer.Location = new System.Drawing.Point(20, 288);
			this.txtReviewer.Name = "txtReviewer";
			this.txtReviewer.Size = new System.Drawing.Size(250, 20);
			this.txtReviewer.TabIndex = 12;
			// 
			// lblOffice
			// 
			this.lblOffice.AutoSize = true;
			this.lblOffice.Location = new System.Drawing.Point(12, 316);
			this.lblOffice.Name = "lblOffice";
			this.lblOffice.Size = new System.Drawing.Size(38, 13);
			this.lblOffice.TabIndex = 13;
			this.lblOffice.Text = "Office:";
			// 
			// txtOffice
			// 
			this.txtOffice.Location = new System.Drawing.Point(20, 332);
			this.txtOffice.Name = "txtOffice";
			this.txtOffice.Size = new System.Drawing.Size(250, 20);
			this.txtOffice.TabIndex = 14;
			// 
			// frmForDNRUseOnly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtOffice);
			this.Controls.Add(this.lblOffice);
			this.Controls.Add(this.txtReviewer);
			this.Controls.Add(this.lblReviewer);
			this.Controls.Add(this.txtPermitDrafter);
			this.Controls.Add(this.lblPermitDrafter);
			this.Controls.Add(this.txtRegion);
			this.Controls.Add(this.lblRegion);
			this.Controls.Add(this.txtFID);
			this.Controls.Add(this.lblFID);
			this.Controls.Add(this.txtFIN);
			this.Controls.Add(this.lblFIN);
			this.Controls.Add(this.txtDOC);
			this.Controls.Add(this.lblDOC);
			this.Controls.Add(this.lblForDNRUseOnly);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmForDNRUseOnly";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmConcentration1";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
