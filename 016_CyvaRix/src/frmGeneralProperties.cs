/*
 * Binds three text boxes in an Adjust Page group to the PageSizePercent, PageXOffset and
 * PageYOffset children of CyvaRix/Data/GeneralProperties in a report XML document. LoadData copies
 * the text in while IsLoadingData is set, so OnUpdate does not mark the page dirty. UpdateData
 * writes the text back into the existing children, and Clear empties the boxes. Values move as raw
 * strings; nothing here parses or range-checks them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralProperties : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose finds it null.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox grpbxAdjustPage;
		private System.Windows.Forms.Label lblAdjustPage_Y;
		private System.Windows.Forms.Label lblAdjustPage_X;
		private System.Windows.Forms.Label lblAdjustPage_Size;
		private System.Windows.Forms.TextBox txtAdjustPage_Y;
		private System.Windows.Forms.TextBox txtAdjustPage_X;
		/// <summary>
		/// Inside the group the tab order is Size, X, Y (TabIndex 0, 1, 2), matching their
		/// top-to-bottom placement.
		/// </summary>
		private System.Windows.Forms.TextBox txtAdjustPage_Size;

		/// <summary>
		/// Subscribes after InitializeComponent has created the boxes, then requests focus on the
		/// size box.
		/// </summary>
		public frmGeneralProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Setup event dispatching for when information changes on the form
            // This will help trigger the Save button to be enabled so they know they need to save their work.
            //
            this.txtAdjustPage_Size.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtAdjustPage_X.TextChanged    += new System.EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y.TextChanged    += new System.EventHandler(this.OnUpdate);

            txtAdjustPage_Size.Focus();
		}

		/// <summary>
		/// Returns early on a null document; if the GeneralProperties element is missing, the three
		/// boxes keep their earlier text.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			/* check for a null document */
			if (ReportSource == null)
				return;

			/* prevent processing of events */
			IsLoadingData = true;

			// Get the GeneralProperties node from the report xml
			XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			if (Node != null)
			{
				// These assignments raise TextChanged, which OnUpdate ignores while IsLoadingData
				// is true.
				txtAdjustPage_Size.Text = Node.SelectNodeTextOrReportError("PageSizePercent");
				txtAdjustPage_X.Text    = Node.SelectNodeTextOrReportError("PageXOffset");
				txtAdjustPage_Y.Text    = Node.SelectNodeTextOrReportError("PageYOffset");
			}

			/* restore event processing */
			IsLoadingData = false;
		}

		/// <summary>
		/// Returns the same document it was given, or null for null. Only children that already
		/// exist are updated; none are created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// verify that the report source has been specified
			if (ReportSource != null)
			{
				XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (Node != null)
				{
                    XmlNode data = null;

                    // These names must match those read in LoadData, or edits would land in a
                    // different element from the one loaded.
                    data = Node.SelectSingleNode("PageSizePercent");
				    if (data != null)
						data.InnerText = txtAdjustPage_Size.Text;

					data = Node.SelectSingleNode("PageXOffset");
					if (data != null)
						data.InnerText = txtAdjustPage_X.Text;

					data = Node.SelectSingleNode("PageYOffset");
					if (data != null)
						data.InnerText = txtAdjustPage_Y.Text;
				} //end if Node != null
			} // end if ReportSource != null

			// return the modified xml report source document
			return ReportSource;
		}

		/// <summary>
		/// Emptying a box that held text raises TextChanged, so Clear marks the page dirty unless
		/// IsLoadingData is set.
		/// </summary>
		public override void Clear()
		{
			txtAdjustPage_Size.Text = null;
			txtAdjustPage_X.Text = null;
			txtAdjustPage_Y.Text = null;
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Only changes made outside LoadData set IsDirty, and this handler never clears it.
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(94, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 51);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 0;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 0;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 5;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 4;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 0;
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 2;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 1;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
