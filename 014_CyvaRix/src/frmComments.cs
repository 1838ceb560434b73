/*
 * Binds one multi-line text box to the Comment element of a report XML document. LoadData copies
 * the element's text into the box, UpdateData writes the box back, and Clear empties it. When the
 * Comment element is missing, UpdateData builds the Comments and Comment elements under
 * CyvaRix/Data. LoadData raises IsLoadingData around its assignment, so the TextChanged handler
 * does not set IsDirty for that load; only later text changes mark the page as edited.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Page that edits the single comment text held under CyvaRix/Data/Comments/Comment in the
    /// report definition.
    /// </summary>
    public class frmComments : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblComments;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtComments;

        #region CTor/Dtor
        
        public frmComments()
        {
            InitializeComponent();

            // Any change to the box's text, typed or assigned in code, runs OnUpdate; the
            // IsLoadingData check there is what tells the two apart.
            this.txtComments.TextChanged += new System.EventHandler(this.OnUpdate);
		}
        
        #endregion
        #region Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                this.IsLoadingData = true;
						
                XmlNode    nodeTree = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
			
                // If the Comments element is absent, nothing is assigned and the box keeps
                // whatever text it already held.
                if(nodeTree != null)
                {					
                    this.txtComments.Text        = nodeTree.SelectNodeTextOrReportError("Comment");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                XmlNode    nodeTree;
            
                // Selects the Comment element directly; if it is absent it is created under Data.
                nodeTree = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // Data is looked up only when Comment is missing; if Data is missing too, nodeTree
                // stays null and nothing is written.
                XmlNode dataNode = nodeTree == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    nodeTree = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));

                if(nodeTree != null)
                {
                    nodeTree.InnerText = this.txtComments.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Setting null leaves the box empty; unless IsLoadingData is already true, this also
            // runs OnUpdate and sets IsDirty when the box held text.
            this.txtComments.Text        =  null;
         
        }

        #endregion
        #region CallBack

        private void OnUpdate(object sender, EventArgs e)
        {
            if(!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion
        #region Dispose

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 3;
            this.lblComments.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 50);
            this.txtComments.MaxLines = 4;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(345, 65);
            this.txtComments.TabIndex = 1;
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
