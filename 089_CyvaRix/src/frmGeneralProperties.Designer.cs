using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CyvaRix
{
    public partial class frmGeneralProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lblTreatData = new System.Windows.Forms.Label();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
            this.lblBlankForDefault = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblBeginningPageNum = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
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
            // lblTreatData
            // 
            this.lblTreatData.AutoSize = true;
            this.lblTreatData.Location = new System.Drawing.Point(13, 358);
            this.lblTreatData.Name = "lblTreatData";
            this.lblTreatData.Size = new System.Drawing.Size(98, 13);
            this.lblTreatData.TabIndex = 10;
            this.lblTreatData.Text = "Treat <>~ Data As:";
            // 
            // cmbLessThanType
            // 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(25, 374);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(122, 21);
            this.cmbLessThanType.TabIndex = 7;
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(17, 190);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblBlankForDefault.TabIndex = 18;
            this.lblBlankForDefault.Text = "(blank for default)";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(112, 177);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(53, 20);
            this.txtPageNum.TabIndex = 4;
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(12, 177);
            this.lblBeginningPageNum.Name = "lblBeginningPageNum";
            this.lblBeginningPageNum.Size = new System.Drawing.Size(95, 13);
            this.lblBeginningPageNum.TabIndex = 17;
            this.lblBeginningPageNum.Text = "Beginning Page #:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(21, 247);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 20);
            this.txtHeader.TabIndex = 5;
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(21, 304);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(200, 20);
            this.txtFacility.TabIndex = 6;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 288);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 22;
            this.lblFacility.Text = "Facility:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 231);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 21;
            this.lblHeader.Text = "Header:";
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblBlankForDefault);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblBeginningPageNum);
            this.Controls.Add(this.cmbLessThanType);
            this.Controls.Add(this.lblTreatData);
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

        private Label lblTitle;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private Label lblAdjustPage_Size;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private CheckBox chkbxAllowComments;
        private Label lblTreatData;
        private ComboBox cmbLessThanType;
        private Label lblBlankForDefault;
        private TextBox txtPageNum;
        private Label lblBeginningPageNum;
        private TextBox txtHeader;
        private TextBox txtFacility;
        private Label lblFacility;
        private Label lblHeader;
    }
}
