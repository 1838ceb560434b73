/*
 * Edits six values under CyvaRix/Data/GeneralProperties of a report XML document: three
 * page-adjust text boxes, an allow-comments check box, a months combo and a less-than-type combo.
 * The constructor fills both combos first, then wires every control's change event to the shared
 * OnUpdate, which sets IsDirty only while IsLoadingData is false. LoadData reads each child as
 * text and maps it onto a control, falling back to a default entry when a stored combo value is
 * not among the items. UpdateData writes each control back as text into existing children only,
 * and Clear resets to the first combo entries.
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
    /// Page that edits page size and offsets, the allow-comments flag, the month span and how
    /// &lt;&gt;~ data is treated, under CyvaRix/Data/GeneralProperties.
    /// </summary>
    public class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox grpbxAdjustPage;
        private System.Windows.Forms.Label lblAdjustPage_Y;
        private System.Windows.Forms.Label lblAdjustPage_X;
        private System.Windows.Forms.Label lblAdjustPage_Size;
        private System.Windows.Forms.TextBox txtAdjustPage_Y;
        private System.Windows.Forms.TextBox txtAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Size;
        /// <summary>
        /// Stored as "1" when checked and "0" when not; on load only the exact text "1" checks it,
        /// so values such as "true" or "01" load unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxAllowComments;
        /// <summary>
        /// Left with the default editable drop-down style, so users may type a span that is not in
        /// the list.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMonths;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.Label lblTreatData;
        /// <summary>
        /// Filled from ReportingFormula.ReportLessThanType and set to DropDownList, so users can
        /// only pick one of those entries.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLessThanType;

        #region CTor/Dtor
        
        public frmGeneralProperties()
        {
            InitializeComponent();

            // The combos must be filled here: Clear sets SelectedIndex to 0, which fails on an
            // empty list, and LoadData's Contains checks compare against these items.
            this.LoadMonthsCombo();
            this.LoadLessThanTypeCombo();

            this.txtAdjustPage_Size.TextChanged              += new System.EventHandler(this.OnUpdate);
            this.txtAdjustPage_X.TextChanged                 += new System.EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y.TextChanged                 += new System.EventHandler(this.OnUpdate);
            this.chkbxAllowComments.CheckedChanged           += new System.EventHandler(this.OnUpdate);
            this.cmbMonths.TextChanged                       += new System.EventHandler(this.OnUpdate);
            // Both combos use TextChanged, so for cmbMonths each typed keystroke also counts as an
            // edit.
            this.cmbLessThanType.TextChanged                 += new System.EventHandler(this.OnUpdate);


            this.txtAdjustPage_Size.Focus();			                              
		}   
     
        #endregion
        #region Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                this.IsLoadingData = true;

                XmlNode    nodeTree = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
			
                if(nodeTree != null)
                {
                    string strpagesize             = nodeTree.SelectNodeTextOrReportError("PageSizePercent"); 
                    string strpagex                = nodeTree.SelectNodeTextOrReportError("PageXOffset");     
                    string strpagey                = nodeTree.SelectNodeTextOrReportError("PageYOffset");     

                    string strallowcomments        = nodeTree.SelectNodeTextOrReportError("AllowComments");
                    string strmonths               = nodeTree.SelectNodeTextOrReportError("Months");
                    string strlessthantype         = nodeTree.SelectNodeTextOrReportError("LessThanType");

                    // Page size and offsets go into the boxes as stored text, with no numeric
                    // parsing here or in UpdateData.
                    this.txtAdjustPage_Size.Text       = strpagesize;            
                    this.txtAdjustPage_X.Text          = strpagex; 			  
                    this.txtAdjustPage_Y.Text          = strpagey; 			  

                    this.chkbxAllowComments.Checked    = strallowcomments.Equals("1");
                    // A blank stored span falls back to "1". cmbMonths is not a drop-down
                    // list, so a typed span such as "4" is saved by UpdateData and reloads
                    // here as typed text.
                    this.cmbMonths.SelectedItem        = this.cmbMonths.Items.Contains(strmonths) ? strmonths : "1";
                    if(!this.cmbMonths.Items.Contains(strmonths) && !string.IsNullOrEmpty(strmonths))
                    {
                        this.cmbMonths.Text            = strmonths;
                    }
                    // An unknown or blank stored type falls back to ReportLessThanType[0];
                    // LoadLessThanTypeCombo adds that same array in order, so this is the first
                    // item, the same entry Clear selects.
                    this.cmbLessThanType.SelectedItem  = this.cmbLessThanType.Items.Contains(strlessthantype) ? strlessthantype : ReportingFormula.ReportLessThanType[0];
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                XmlNode    nodeTree;
            
                nodeTree = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                if(nodeTree != null)
                {
                    XmlNode nodeTemp;
				
                    nodeTemp      = nodeTree.SelectSingleNode("PageSizePercent");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtAdjustPage_Size.Text;
                    }

                    nodeTemp      = nodeTree.SelectSingleNode("PageXOffset");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtAdjustPage_X.Text;
                    }

                    nodeTemp      = nodeTree.SelectSingleNode("PageYOffset");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtAdjustPage_Y.Text;
                    }

                    nodeTemp      = nodeTree.SelectSingleNode("AllowComments");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.chkbxAllowComments.Checked ? "1" : "0";
                    }

                    // cmbMonths.Text is saved without validation, so a typed value such as "abc"
                    // is stored as is and, on reload, shows as typed text rather than a list item.
                    nodeTemp      = nodeTree.SelectSingleNode("Months");
				
                    if(nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.cmbMonths.Text;
                    }

                    nodeTemp      = nodeTree.SelectSingleNode("LessThanType");
				
                    if(nodeTemp != null)
                    {
                        // Writes the selected entry's text, or an empty string if no item is
                        // selected.
                        nodeTemp.InnerText = this.cmbLessThanType.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {          
            this.txtAdjustPage_Size.Text       =  null;
            this.txtAdjustPage_X.Text          =  null;          
            this.txtAdjustPage_Y.Text          =  null;

            this.chkbxAllowComments.Checked    = false;
            // Index 0 selects "1" here and the first ReportLessThanType entry below.
            this.cmbMonths.SelectedIndex       = 0;
            this.cmbLessThanType.SelectedIndex = 0;
        }

        #endregion
        #region UI Loader

        private void LoadMonthsCombo()
        {
            // Clearing first keeps a repeated call from duplicating entries.
            this.cmbMonths.Items.Clear();

            // Entries are strings so that Items.Contains and SelectedItem in LoadData match the
            // stored text by value; a non-string item such as the number 6 would not match "6".
            this.cmbMonths.Items.AddRange(new object[]{"1", "2", "3", "6", "12"});
        }

        private void LoadLessThanTypeCombo()
        {
            this.cmbLessThanType.Items.Clear();
            
            this.cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
        }
        #endregion
        #region CallBack

        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared by all six controls; assignments made inside LoadData are ignored because
            // IsLoadingData is true there.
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
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.chkbxAllowComments = new System.Windows.Forms.CheckBox();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.lblTreatData = new System.Windows.Forms.Label();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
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
            // chkbxAllowComments
            // 
            this.chkbxAllowComments.AutoSize = true;
            this.chkbxAllowComments.Location = new System.Drawing.Point(228, 51);
            this.chkbxAllowComments.Name = "chkbxAllowComments";
            this.chkbxAllowComments.Size = new System.Drawing.Size(103, 17);
            this.chkbxAllowComments.TabIndex = 3;
            this.chkbxAllowComments.Text = "Allow Comments";
            this.chkbxAllowComments.UseVisualStyleBackColor = true;
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(83, 194);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(54, 21);
            this.cmbMonths.TabIndex = 4;
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(12, 197);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(45, 13);
            this.lblMonths.TabIndex = 9;
            this.lblMonths.Text = "Months:";
            // 
            // lblTreatData
            // 
            this.lblTreatData.AutoSize = true;
            this.lblTreatData.Location = new System.Drawing.Point(12, 264);
            this.lblTreatData.Name = "lblTreatData";
            this.lblTreatData.Size = new System.Drawing.Size(98, 13);
            this.lblTreatData.TabIndex = 10;
            this.lblTreatData.Text = "Treat <>~ Data As:";
            // 
            // cmbLessThanType
            // 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(24, 280);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(122, 21);
            this.cmbLessThanType.TabIndex = 5;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbLessThanType);
            this.Controls.Add(this.lblTreatData);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.chkbxAllowComments);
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

        #endregion
    }
}
