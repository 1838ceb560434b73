namespace CyvaRix
{
    partial class frmVerifyExceptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so the
            // check avoids disposing nothing. Dispose(false) comes from the finalizer and must not
            // touch managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, so the form's own handle and child controls are released even when
            // components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.lblDOC = new System.Windows.Forms.Label();
            this.txtDOC = new System.Windows.Forms.TextBox();
            this.lblGeneralRemarks = new System.Windows.Forms.Label();
            this.txtGeneralRemarks = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblLaboratoryComments = new System.Windows.Forms.Label();
            this.txtLaboratoryComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblQCExceedances = new System.Windows.Forms.Label();
            this.chkbxColumn1 = new System.Windows.Forms.CheckBox();
            this.chkbxColumn2 = new System.Windows.Forms.CheckBox();
            this.chkbxColumn3 = new System.Windows.Forms.CheckBox();
            this.chkbxColumn4 = new System.Windows.Forms.CheckBox();
            this.chkbxColumn5 = new System.Windows.Forms.CheckBox();
            this.chkbxColumn6 = new System.Windows.Forms.CheckBox();
            this.btnBlank = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit information and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(534, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // lblDOC
            // 
            this.lblDOC.AutoSize = true;
            this.lblDOC.Location = new System.Drawing.Point(12, 45);
            this.lblDOC.Name = "lblDOC";
            this.lblDOC.Size = new System.Drawing.Size(33, 13);
            this.lblDOC.TabIndex = 1;
            this.lblDOC.Text = "DOC:";
            // 
            // txtDOC
            // 
            this.txtDOC.Location = new System.Drawing.Point(20, 61);
            this.txtDOC.Name = "txtDOC";
            this.txtDOC.Size = new System.Drawing.Size(100, 20);
            this.txtDOC.TabIndex = 2;
            // 
            // lblGeneralRemarks
            // 
            this.lblGeneralRemarks.AutoSize = true;
            this.lblGeneralRemarks.Location = new System.Drawing.Point(12, 89);
            this.lblGeneralRemarks.Name = "lblGeneralRemarks";
            this.lblGeneralRemarks.Size = new System.Drawing.Size(92, 13);
            this.lblGeneralRemarks.TabIndex = 3;
            this.lblGeneralRemarks.Text = "General Remarks:";
            // 
            // txtGeneralRemarks
            // 
            this.txtGeneralRemarks.AcceptsReturn = true;
            this.txtGeneralRemarks.Location = new System.Drawing.Point(20, 105);
            this.txtGeneralRemarks.MaxLines = 8;
            this.txtGeneralRemarks.Multiline = true;
            this.txtGeneralRemarks.Name = "txtGeneralRemarks";
            this.txtGeneralRemarks.Size = new System.Drawing.Size(500, 120);
            this.txtGeneralRemarks.TabIndex = 4;
            // 
            // lblLaboratoryComments
            // 
            this.lblLaboratoryComments.AutoSize = true;
            this.lblLaboratoryComments.Location = new System.Drawing.Point(12, 233);
            this.lblLaboratoryComments.Name = "lblLaboratoryComments";
            this.lblLaboratoryComments.Size = new System.Drawing.Size(112, 13);
            this.lblLaboratoryComments.TabIndex = 5;
            this.lblLaboratoryComments.Text = "Laboratory Comments:";
            // 
            // txtLaboratoryComments
            // 
            this.txtLaboratoryComments.AcceptsReturn = true;
            this.txtLaboratoryComments.Location = new System.Drawing.Point(20, 249);
            this.txtLaboratoryComments.MaxLines = 8;
            this.txtLaboratoryComments.Multiline = true;
            this.txtLaboratoryComments.Name = "txtLaboratoryComments";
            this.txtLaboratoryComments.Size = new System.Drawing.Size(500, 120);
            this.txtLaboratoryComments.TabIndex = 6;
            // 
            // lblQCExceedances
            // 
            this.lblQCExceedances.AutoSize = true;
            this.lblQCExceedances.Location = new System.Drawing.Point(12, 382);
            this.lblQCExceedances.Name = "lblQCExceedances";
            this.lblQCExceedances.Size = new System.Drawing.Size(93, 13);
            this.lblQCExceedances.TabIndex = 7;
            this.lblQCExceedances.Text = "QC Exceedances:";
            // 
            // chkbxColumn1
            // 
            this.chkbxColumn1.AutoSize = true;
            this.chkbxColumn1.Location = new System.Drawing.Point(20, 403);
            this.chkbxColumn1.Name = "chkbxColumn1";
            this.chkbxColumn1.Size = new System.Drawing.Size(70, 17);
            this.chkbxColumn1.TabIndex = 8;
            this.chkbxColumn1.Text = "Column 1";
            this.chkbxColumn1.UseVisualStyleBackColor = true;
            // 
            // chkbxColumn2
            // 
            this.chkbxColumn2.AutoSize = true;
            this.chkbxColumn2.Location = new System.Drawing.Point(20, 429);
            this.chkbxColumn2.Name = "chkbxColumn2";
            this.chkbxColumn2.Size = new System.Drawing.Size(70, 17);
            this.chkbxColumn2.TabIndex = 9;
            this.chkbxColumn2.Text = "Column 2";
            this.chkbxColumn2.UseVisualStyleBackColor = true;
            // 
            // chkbxColumn3
            // 
            this.chkbxColumn3.AutoSize = true;
            this.chkbxColumn3.Location = new System.Drawing.Point(20, 455);
            this.chkbxColumn3.Name = "chkbxColumn3";
            this.chkbxColumn3.Size = new System.Drawing.Size(70, 17);
            this.chkbxColumn3.TabIndex = 10;
            this.chkbxColumn3.Text = "Column 3";
            this.chkbxColumn3.UseVisualStyleBackColor = true;
            // 
            // chkbxColumn4
            // 
            this.chkbxColumn4.AutoSize = true;
            this.chkbxColumn4.Location = new System.Drawing.Point(20, 481);
            this.chkbxColumn4.Name = "chkbxColumn4";
            this.chkbxColumn4.Size = new System.Drawing.Size(70, 17);
            this.chkbxColumn4.TabIndex = 11;
            this.chkbxColumn4.Text = "Column 4";
            this.chkbxColumn4.UseVisualStyleBackColor = true;
            // 
            // chkbxColumn5
            // 
            this.chkbxColumn5.AutoSize = true;
            this.chkbxColumn5.Location = new System.Drawing.Point(20, 507);
            this.chkbxColumn5.Name = "chkbxColumn5";
            this.chkbxColumn5.Size = new System.Drawing.Size(70, 17);
            this.chkbxColumn5.TabIndex = 12;
            this.chkbxColumn5.Text = "Column 5";
            this.chkbxColumn5.UseVisualStyleBackColor = true;
            // 
            // chkbxColumn6
            // 
            this.chkbxColumn6.AutoSize = true;
            this.chkbxColumn6.Location = new System.Drawing.Point(20, 533);
            this.chkbxColumn6.Name = "chkbxColumn6";
            this.chkbxColumn6.Size = new System.Drawing.Size(70, 17);
            this.chkbxColumn6.TabIndex = 13;
            this.chkbxColumn6.Text = "Column 6";
            this.chkbxColumn6.UseVisualStyleBackColor = true;
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(445, 58);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(75, 23);
            this.btnBlank.TabIndex = 20;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // frmVerifyExceptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 564);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.chkbxColumn6);
            this.Controls.Add(this.chkbxColumn5);
            this.Controls.Add(this.chkbxColumn4);
            this.Controls.Add(this.chkbxColumn3);
            this.Controls.Add(this.chkbxColumn2);
            this.Controls.Add(this.chkbxColumn1);
            this.Controls.Add(this.lblQCExceedances);
            this.Controls.Add(this.txtLaboratoryComments);
            this.Controls.Add(this.lblLaboratoryComments);
            this.Controls.Add(this.txtGeneralRemarks);
            this.Controls.Add(this.lblGeneralRemarks);
            this.Controls.Add(this.txtDOC);
            this.Controls.Add(this.lblDOC);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(550, 600);
            this.Name = "frmVerifyExceptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DOC, Remarks, and QC Exceedances";
            this.Load += new System.EventHandler(this.frmVerifyExceptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private System.Windows.Forms.Label lblDOC;
        private System.Windows.Forms.TextBox txtDOC;
        private System.Windows.Forms.Label lblGeneralRemarks;
        /// <summary>
        /// Both text areas cap input at MaxLines = 8, set in InitializeComponent.
        /// </summary>
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtGeneralRemarks;
        private System.Windows.Forms.Label lblLaboratoryComments;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtLaboratoryComments;
        private System.Windows.Forms.Label lblQCExceedances;
        /// <summary>
        /// The six column boxes map in order to the variables C1 through C6 in Load and Save.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxColumn1;
        private System.Windows.Forms.CheckBox chkbxColumn2;
        private System.Windows.Forms.CheckBox chkbxColumn3;
        private System.Windows.Forms.CheckBox chkbxColumn4;
        private System.Windows.Forms.CheckBox chkbxColumn5;
        private System.Windows.Forms.CheckBox chkbxColumn6;
        private System.Windows.Forms.Button btnBlank;
    }
}
