namespace CyvaRix
{
    partial class frmGeneralProperties
    {
        /// <summary>
        /// Stays null unless the designer adds non-visual components, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //Form overrides dispose to clean up the component list.

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer

        private void InitializeComponent()
        {
            lblGeneralProperties = new System.Windows.Forms.Label();
            grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            lblAdjustPage_Y = new System.Windows.Forms.Label();
            lblAdjustPage_X = new System.Windows.Forms.Label();
            txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            txtAdjustPage_X = new System.Windows.Forms.TextBox();
            txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            lblAdjustPage_Size = new System.Windows.Forms.Label();
            grpbxAdjustPage.SuspendLayout();
            SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            lblGeneralProperties.AutoSize = true;
            lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            lblGeneralProperties.Name = "lblGeneralProperties";
            lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            lblGeneralProperties.TabIndex = 0;
            lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            grpbxAdjustPage.Controls.Add(lblAdjustPage_Y);
            grpbxAdjustPage.Controls.Add(lblAdjustPage_X);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_Y);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_X);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_Size);
            grpbxAdjustPage.Controls.Add(lblAdjustPage_Size);
            grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            grpbxAdjustPage.Name = "grpbxAdjustPage";
            grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            grpbxAdjustPage.TabIndex = 1;
            grpbxAdjustPage.TabStop = false;
            grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            lblAdjustPage_Y.AutoSize = true;
            lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            lblAdjustPage_Y.TabIndex = 3;
            lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            lblAdjustPage_X.AutoSize = true;
            lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            lblAdjustPage_X.Name = "lblAdjustPage_X";
            lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            lblAdjustPage_X.TabIndex = 2;
            lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            txtAdjustPage_X.Name = "txtAdjustPage_X";
            txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            lblAdjustPage_Size.AutoSize = true;
            lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            lblAdjustPage_Size.TabIndex = 1;
            lblAdjustPage_Size.Text = "Size:";
            // 
            // frmGeneralProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(grpbxAdjustPage);
            Controls.Add(lblGeneralProperties);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmGeneralProperties";
            ShowIcon = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "General Properties";
            grpbxAdjustPage.ResumeLayout(false);
            grpbxAdjustPage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lblGeneralProperties;
        private System.Windows.Forms.GroupBox grpbxAdjustPage;
        private System.Windows.Forms.Label lblAdjustPage_Y;
        private System.Windows.Forms.Label lblAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Y;
        private System.Windows.Forms.TextBox txtAdjustPage_X;
        private System.Windows.Forms.TextBox txtAdjustPage_Size;
        private System.Windows.Forms.Label lblAdjustPage_Size;
    }
}
