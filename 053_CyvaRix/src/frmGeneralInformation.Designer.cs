namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
	        this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblSystemName = new System.Windows.Forms.Label();
			this.txtSystemName = new System.Windows.Forms.TextBox();
			this.lblCounty = new System.Windows.Forms.Label();
			this.txtCounty = new System.Windows.Forms.TextBox();
			this.lblOperator = new System.Windows.Forms.Label();
			this.txtOperator = new System.Windows.Forms.TextBox();
			this.lblClass = new System.Windows.Forms.Label();
			this.txtClass = new System.Windows.Forms.TextBox();
			this.txtWSSN = new System.Windows.Forms.TextBox();
			this.lblWSSN = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point( 12, 9 );
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size( 99, 13 );
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblSystemName
			// 
			this.lblSystemName.AutoSize = true;
			this.lblSystemName.Location = new System.Drawing.Point( 12, 40 );
			this.lblSystemName.Name = "lblSystemName";
			this.lblSystemName.Size = new System.Drawing.Size( 119, 13 );
			this.lblSystemName.TabIndex = 1;
			this.lblSystemName.Text = "Name of Water System:";
			// 
			// txtSystemName
			// 
			this.txtSystemName.Location = new System.Drawing.Point( 20, 56 );
			this.txtSystemName.Name = "txtSystemName";
			this.txtSystemName.Size = new System.Drawing.Size( 325, 20 );
			this.txtSystemName.TabIndex = 1;
			// 
			// lblCounty
			// 
			this.lblCounty.AutoSize = true;
			this.lblCounty.Location = new System.Drawing.Point( 12, 138 );
			this.lblCounty.Name = "lblCounty";
			this.lblCounty.Size = new System.Drawing.Size( 43, 13 );
			this.lblCounty.TabIndex = 4;
			this.lblCounty.Text = "County:";
			// 
			// txtCounty
			// 
			this.txtCounty.Location = new System.Drawing.Point( 20, 154 );
			this.txtCounty.Name = "txtCounty";
			this.txtCounty.Size = new System.Drawing.Size( 200, 20 );
			this.txtCounty.TabIndex = 4;
			// 
			// lblOperator
			// 
			this.lblOperator.AutoSize = true;
			this.lblOperator.Location = new System.Drawing.Point( 12, 207 );
			this.lblOperator.Name = "lblOperator";
			this.lblOperator.Size = new System.Drawing.Size( 92, 13 );
			this.lblOperator.TabIndex = 5;
			this.lblOperator.Text = "Certified Operator:";
			// 
			// txtOperator
			// 
			this.txtOperator.Location = new System.Drawing.Point( 20, 223 );
			this.txtOperator.Name = "txtOperator";
			this.txtOperator.Size = new System.Drawing.Size( 250, 20 );
			this.txtOperator.TabIndex = 5;
			// 
			// lblClass
			// 
			this.lblClass.AutoSize = true;
			this.lblClass.Location = new System.Drawing.Point( 12, 256 );
			this.lblClass.Name = "lblClass";
			this.lblClass.Size = new System.Drawing.Size( 71, 13 );
			this.lblClass.TabIndex = 6;
			this.lblClass.Text = "Classification:";
			// 
			// txtClass
			// 
			this.txtClass.Location = new System.Drawing.Point( 20, 272 );
			this.txtClass.Name = "txtClass";
			this.txtClass.Size = new System.Drawing.Size( 250, 20 );
			this.txtClass.TabIndex = 6;
			// 
			// txtWSSN
			// 
			this.txtWSSN.Location = new System.Drawing.Point( 20, 105 );
			this.txtWSSN.Name = "txtWSSN";
			this.txtWSSN.Size = new System.Drawing.Size( 125, 20 );
			this.txtWSSN.TabIndex = 2;
			// 
			// lblWSSN
			// 
			this.lblWSSN.AutoSize = true;
			this.lblWSSN.Location = new System.Drawing.Point( 12, 89 );
			this.lblWSSN.Name = "lblWSSN";
			this.lblWSSN.Size = new System.Drawing.Size( 43, 13 );
			this.lblWSSN.TabIndex = 2;
			this.lblWSSN.Text = "WSSN:";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point( 12, 305 );
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size( 30, 13 );
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "Title:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point( 20, 321 );
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size( 250, 20 );
			this.txtTitle.TabIndex = 8;
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 372, 535 );
			this.ControlBox = false;
			this.Controls.Add( this.lblTitle );
			this.Controls.Add( this.txtTitle );
			this.Controls.Add( this.txtOperator );
			this.Controls.Add( this.lblOperator );
			this.Controls.Add( this.txtCounty );
			this.Controls.Add( this.txtWSSN );
			this.Controls.Add( this.lblCounty );
			this.Controls.Add( this.lblWSSN );
			this.Controls.Add( this.txtSystemName );
			this.Controls.Add( this.lblSystemName );
			this.Controls.Add( this.lblGeneralInformation );
			this.Controls.Add( this.lblClass );
			this.Controls.Add( this.txtClass );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblSystemName;
		private System.Windows.Forms.TextBox txtSystemName;
		private System.Windows.Forms.Label lblCounty;
		private System.Windows.Forms.TextBox txtCounty;
		private System.Windows.Forms.Label lblOperator;
		private System.Windows.Forms.TextBox txtOperator;
		private System.Windows.Forms.Label lblClass;
		private System.Windows.Forms.TextBox txtClass;
		private System.Windows.Forms.TextBox txtWSSN;
		private System.Windows.Forms.Label lblWSSN;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtTitle;
	}
}
