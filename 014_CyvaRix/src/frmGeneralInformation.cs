/*
 * Maps four text boxes to the ReportName, Facility, Header and PageNumber children of
 * CyvaRix/Data/GeneralInformation in a report XML document. LoadData copies each child's text into
 * its box while IsLoadingData is set, so those assignments do not mark the page dirty. UpdateData
 * copies each box back into the child of the same name, and Clear empties all four. Every box's
 * TextChanged runs the shared OnUpdate, which sets IsDirty for changes made outside a load.
 * UpdateData never creates elements, so if a child is missing from the document, that box's text
 * is not saved.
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
    /// Page that edits report name, facility, header and beginning page number under
    /// CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblReportName;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblBeginningPageNum;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtReportName;
        /// <summary>
        /// Plain text box; the page number is loaded and saved as typed text, with no numeric
        /// parsing or check anywhere on this page.
        /// </summary>
        private System.Windows.Forms.TextBox txtBeginningPageNum;
        /// <summary>
        /// Multi-line box set up in InitializeComponent with MaxLines 3 and AcceptsReturn, so line
        /// breaks typed here end up in the Header element's text.
        /// </summary>
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblBlankForDefault;

        #region CTor/Dtor
        
        public frmGeneralInformation()
        {
            InitializeComponent();

            this.txtReportName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtFacility.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
            // All four boxes share one handler, so a change to any of them marks the whole page
            // dirty.
            this.txtBeginningPageNum.TextChanged += new System.EventHandler(this.OnUpdate);
		}
        
        #endregion
        #region Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                this.IsLoadingData = true;
						
                XmlNode    nodeTree = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			
                // When GeneralInformation is absent, nothing is assigned and each box keeps its
                // earlier text.
                if(nodeTree != null)
                {					
                    this.txtReportName.Text       = nodeTree.SelectNodeTextOrReportError("ReportName");
                    this.txtFacility.Text         = nodeTree.SelectNodeTextOrReportError("Facility");
                    this.txtHeader.Text           = nodeTree.SelectNodeTextOrReportError("Header");
                    this.txtBeginningPageNum.Text = nodeTree.SelectNodeTextOrReportError("PageNumber");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                XmlNode    nodeTree;
            
                nodeTree = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                // Each child is looked up and written on its own, so one missing child does not
                // stop the others from being updated.
                if(nodeTree != null)
                {
                    XmlNode nodeTemp = nodeTree.SelectSingleNode("ReportName");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtReportName.Text;
                    }

                    nodeTemp = nodeTree.SelectSingleNode("Facility");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtFacility.Text;
                    }

                    nodeTemp = nodeTree.SelectSingleNode("Header");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtHeader.Text;
                    }

                    nodeTemp = nodeTree.SelectSingleNode("PageNumber");
				
                    if(nodeTemp != null)
                    {
                        // Written as typed: an empty box stores an empty PageNumber element rather
                        // than removing it.
                        nodeTemp.InnerText = this.txtBeginningPageNum.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Each null assignment empties a box and, for a box that held text, runs OnUpdate,
            // which sets IsDirty unless IsLoadingData is true.
            this.txtReportName.Text       =  null;
            this.txtFacility.Text         =  null;          
            this.txtHeader.Text           =  null;
            this.txtBeginningPageNum.Text =  null;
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblReportName = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblBeginningPageNum = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtReportName = new System.Windows.Forms.TextBox();
            this.txtBeginningPageNum = new System.Windows.Forms.TextBox();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblBlankForDefault = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "General Information";
            // 
            // lblReportName
            // 
            this.lblReportName.AutoSize = true;
            this.lblReportName.Location = new System.Drawing.Point(12, 55);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(73, 13);
            this.lblReportName.TabIndex = 6;
            this.lblReportName.Text = "Report Name:";
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 124);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 7;
            this.lblFacility.Text = "Facility:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 193);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 8;
            this.lblHeader.Text = "Header:";
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(12, 305);
            this.lblBeginningPageNum.Name = "lblBeginningPageNum";
            this.lblBeginningPageNum.Size = new System.Drawing.Size(95, 13);
            this.lblBeginningPageNum.TabIndex = 9;
            this.lblBeginningPageNum.Text = "Beginning Page #:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(21, 140);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(200, 20);
            this.txtFacility.TabIndex = 2;
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(21, 71);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new System.Drawing.Size(200, 20);
            this.txtReportName.TabIndex = 1;
            // 
            // txtBeginningPageNum
            // 
            this.txtBeginningPageNum.Location = new System.Drawing.Point(113, 302);
            this.txtBeginningPageNum.Name = "txtBeginningPageNum";
            this.txtBeginningPageNum.Size = new System.Drawing.Size(53, 20);
            this.txtBeginningPageNum.TabIndex = 4;
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(21, 209);
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 50);
            this.txtHeader.TabIndex = 3;
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(18, 323);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblBlankForDefault.TabIndex = 15;
            this.lblBlankForDefault.Text = "(blank for default)";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblBlankForDefault);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.txtBeginningPageNum);
            this.Controls.Add(this.txtReportName);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblBeginningPageNum);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
