/*
 * Edits three page-adjustment values of a report XML document: a size percentage and X and Y
 * offsets, all kept under CyvaRix/Data/GeneralProperties. LoadData fills the boxes with
 * IsLoadingData raised, so OnUpdate does not treat the load as an edit. Any later change to a box
 * sets IsDirty. UpdateData copies the boxes back into the existing nodes and returns the same
 * document it was given.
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
    /// Summary description for frmGeneralProperties.
    /// </summary>
    public class frmGeneralProperties : baseReportDialog
	{
        private IContainer components;
		private Label lblGeneralProperties;
		private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;

		public frmGeneralProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

            // The handlers are attached after InitializeComponent has created the boxes. All three
            // boxes share the one dirty-marking handler.
            this.txtAdjustPage_Size.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(this.OnUpdate);
        }

		/// <summary>
		/// A null document is ignored. A document without the GeneralProperties section still
		/// raises and lowers IsLoadingData but leaves the boxes as they were. ItemID is not used.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
            if (ReportSource != null)
			{
                // Sets flag to prevent "IsDirty" flag of being set
                this.IsLoadingData = true;
                XmlNode objParent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (objParent != null)
                {
                    this.txtAdjustPage_Size.Text = objParent.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = objParent.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = objParent.SelectNodeTextOrReportError("PageYOffset");
                }

                // Resets flag to allow normal behavior
                this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// A percent sign in the size box is removed before saving, so "85%" is stored as "85". The
		/// offsets are saved exactly as typed, without any check. Missing child nodes are skipped,
		/// not created. A null document is returned as null.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
                XmlNode objParent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (objParent != null)
                {
                    XmlNode child = objParent.SelectSingleNode("PageSizePercent");
                    if (child != null)
                    {
                        child.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }
                    child = objParent.SelectSingleNode("PageXOffset");
                    if (child != null)
                    {
                        child.InnerText = this.txtAdjustPage_X.Text;
                    }
                    child = objParent.SelectSingleNode("PageYOffset");
                    if (child != null)
                    {
                        child.InnerText = this.txtAdjustPage_Y.Text;
                    }
                }
            }
			return ReportSource;
		}

        /// <summary>
        /// No loading flag is raised here, so emptying a box that held text fires TextChanged and
        /// marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }


        /// <summary>
        /// Any user edit of the three boxes marks the dialog dirty. Changes made while LoadData has
        /// IsLoadingData raised are skipped.
        /// </summary>
        private void OnUpdate(Object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// The container is released only on an explicit Dispose, and it stays null unless
        /// something assigns it. The base class then disposes the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            this.lblGeneralProperties = new Label();
            this.grpbxAdjustPage = new GroupBox();
            this.lblAdjustPage_Y = new Label();
            this.lblAdjustPage_X = new Label();
            this.txtAdjustPage_Y = new TextBox();
            this.txtAdjustPage_X = new TextBox();
            this.txtAdjustPage_Size = new TextBox();
            this.lblAdjustPage_Size = new Label();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 3;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 2;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
