namespace ZendeLia
{
    partial class frmAboutReport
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
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblDLLHeader = new System.Windows.Forms.Label();
            this.lblDLLName = new System.Windows.Forms.Label();
            this.lblDLLVersion = new System.Windows.Forms.Label();
            this.lblDLLState = new System.Windows.Forms.Label();
            this.lblIsCustom = new System.Windows.Forms.Label();
            this.lblSourceVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDLLDate = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblDLLGroup = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTemplateName = new System.Windows.Forms.Label();
            this.lblTemplateDate = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(384, 27);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 263F));
            this.movableTableLayout1.Controls.Add(this.lblDLLHeader, 1, 1);
            this.movableTableLayout1.Controls.Add(this.lblDLLName, 3, 2);
            this.movableTableLayout1.Controls.Add(this.lblDLLVersion, 3, 4);
            this.movableTableLayout1.Controls.Add(this.lblDLLState, 3, 5);
            this.movableTableLayout1.Controls.Add(this.lblIsCustom, 3, 7);
            this.movableTableLayout1.Controls.Add(this.lblSourceVersion, 3, 14);
            this.movableTableLayout1.Controls.Add(this.label1, 2, 2);
            this.movableTableLayout1.Controls.Add(this.label2, 2, 4);
            this.movableTableLayout1.Controls.Add(this.label3, 2, 5);
            this.movableTableLayout1.Controls.Add(this.label5, 2, 7);
            this.movableTableLayout1.Controls.Add(this.label6, 2, 14);
            this.movableTableLayout1.Controls.Add(this.label9, 1, 13);
            this.movableTableLayout1.Controls.Add(this.label7, 2, 3);
            this.movableTableLayout1.Controls.Add(this.lblDLLDate, 3, 3);
            this.movableTableLayout1.Controls.Add(this.label10, 2, 6);
            this.movableTableLayout1.Controls.Add(this.lblDLLGroup, 3, 6);
            this.movableTableLayout1.Controls.Add(this.label4, 2, 10);
            this.movableTableLayout1.Controls.Add(this.label8, 2, 11);
            this.movableTableLayout1.Controls.Add(this.lblTemplateName, 3, 10);
            this.movableTableLayout1.Controls.Add(this.lblTemplateDate, 3, 11);
            this.movableTableLayout1.Controls.Add(this.label12, 1, 9);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 27);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 17;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(384, 335);
            this.movableTableLayout1.TabIndex = 1;
            // 
            // lblDLLHeader
            // 
            this.lblDLLHeader.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblDLLHeader, 2);
            this.lblDLLHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDLLHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDLLHeader.Location = new System.Drawing.Point(13, 10);
            this.lblDLLHeader.Name = "lblDLLHeader";
            this.lblDLLHeader.Size = new System.Drawing.Size(111, 20);
            this.lblDLLHeader.TabIndex = 8;
            this.lblDLLHeader.Text = "Report Editor:";
            this.lblDLLHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDLLName
            // 
            this.lblDLLName.AutoSize = true;
            this.lblDLLName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDLLName.Location = new System.Drawing.Point(130, 30);
            this.lblDLLName.Name = "lblDLLName";
            this.lblDLLName.Size = new System.Drawing.Size(88, 20);
            this.lblDLLName.TabIndex = 0;
            this.lblDLLName.Text = "[DLL Name]";
            this.lblDLLName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDLLVersion
            // 
            this.lblDLLVersion.AutoSize = true;
            this.lblDLLVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDLLVersion.Location = new System.Drawing.Point(130, 70);
            this.lblDLLVersion.Name = "lblDLLVersion";
            this.lblDLLVersion.Size = new System.Drawing.Size(88, 20);
            this.lblDLLVersion.TabIndex = 1;
            this.lblDLLVersion.Text = "[DLL Version]";
            this.lblDLLVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDLLState
            // 
            this.lblDLLState.AutoSize = true;
            this.lblDLLState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDLLState.Location = new System.Drawing.Point(130, 90);
            this.lblDLLState.Name = "lblDLLState";
            this.lblDLLState.Size = new System.Drawing.Size(88, 20);
            this.lblDLLState.TabIndex = 2;
            this.lblDLLState.Text = "[DLL State]";
            this.lblDLLState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsCustom
            // 
            this.lblIsCustom.AutoSize = true;
            this.lblIsCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIsCustom.Location = new System.Drawing.Point(130, 130);
            this.lblIsCustom.Name = "lblIsCustom";
            this.lblIsCustom.Size = new System.Drawing.Size(88, 20);
            this.lblIsCustom.TabIndex = 4;
            this.lblIsCustom.Text = "[Is Custom]";
            this.lblIsCustom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSourceVersion
            // 
            this.lblSourceVersion.AutoSize = true;
            this.lblSourceVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSourceVersion.Location = new System.Drawing.Point(130, 250);
            this.lblSourceVersion.Name = "lblSourceVersion";
            this.lblSourceVersion.Size = new System.Drawing.Size(88, 20);
            this.lblSourceVersion.TabIndex = 5;
            this.lblSourceVersion.Text = "[Source Version]";
            this.lblSourceVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(33, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "File Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(33, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Version:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(33, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "State:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(33, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Is Custom Report:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(33, 250);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Version:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label9, 2);
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(13, 230);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 20);
            this.label9.TabIndex = 17;
            this.label9.Text = "Report Source:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(33, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 20);
            this.label7.TabIndex = 18;
            this.label7.Text = "Last Modified:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDLLDate
            // 
            this.lblDLLDate.AutoSize = true;
            this.lblDLLDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDLLDate.Location = new System.Drawing.Point(130, 50);
            this.lblDLLDate.Name = "lblDLLDate";
            this.lblDLLDate.Size = new System.Drawing.Size(88, 20);
            this.lblDLLDate.TabIndex = 19;
            this.lblDLLDate.Text = "[DLL Date]";
            this.lblDLLDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(33, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 20);
            this.label10.TabIndex = 22;
            this.label10.Text = "Group:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDLLGroup
            // 
            this.lblDLLGroup.AutoSize = true;
            this.lblDLLGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDLLGroup.Location = new System.Drawing.Point(130, 110);
            this.lblDLLGroup.Name = "lblDLLGroup";
            this.lblDLLGroup.Size = new System.Drawing.Size(88, 20);
            this.lblDLLGroup.TabIndex = 23;
            this.lblDLLGroup.Text = "[DLL Group]";
            this.lblDLLGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(33, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "File Name:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(33, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 20);
            this.label8.TabIndex = 20;
            this.label8.Text = "Last Modified:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemplateName
            // 
            this.lblTemplateName.AutoSize = true;
            this.lblTemplateName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTemplateName.Location = new System.Drawing.Point(130, 180);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Size = new System.Drawing.Size(88, 20);
            this.lblTemplateName.TabIndex = 3;
            this.lblTemplateName.Text = "[Template Name]";
            this.lblTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemplateDate
            // 
            this.lblTemplateDate.AutoSize = true;
            this.lblTemplateDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTemplateDate.Location = new System.Drawing.Point(130, 200);
            this.lblTemplateDate.Name = "lblTemplateDate";
            this.lblTemplateDate.Size = new System.Drawing.Size(88, 20);
            this.lblTemplateDate.TabIndex = 21;
            this.lblTemplateDate.Text = "[Template Date]";
            this.lblTemplateDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label12, 2);
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(13, 160);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 20);
            this.label12.TabIndex = 24;
            this.label12.Text = "Report Template:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmAboutReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.movableTableLayout1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmAboutReport";
            this.Text = "About";
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLiaToolStrip statusBar_Main;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblDLLName;
        private System.Windows.Forms.Label lblDLLVersion;
        private System.Windows.Forms.Label lblDLLState;
        private System.Windows.Forms.Label lblTemplateName;
        private System.Windows.Forms.Label lblIsCustom;
        private System.Windows.Forms.Label lblSourceVersion;
        private System.Windows.Forms.Label lblDLLHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblDLLDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTemplateDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblDLLGroup;
        private System.Windows.Forms.Label label12;
    }
}
