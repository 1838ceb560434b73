/*
 * Edits the three page-adjustment values (size percent, X offset, Y offset) held under
 * CyvaRix/Data/GeneralProperties in a report XML document. LoadData copies the node text into the
 * text boxes, and UpdateData writes the box text back into the same nodes. IsLoadingData is raised
 * around loading so the TextChanged handler, OnUpdate, marks the panel dirty only for edits made
 * afterwards.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix
{
	/// <summary>
	/// Implementation of the general properties data panel
	/// </summary>
	public class frmGeneralProperties : baseReportDialog
	{
        private IContainer components;
        private Label      lblGeneralProperties;
        private GroupBox   grpbxAdjustPage;
        private Label      lblAdjustPage_Y;
        private Label      lblAdjustPage_X;
        private TextBox    txtAdjustPage_Y;
        private TextBox    txtAdjustPage_X;
        private TextBox    txtAdjustPage_Size;
        private Label      lblAdjustPage_Size;

        public frmGeneralProperties()
		{
			this.InitializeComponent();

            // Every change to any of the three boxes goes through OnUpdate.
            this.txtAdjustPage_Size.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_X   .TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y   .TextChanged += new EventHandler(this.OnUpdate);
        }

		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Each Text assignment below raises TextChanged, so without this flag a load would
				// mark the panel dirty.
				this.IsLoadingData = true;

				System.Xml.XmlNode _Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

				if (_Node != null)
				{
                    this.txtAdjustPage_Size.Text = _Node.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X   .Text = _Node.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y   .Text = _Node.SelectNodeTextOrReportError("PageYOffset");
                }
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only nodes that already exist are overwritten; missing ones are not created. The
		/// document passed in is changed in place and returned.
		/// </summary>
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				System.Xml.XmlNode _Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

				if (_Node != null)
				{
                    System.Xml.XmlNode _tmpNode;

					_tmpNode = _Node.SelectSingleNode("PageSizePercent");
					if (_tmpNode != null)
					{
						// Percent signs are removed, so "85%" is stored as "85"; X and Y are
						// stored exactly as typed.
						_tmpNode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", String.Empty);
					}

					_tmpNode = _Node.SelectSingleNode("PageXOffset");
					if (_tmpNode != null)
					{
						_tmpNode.InnerText = this.txtAdjustPage_X.Text;
					}

					_tmpNode = _Node.SelectSingleNode("PageYOffset");
					if (_tmpNode != null)
					{
						_tmpNode.InnerText = this.txtAdjustPage_Y.Text;
					}
				}
			}

			return ReportSource;

		}

        public override void Clear()
        {
            // Clear does not raise IsLoadingData, so these assignments reach OnUpdate like user
            // edits.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X   .Text = null;
            this.txtAdjustPage_Y   .Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel is borderless with no control box, so it is meant to be hosted rather than
        /// shown on its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralProperties = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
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
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 3;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 2;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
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
