using ZendeLia;
namespace CyvaRix
{
    partial class frmFreqType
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
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.lblFreqType = new System.Windows.Forms.Label();
            this.grpbxSampleType = new System.Windows.Forms.GroupBox();
            this.cmbTypePermit = new System.Windows.Forms.ComboBox();
            this.cmbTypeSample = new System.Windows.Forms.ComboBox();
            this.lblTypePermit = new System.Windows.Forms.Label();
            this.lblTypeSample = new System.Windows.Forms.Label();
            this.grpbxFrequency = new System.Windows.Forms.GroupBox();
            this.txtFreqPermit = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtFreqSample = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.cmbFreqPermit = new System.Windows.Forms.ComboBox();
            this.cmbFreqSample = new System.Windows.Forms.ComboBox();
            this.lblFreqPermit = new System.Windows.Forms.Label();
            this.lblFreqSample = new System.Windows.Forms.Label();
            this.grpbxSampleType.SuspendLayout();
            this.grpbxFrequency.SuspendLayout();
            this.SuspendLayout();
            //
            // txtLocationParameter
            //
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            //
            // lblFreqType
            //
            this.lblFreqType.AutoSize = true;
            this.lblFreqType.Location = new System.Drawing.Point(12, 9);
            this.lblFreqType.Name = "lblFreqType";
            this.lblFreqType.Size = new System.Drawing.Size(124, 13);
            this.lblFreqType.TabIndex = 0;
            this.lblFreqType.Text = "Sample Frequency/Type";
            //
            // grpbxSampleType
            //
            this.grpbxSampleType.Controls.Add(this.cmbTypePermit);
            this.grpbxSampleType.Controls.Add(this.cmbTypeSample);
            this.grpbxSampleType.Controls.Add(this.lblTypePermit);
            this.grpbxSampleType.Controls.Add(this.lblTypeSample);
            this.grpbxSampleType.Location = new System.Drawing.Point(15, 245);
            this.grpbxSampleType.Name = "grpbxSampleType";
            this.grpbxSampleType.Size = new System.Drawing.Size(250, 110);
            this.grpbxSampleType.TabIndex = 2;
            this.grpbxSampleType.TabStop = false;
            this.grpbxSampleType.Text = "Sample Type";
            //
            // cmbTypePermit
            //
            this.cmbTypePermit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbTypePermit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTypePermit.FormattingEnabled = true;
            this.cmbTypePermit.Location = new System.Drawing.Point(14, 77);
            this.cmbTypePermit.Name = "cmbTypePermit";
            this.cmbTypePermit.Size = new System.Drawing.Size(230, 21);
            this.cmbTypePermit.TabIndex = 4;
            //
            // cmbTypeSample
            //
            this.cmbTypeSample.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbTypeSample.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTypeSample.FormattingEnabled = true;
            this.cmbTypeSample.Location = new System.Drawing.Point(14, 32);
            this.cmbTypeSample.Name = "cmbTypeSample";
            this.cmbTypeSample.Size = new System.Drawing.Size(230, 21);
            this.cmbTypeSample.TabIndex = 2;
            //
            // lblTypePermit
            //
            this.lblTypePermit.AutoSize = true;
            this.lblTypePermit.Location = new System.Drawing.Point(6, 61);
            this.lblTypePermit.Name = "lblTypePermit";
            this.lblTypePermit.Size = new System.Drawing.Size(102, 13);
            this.lblTypePermit.TabIndex = 3;
            this.lblTypePermit.Text = "Permit Requirement:";
            //
            // lblTypeSample
            //
            this.lblTypeSample.AutoSize = true;
            this.lblTypeSample.Location = new System.Drawing.Point(6, 16);
            this.lblTypeSample.Name = "lblTypeSample";
            this.lblTypeSample.Size = new System.Drawing.Size(112, 13);
            this.lblTypeSample.TabIndex = 1;
            this.lblTypeSample.Text = "Sample Measurement:";
            //
            // grpbxFrequency
            //
            this.grpbxFrequency.Controls.Add(this.txtFreqPermit);
            this.grpbxFrequency.Controls.Add(this.txtFreqSample);
            this.grpbxFrequency.Controls.Add(this.cmbFreqPermit);
            this.grpbxFrequency.Controls.Add(this.cmbFreqSample);
            this.grpbxFrequency.Controls.Add(this.lblFreqPermit);
            this.grpbxFrequency.Controls.Add(this.lblFreqSample);
            this.grpbxFrequency.Location = new System.Drawing.Point(15, 76);
            this.grpbxFrequency.Name = "grpbxFrequency";
            this.grpbxFrequency.Size = new System.Drawing.Size(250, 153);
            this.grpbxFrequency.TabIndex = 1;
            this.grpbxFrequency.TabStop = false;
            this.grpbxFrequency.Text = "Frequency";
            //
            // txtFreqPermit
            //
            this.txtFreqPermit.Location = new System.Drawing.Point(14, 97);
            this.txtFreqPermit.MaxLines = 2;
            this.txtFreqPermit.Multiline = true;
            this.txtFreqPermit.Name = "txtFreqPermit";
            this.txtFreqPermit.Size = new System.Drawing.Size(210, 40);
            this.txtFreqPermit.TabIndex = 5;
            //
            // txtFreqSample
            //
            this.txtFreqSample.Location = new System.Drawing.Point(14, 33);
            this.txtFreqSample.MaxLines = 2;
            this.txtFreqSample.Multiline = true;
            this.txtFreqSample.Name = "txtFreqSample";
            this.txtFreqSample.Size = new System.Drawing.Size(210, 40);
            this.txtFreqSample.TabIndex = 2;
            //
            // cmbFreqPermit
            //
            this.cmbFreqPermit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqPermit.DropDownWidth = 200;
            this.cmbFreqPermit.FormattingEnabled = true;
            this.cmbFreqPermit.Location = new System.Drawing.Point(225, 97);
            this.cmbFreqPermit.Name = "cmbFreqPermit";
            this.cmbFreqPermit.Size = new System.Drawing.Size(17, 21);
            this.cmbFreqPermit.TabIndex = 6;
            this.cmbFreqPermit.SelectedIndexChanged += new System.EventHandler(this.cmbFreqPermit_SelectedIndexChanged);
            //
            // cmbFreqSample
            //
            this.cmbFreqSample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqSample.DropDownWidth = 200;
            this.cmbFreqSample.FormattingEnabled = true;
            this.cmbFreqSample.Location = new System.Drawing.Point(225, 33);
            this.cmbFreqSample.Name = "cmbFreqSample";
            this.cmbFreqSample.Size = new System.Drawing.Size(17, 21);
            this.cmbFreqSample.TabIndex = 3;
            this.cmbFreqSample.SelectedIndexChanged += new System.EventHandler(this.cmbFreqSample_SelectedIndexChanged);
            //
            // lblFreqPermit
            //
            this.lblFreqPermit.AutoSize = true;
            this.lblFreqPermit.Location = new System.Drawing.Point(6, 81);
            this.lblFreqPermit.Name = "lblFreqPermit";
            this.lblFreqPermit.Size = new System.Drawing.Size(102, 13);
            this.lblFreqPermit.TabIndex = 4;
            this.lblFreqPermit.Text = "Permit Requirement:";
            //
            // lblFreqSample
            //
            this.lblFreqSample.AutoSize = true;
            this.lblFreqSample.Location = new System.Drawing.Point(6, 16);
            this.lblFreqSample.Name = "lblFreqSample";
            this.lblFreqSample.Size = new System.Drawing.Size(112, 13);
            this.lblFreqSample.TabIndex = 1;
            this.lblFreqSample.Text = "Sample Measurement:";
            //
            // frmFreqType
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxSampleType);
            this.Controls.Add(this.grpbxFrequency);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblFreqType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFreqType";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmFreqType";
            this.grpbxSampleType.ResumeLayout(false);
            this.grpbxSampleType.PerformLayout();
            this.grpbxFrequency.ResumeLayout(false);
            this.grpbxFrequency.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.Label lblFreqType;
        private System.Windows.Forms.GroupBox grpbxSampleType;
        private System.Windows.Forms.ComboBox cmbTypePermit;
        private System.Windows.Forms.ComboBox cmbTypeSample;
        private System.Windows.Forms.Label lblTypePermit;
        private System.Windows.Forms.Label lblTypeSample;
        private System.Windows.Forms.GroupBox grpbxFrequency;
        private ZendeLiaTextBoxMultiLineLimit txtFreqPermit;
        private ZendeLiaTextBoxMultiLineLimit txtFreqSample;
        private System.Windows.Forms.ComboBox cmbFreqPermit;
        private System.Windows.Forms.ComboBox cmbFreqSample;
        private System.Windows.Forms.Label lblFreqPermit;
        private System.Windows.Forms.Label lblFreqSample;
    }
}
