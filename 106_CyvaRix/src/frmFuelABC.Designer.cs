namespace CyvaRix
{
    partial class frmFuelABC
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
            this.lblColumn = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtUnitsC = new System.Windows.Forms.TextBox();
            this.lblUnitsC = new System.Windows.Forms.Label();
            this.txtLabelC = new System.Windows.Forms.TextBox();
            this.lblLabelC = new System.Windows.Forms.Label();
            this.lblLocationParameterC = new System.Windows.Forms.Label();
            this.atbLocationParameterC = new ZendeLia.ZendeLiaTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtUnitsB = new System.Windows.Forms.TextBox();
            this.lblUnitsB = new System.Windows.Forms.Label();
            this.txtLabelB = new System.Windows.Forms.TextBox();
            this.lblLabelB = new System.Windows.Forms.Label();
            this.lblLocationParameterB = new System.Windows.Forms.Label();
            this.atbLocationParameterB = new ZendeLia.ZendeLiaTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUnitsA = new System.Windows.Forms.TextBox();
            this.lblUnitsA = new System.Windows.Forms.Label();
            this.txtLabelA = new System.Windows.Forms.TextBox();
            this.lblLabelA = new System.Windows.Forms.Label();
            this.lblLocationParameterA = new System.Windows.Forms.Label();
            this.atbLocationParameterA = new ZendeLia.ZendeLiaTextBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(164, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Amount of Fuel Consumed: A,B,C";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtUnitsC);
            this.groupBox3.Controls.Add(this.lblUnitsC);
            this.groupBox3.Controls.Add(this.txtLabelC);
            this.groupBox3.Controls.Add(this.lblLabelC);
            this.groupBox3.Controls.Add(this.lblLocationParameterC);
            this.groupBox3.Controls.Add(this.atbLocationParameterC);
            this.groupBox3.Location = new System.Drawing.Point(12, 364);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 113);
            this.groupBox3.TabIndex = 105;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "C.";
            // 
            // txtUnitsC
            // 
            this.txtUnitsC.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsC.Name = "txtUnitsC";
            this.txtUnitsC.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsC.TabIndex = 3;
            // 
            // lblUnitsC
            // 
            this.lblUnitsC.AutoSize = true;
            this.lblUnitsC.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsC.Name = "lblUnitsC";
            this.lblUnitsC.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsC.TabIndex = 2;
            this.lblUnitsC.Text = "Units:";
            // 
            // txtLabelC
            // 
            this.txtLabelC.Location = new System.Drawing.Point(9, 37);
            this.txtLabelC.Name = "txtLabelC";
            this.txtLabelC.Size = new System.Drawing.Size(220, 20);
            this.txtLabelC.TabIndex = 1;
            // 
            // lblLabelC
            // 
            this.lblLabelC.AutoSize = true;
            this.lblLabelC.Location = new System.Drawing.Point(6, 21);
            this.lblLabelC.Name = "lblLabelC";
            this.lblLabelC.Size = new System.Drawing.Size(36, 13);
            this.lblLabelC.TabIndex = 0;
            this.lblLabelC.Text = "Label:";
            // 
            // lblLocationParameterC
            // 
            this.lblLocationParameterC.AutoSize = true;
            this.lblLocationParameterC.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterC.Name = "lblLocationParameterC";
            this.lblLocationParameterC.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterC.TabIndex = 4;
            this.lblLocationParameterC.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterC
            // 
            this.atbLocationParameterC.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterC.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterC.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterC.Name = "atbLocationParameterC";
            this.atbLocationParameterC.ReadOnly = true;
            this.atbLocationParameterC.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterC.TabIndex = 5;
            this.atbLocationParameterC.OnButtonClick += new System.EventHandler(this.atbLocationParameterC_OnButtonClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtUnitsB);
            this.groupBox2.Controls.Add(this.lblUnitsB);
            this.groupBox2.Controls.Add(this.txtLabelB);
            this.groupBox2.Controls.Add(this.lblLabelB);
            this.groupBox2.Controls.Add(this.lblLocationParameterB);
            this.groupBox2.Controls.Add(this.atbLocationParameterB);
            this.groupBox2.Location = new System.Drawing.Point(12, 225);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 113);
            this.groupBox2.TabIndex = 104;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "B.";
            // 
            // txtUnitsB
            // 
            this.txtUnitsB.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsB.Name = "txtUnitsB";
            this.txtUnitsB.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsB.TabIndex = 3;
            // 
            // lblUnitsB
            // 
            this.lblUnitsB.AutoSize = true;
            this.lblUnitsB.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsB.Name = "lblUnitsB";
            this.lblUnitsB.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsB.TabIndex = 2;
            this.lblUnitsB.Text = "Units:";
            // 
            // txtLabelB
            // 
            this.txtLabelB.Location = new System.Drawing.Point(9, 37);
            this.txtLabelB.Name = "txtLabelB";
            this.txtLabelB.Size = new System.Drawing.Size(220, 20);
            this.txtLabelB.TabIndex = 1;
            // 
            // lblLabelB
            // 
            this.lblLabelB.AutoSize = true;
            this.lblLabelB.Location = new System.Drawing.Point(6, 21);
            this.lblLabelB.Name = "lblLabelB";
            this.lblLabelB.Size = new System.Drawing.Size(36, 13);
            this.lblLabelB.TabIndex = 0;
            this.lblLabelB.Text = "Label:";
            // 
            // lblLocationParameterB
            // 
            this.lblLocationParameterB.AutoSize = true;
            this.lblLocationParameterB.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterB.Name = "lblLocationParameterB";
            this.lblLocationParameterB.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterB.TabIndex = 4;
            this.lblLocationParameterB.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterB
            // 
            this.atbLocationParameterB.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterB.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterB.Name = "atbLocationParameterB";
            this.atbLocationParameterB.ReadOnly = true;
            this.atbLocationParameterB.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterB.TabIndex = 5;
            this.atbLocationParameterB.OnButtonClick += new System.EventHandler(this.atbLocationParameterB_OnButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUnitsA);
            this.groupBox1.Controls.Add(this.lblUnitsA);
            this.groupBox1.Controls.Add(this.txtLabelA);
            this.groupBox1.Controls.Add(this.lblLabelA);
            this.groupBox1.Controls.Add(this.lblLocationParameterA);
            this.groupBox1.Controls.Add(this.atbLocationParameterA);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 113);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "A.";
            // 
            // txtUnitsA
            // 
            this.txtUnitsA.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsA.Name = "txtUnitsA";
            this.txtUnitsA.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsA.TabIndex = 3;
            // 
            // lblUnitsA
            // 
            this.lblUnitsA.AutoSize = true;
            this.lblUnitsA.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsA.Name = "lblUnitsA";
            this.lblUnitsA.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsA.TabIndex = 2;
            this.lblUnitsA.Text = "Units:";
            // 
            // txtLabelA
            // 
            this.txtLabelA.Location = new System.Drawing.Point(9, 37);
            this.txtLabelA.Name = "txtLabelA";
            this.txtLabelA.Size = new System.Drawing.Size(220, 20);
            this.txtLabelA.TabIndex = 1;
            // 
            // lblLabelA
            // 
            this.lblLabelA.AutoSize = true;
            this.lblLabelA.Location = new System.Drawing.Point(6, 21);
            this.lblLabelA.Name = "lblLabelA";
            this.lblLabelA.Size = new System.Drawing.Size(36, 13);
            this.lblLabelA.TabIndex = 0;
            this.lblLabelA.Text = "Label:";
            // 
            // lblLocationParameterA
            // 
            this.lblLocationParameterA.AutoSize = true;
            this.lblLocationParameterA.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterA.Name = "lblLocationParameterA";
            this.lblLocationParameterA.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterA.TabIndex = 4;
            this.lblLocationParameterA.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterA
            // 
            this.atbLocationParameterA.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterA.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterA.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterA.Name = "atbLocationParameterA";
            this.atbLocationParameterA.ReadOnly = true;
            this.atbLocationParameterA.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterA.TabIndex = 5;
            this.atbLocationParameterA.OnButtonClick += new System.EventHandler(this.atbLocationParameterA_OnButtonClick);
            // 
            // frmFuelABC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFuelABC";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtUnitsC;
        private System.Windows.Forms.Label lblUnitsC;
        private System.Windows.Forms.TextBox txtLabelC;
        private System.Windows.Forms.Label lblLabelC;
        private System.Windows.Forms.Label lblLocationParameterC;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterC;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtUnitsB;
        private System.Windows.Forms.Label lblUnitsB;
        private System.Windows.Forms.TextBox txtLabelB;
        private System.Windows.Forms.Label lblLabelB;
        private System.Windows.Forms.Label lblLocationParameterB;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtUnitsA;
        private System.Windows.Forms.Label lblUnitsA;
        private System.Windows.Forms.TextBox txtLabelA;
        private System.Windows.Forms.Label lblLabelA;
        private System.Windows.Forms.Label lblLocationParameterA;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterA;
    }
}
