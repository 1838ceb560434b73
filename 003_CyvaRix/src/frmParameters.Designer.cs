namespace CyvaRix
{
    partial class frmParameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbHours = new ZendeLia.ZendeLiaTextBox();
            this.lblHours = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblContamName = new System.Windows.Forms.Label();
            this.cmbFilterType = new System.Windows.Forms.ComboBox();
            this.grpbxHours = new System.Windows.Forms.GroupBox();
            this.grpbxTurbidity = new System.Windows.Forms.GroupBox();
            this.lblTurbidity = new System.Windows.Forms.Label();
            this.atbTurbidity = new ZendeLia.ZendeLiaTextBox();
            this.grpbxHours.SuspendLayout();
            this.grpbxTurbidity.SuspendLayout();
            this.SuspendLayout();
            //
            // lblColumn
            //
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(43, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Filtering";
            //
            // atbHours
            //
            this.atbHours.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbHours.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbHours.Location = new System.Drawing.Point(14, 37);
            this.atbHours.Name = "atbHours";
            this.atbHours.ReadOnly = true;
            this.atbHours.Size = new System.Drawing.Size(328, 20);
            this.atbHours.TabIndex = 1;
            this.atbHours.OnButtonClick += new System.EventHandler(this.atbHours_OnButtonClick);
            //
            // lblHours
            //
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(6, 21);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(137, 13);
            this.lblHours.TabIndex = 1;
            this.lblHours.Text = "Facility:Location:Parameter:";
            //
            // btnReset
            //
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            //
            // lblContamName
            //
            this.lblContamName.AutoSize = true;
            this.lblContamName.Location = new System.Drawing.Point(12, 77);
            this.lblContamName.Name = "lblContamName";
            this.lblContamName.Size = new System.Drawing.Size(87, 13);
            this.lblContamName.TabIndex = 7;
            this.lblContamName.Text = "Filter Type Code:";
            //
            // cmbFilterType
            //
            this.cmbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterType.FormattingEnabled = true;
            this.cmbFilterType.Location = new System.Drawing.Point(20, 93);
            this.cmbFilterType.Name = "cmbFilterType";
            this.cmbFilterType.Size = new System.Drawing.Size(266, 21);
            this.cmbFilterType.TabIndex = 8;
            //
            // grpbxHours
            //
            this.grpbxHours.Controls.Add(this.lblHours);
            this.grpbxHours.Controls.Add(this.atbHours);
            this.grpbxHours.Location = new System.Drawing.Point(12, 163);
            this.grpbxHours.Name = "grpbxHours";
            this.grpbxHours.Size = new System.Drawing.Size(348, 76);
            this.grpbxHours.TabIndex = 10;
            this.grpbxHours.TabStop = false;
            this.grpbxHours.Text = "Hours Filtering";
            //
            // grpbxTurbidity
            //
            this.grpbxTurbidity.Controls.Add(this.lblTurbidity);
            this.grpbxTurbidity.Controls.Add(this.atbTurbidity);
            this.grpbxTurbidity.Location = new System.Drawing.Point(12, 255);
            this.grpbxTurbidity.Name = "grpbxTurbidity";
            this.grpbxTurbidity.Size = new System.Drawing.Size(348, 76);
            this.grpbxTurbidity.TabIndex = 11;
            this.grpbxTurbidity.TabStop = false;
            this.grpbxTurbidity.Text = "Turbidity";
            //
            // lblTurbidity
            //
            this.lblTurbidity.AutoSize = true;
            this.lblTurbidity.Location = new System.Drawing.Point(6, 21);
            this.lblTurbidity.Name = "lblTurbidity";
            this.lblTurbidity.Size = new System.Drawing.Size(137, 13);
            this.lblTurbidity.TabIndex = 2;
            this.lblTurbidity.Text = "Facility:Location:Parameter:";
            //
            // atbTurbidity
            //
            this.atbTurbidity.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity.Location = new System.Drawing.Point(14, 37);
            this.atbTurbidity.Name = "atbTurbidity";
            this.atbTurbidity.ReadOnly = true;
            this.atbTurbidity.Size = new System.Drawing.Size(328, 20);
            this.atbTurbidity.TabIndex = 3;
            this.atbTurbidity.OnButtonClick += new System.EventHandler(this.atbTurbidity_OnButtonClick);
            //
            // frmParameters
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxTurbidity);
            this.Controls.Add(this.grpbxHours);
            this.Controls.Add(this.lblContamName);
            this.Controls.Add(this.cmbFilterType);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmParameters";
            this.grpbxHours.ResumeLayout(false);
            this.grpbxHours.PerformLayout();
            this.grpbxTurbidity.ResumeLayout(false);
            this.grpbxTurbidity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private ZendeLia.FLP _flpHours = new ZendeLia.FLP();
        private ZendeLia.FLP _flpTurbidity = new ZendeLia.FLP();
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbHours;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblContamName;
        private System.Windows.Forms.ComboBox cmbFilterType;
        private System.Windows.Forms.GroupBox grpbxHours;
        private System.Windows.Forms.GroupBox grpbxTurbidity;
        private System.Windows.Forms.Label lblTurbidity;
        private ZendeLia.ZendeLiaTextBox atbTurbidity;
    }
}
