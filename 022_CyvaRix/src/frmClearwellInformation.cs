/*
 * Binds a borderless settings page to the CyvaRix/Data/Clearwell node of a report XmlDocument.
 * LoadData reads each child into radio buttons, a text box and a check box while IsLoadingData is
 * raised. UpdateData writes the controls back into the same existing children, and Clear restores
 * the default choices. Every control's change event goes through OnUpdate, which sets the IsDirty
 * flag inherited from baseReportDialog only when no load is in progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings page for the clearwell section; every control maps to one child of
	/// CyvaRix/Data/Clearwell, stored as "0", "1" or "2" codes, or as raw text for the log
	/// inactivation field.
	/// </summary>
	public class frmClearwellInformation : baseReportDialog
    {
        #region Designer
        /// <summary>
        /// Stored in the InterpolateContactTime child as "1" when checked and "0" otherwise.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxInterpolate;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private Label label1;
        private System.Windows.Forms.GroupBox groupBoxCalcType;
        private System.Windows.Forms.GroupBox groupBoxContinuous;
        private System.Windows.Forms.GroupBox groupBoxFiltrationType;
        private System.Windows.Forms.RadioButton rbCalcTypeComplex;
        private System.Windows.Forms.RadioButton rbCalcTypeSimple;
        private System.Windows.Forms.RadioButton rbContinuousNo;
        private System.Windows.Forms.RadioButton rbContinuousYes;
        private System.Windows.Forms.RadioButton rbFiltrationTypeDirect;
        private System.Windows.Forms.RadioButton rbFiltrationTypeSlowSand;
        private System.Windows.Forms.RadioButton rbFiltrationTypeConventional;
        /// <summary>
        /// Its text is copied unchanged to and from LogInactivationReq, with no parsing or range
        /// check on this page.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogInactivation;
        private System.Windows.Forms.Label lblLogInactivation;

        /// <summary>
        /// Handlers are attached after InitializeComponent so the designer's initial property
        /// settings raise no OnUpdate calls; every handler is the same method, so an edit to any
        /// control reaches the dirty flag.
        /// </summary>
        public frmClearwellInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // A radio switch raises CheckedChanged on both the button turned on and the one turned
            // off, so one click calls OnUpdate twice, which only sets the same flag again.
            this.rbCalcTypeSimple.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbCalcTypeComplex.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbContinuousYes.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbContinuousNo.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbFiltrationTypeConventional.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbFiltrationTypeSlowSand.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbFiltrationTypeDirect.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.txtLogInactivation.TextChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxInterpolate.CheckedChanged += new System.EventHandler(this.OnUpdate);
		}

        #endregion

        #region Initialization and Data
        /// <summary>
        /// Does nothing when ReportSource is null or has no Clearwell node; ItemID is not used
        /// here.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so that the CheckedChanged and TextChanged events fired by the
                // assignments below do not set IsDirty; it is lowered again once every control is
                // filled.
                this.IsLoadingData = true;

                XmlNode noclearwell = ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell");
                if (noclearwell != null)
                {
                    // Each button is checked only when its code matches exactly, so a value
                    // outside the known codes, for example "3" for FiltrationType, leaves every
                    // button in that group unchecked. Checking one button clears its sibling in
                    // the same group, so the order of the paired assignments does not change the
                    // outcome.
                    this.rbCalcTypeSimple.Checked = noclearwell.SelectNodeTextOrReportError("CalculationType").Equals("0");
                    this.rbCalcTypeComplex.Checked = noclearwell.SelectNodeTextOrReportError("CalculationType").Equals("1");
                    this.rbContinuousYes.Checked = noclearwell.SelectNodeTextOrReportError("ContinuousMonitoring").Equals("0");
                    this.rbContinuousNo.Checked = noclearwell.SelectNodeTextOrReportError("ContinuousMonitoring").Equals("1");
                    this.rbFiltrationTypeConventional.Checked = noclearwell.SelectNodeTextOrReportError("FiltrationType").Equals("0");
                    this.rbFiltrationTypeSlowSand.Checked = noclearwell.SelectNodeTextOrReportError("FiltrationType").Equals("1");
                    this.rbFiltrationTypeDirect.Checked = noclearwell.SelectNodeTextOrReportError("FiltrationType").Equals("2");
                    this.txtLogInactivation.Text = noclearwell.SelectNodeTextOrReportError("LogInactivationReq");

                    // Any text other than "1", including "0" or an empty value, leaves the box
                    // unchecked.
                    this.chkbxInterpolate.Checked = noclearwell.SelectNodeTextOrReportError("InterpolateContactTime").Equals("1");
                }
                this.IsLoadingData = false;
            }

        }

        /// <summary>
        /// Writes only into children that already exist under CyvaRix/Data/Clearwell; a missing
        /// child or section is skipped without error, and the same document instance is returned
        /// after being changed in place. ItemID is not used here.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode clearwell = ReportSource.SelectSingleNode("CyvaRix/Data/Clearwell");

                if (clearwell != null)
                {
                    XmlNode data = null;
                    data = clearwell.SelectSingleNode("CalculationType");
                    if (data != null)
                        data.InnerText = this.rbCalcTypeComplex.Checked ? "1" : "0";

                    data = clearwell.SelectSingleNode("ContinuousMonitoring");
                    if (data != null)
                        data.InnerText = this.rbContinuousNo.Checked ? "1" : "0";

                    data = clearwell.SelectSingleNode("FiltrationType");
                    // Direct is tested first, then Slow Sand, and anything else, including no
                    // checked button, is stored as "0".
                    if (data != null)
                        if (rbFiltrationTypeDirect.Checked)
                        {
                            data.InnerText = "2";
                        }
                        else if (rbFiltrationTypeSlowSand.Checked)
                        {
                            data.InnerText = "1";
                        }
                        else
                        {
                            data.InnerText = "0";
                        }


                    // Verify receives the same code as CalculationType, "1" when Complex is
                    // checked.
                    data = clearwell.SelectSingleNode("Verify");
                    if (data != null)
                        data.InnerText = this.rbCalcTypeComplex.Checked ? "1" : "0";

                    data = clearwell.SelectSingleNode("LogInactivationReq");
                    if (data != null)
                        data.InnerText = this.txtLogInactivation.Text;

                    data = clearwell.SelectSingleNode("InterpolateContactTime");
                    if (data != null)
                        data.InnerText = this.chkbxInterpolate.Checked ? "1" : "0";
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Resets to the first button of each group and an empty log field; IsLoadingData is
            // not raised here, so when it is false these changes reach OnUpdate and set IsDirty.
            this.rbCalcTypeSimple.Checked = true;
            this.rbCalcTypeComplex.Checked = false;
            this.rbContinuousYes.Checked = true;
            this.rbContinuousNo.Checked = false;
            this.rbFiltrationTypeConventional.Checked = true;
            this.rbFiltrationTypeSlowSand.Checked = false;
            this.rbFiltrationTypeDirect.Checked = false;
            // Assigning null to TextBox.Text leaves an empty string.
            this.txtLogInactivation.Text = null;
            this.chkbxInterpolate.Checked = false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shared handler for every control on the page; it only marks the page as changed and
        /// never clears the flag.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }
        #endregion


        /// <summary>
        /// Releases the designer component container only on an explicit dispose, then lets the
        /// base class finish.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxCalcType = new System.Windows.Forms.GroupBox();
            this.rbCalcTypeComplex = new System.Windows.Forms.RadioButton();
            this.rbCalcTypeSimple = new System.Windows.Forms.RadioButton();
            this.groupBoxContinuous = new System.Windows.Forms.GroupBox();
            this.rbContinuousNo = new System.Windows.Forms.RadioButton();
            this.rbContinuousYes = new System.Windows.Forms.RadioButton();
            this.groupBoxFiltrationType = new System.Windows.Forms.GroupBox();
            this.rbFiltrationTypeDirect = new System.Windows.Forms.RadioButton();
            this.rbFiltrationTypeSlowSand = new System.Windows.Forms.RadioButton();
            this.rbFiltrationTypeConventional = new System.Windows.Forms.RadioButton();
            this.txtLogInactivation = new System.Windows.Forms.TextBox();
            this.lblLogInactivation = new System.Windows.Forms.Label();
            this.chkbxInterpolate = new System.Windows.Forms.CheckBox();
            this.groupBoxCalcType.SuspendLayout();
            this.groupBoxContinuous.SuspendLayout();
            this.groupBoxFiltrationType.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Clearwell Information";
            // 
            // groupBoxCalcType
            // 
            this.groupBoxCalcType.Controls.Add(this.rbCalcTypeComplex);
            this.groupBoxCalcType.Controls.Add(this.rbCalcTypeSimple);
            this.groupBoxCalcType.Location = new System.Drawing.Point(15, 51);
            this.groupBoxCalcType.Name = "groupBoxCalcType";
            this.groupBoxCalcType.Size = new System.Drawing.Size(181, 71);
            this.groupBoxCalcType.TabIndex = 1;
            this.groupBoxCalcType.TabStop = false;
            this.groupBoxCalcType.Text = "Calculation Type:";
            // 
            // rbCalcTypeComplex
            // 
            this.rbCalcTypeComplex.AutoSize = true;
            this.rbCalcTypeComplex.Location = new System.Drawing.Point(7, 43);
            this.rbCalcTypeComplex.Name = "rbCalcTypeComplex";
            this.rbCalcTypeComplex.Size = new System.Drawing.Size(65, 17);
            this.rbCalcTypeComplex.TabIndex = 1;
            this.rbCalcTypeComplex.TabStop = true;
            this.rbCalcTypeComplex.Text = "Complex";
            this.rbCalcTypeComplex.UseVisualStyleBackColor = true;
            // 
            // rbCalcTypeSimple
            // 
            this.rbCalcTypeSimple.AutoSize = true;
            this.rbCalcTypeSimple.Location = new System.Drawing.Point(7, 20);
            this.rbCalcTypeSimple.Name = "rbCalcTypeSimple";
            this.rbCalcTypeSimple.Size = new System.Drawing.Size(56, 17);
            this.rbCalcTypeSimple.TabIndex = 0;
            this.rbCalcTypeSimple.TabStop = true;
            this.rbCalcTypeSimple.Text = "Simple";
            this.rbCalcTypeSimple.UseVisualStyleBackColor = true;
            // 
            // groupBoxContinuous
            // 
            this.groupBoxContinuous.Controls.Add(this.rbContinuousNo);
            this.groupBoxContinuous.Controls.Add(this.rbContinuousYes);
            this.groupBoxContinuous.Location = new System.Drawing.Point(15, 133);
            this.groupBoxContinuous.Name = "groupBoxContinuous";
            this.groupBoxContinuous.Size = new System.Drawing.Size(181, 71);
            this.groupBoxContinuous.TabIndex = 2;
            this.groupBoxContinuous.TabStop = false;
            this.groupBoxContinuous.Text = "Continuous Monitoring:";
            // 
            // rbContinuousNo
            // 
            this.rbContinuousNo.AutoSize = true;
            this.rbContinuousNo.Location = new System.Drawing.Point(7, 42);
            this.rbContinuousNo.Name = "rbContinuousNo";
            this.rbContinuousNo.Size = new System.Drawing.Size(39, 17);
            this.rbContinuousNo.TabIndex = 2;
            this.rbContinuousNo.TabStop = true;
            this.rbContinuousNo.Text = "No";
            this.rbContinuousNo.UseVisualStyleBackColor = true;
            // 
            // rbContinuousYes
            // 
            this.rbContinuousYes.AutoSize = true;
            this.rbContinuousYes.Location = new System.Drawing.Point(7, 19);
            this.rbContinuousYes.Name = "rbContinuousYes";
            this.rbContinuousYes.Size = new System.Drawing.Size(43, 17);
            this.rbContinuousYes.TabIndex = 1;
            this.rbContinuousYes.TabStop = true;
            this.rbContinuousYes.Text = "Yes";
            this.rbContinuousYes.UseVisualStyleBackColor = true;
            // 
            // groupBoxFiltrationType
            // 
            this.groupBoxFiltrationType.Controls.Add(this.rbFiltrationTypeDirect);
            this.groupBoxFiltrationType.Controls.Add(this.rbFiltrationTypeSlowSand);
            this.groupBoxFiltrationType.Controls.Add(this.rbFiltrationTypeConventional);
            this.groupBoxFiltrationType.Location = new System.Drawing.Point(15, 215);
            this.groupBoxFiltrationType.Name = "groupBoxFiltrationType";
            this.groupBoxFiltrationType.Size = new System.Drawing.Size(181, 94);
            this.groupBoxFiltrationType.TabIndex = 3;
            this.groupBoxFiltrationType.TabStop = false;
            this.groupBoxFiltrationType.Text = "Filtration Type:";
            // 
            // rbFiltrationTypeDirect
            // 
            this.rbFiltrationTypeDirect.AutoSize = true;
            this.rbFiltrationTypeDirect.Location = new System.Drawing.Point(7, 65);
            this.rbFiltrationTypeDirect.Name = "rbFiltrationTypeDirect";
            this.rbFiltrationTypeDirect.Size = new System.Drawing.Size(53, 17);
            this.rbFiltrationTypeDirect.TabIndex = 3;
            this.rbFiltrationTypeDirect.TabStop = true;
            this.rbFiltrationTypeDirect.Text = "Direct";
            this.rbFiltrationTypeDirect.UseVisualStyleBackColor = true;
            // 
            // rbFiltrationTypeSlowSand
            // 
            this.rbFiltrationTypeSlowSand.AutoSize = true;
            this.rbFiltrationTypeSlowSand.Location = new System.Drawing.Point(7, 42);
            this.rbFiltrationTypeSlowSand.Name = "rbFiltrationTypeSlowSand";
            this.rbFiltrationTypeSlowSand.Size = new System.Drawing.Size(76, 17);
            this.rbFiltrationTypeSlowSand.TabIndex = 2;
            this.rbFiltrationTypeSlowSand.TabStop = true;
            this.rbFiltrationTypeSlowSand.Text = "Slow Sand";
            this.rbFiltrationTypeSlowSand.UseVisualStyleBackColor = true;
            // 
            // rbFiltrationTypeConventional
            // 
            this.rbFiltrationTypeConventional.AutoSize = true;
            this.rbFiltrationTypeConventional.Location = new System.Drawing.Point(7, 19);
            this.rbFiltrationTypeConventional.Name = "rbFiltrationTypeConventional";
            this.rbFiltrationTypeConventional.Size = new System.Drawing.Size(87, 17);
            this.rbFiltrationTypeConventional.TabIndex = 1;
            this.rbFiltrationTypeConventional.TabStop = true;
            this.rbFiltrationTypeConventional.Text = "Conventional";
            this.rbFiltrationTypeConventional.UseVisualStyleBackColor = true;
            // 
            // txtLogInactivation
            // 
            this.txtLogInactivation.Location = new System.Drawing.Point(20, 338);
            this.txtLogInactivation.Name = "txtLogInactivation";
            this.txtLogInactivation.Size = new System.Drawing.Size(166, 20);
            this.txtLogInactivation.TabIndex = 4;
            // 
            // lblLogInactivation
            // 
            this.lblLogInactivation.AutoSize = true;
            this.lblLogInactivation.Location = new System.Drawing.Point(12, 322);
            this.lblLogInactivation.Name = "lblLogInactivation";
            this.lblLogInactivation.Size = new System.Drawing.Size(149, 13);
            this.lblLogInactivation.TabIndex = 4;
            this.lblLogInactivation.Text = "Log Inactivation Requirement:";
            // 
            // chkbxInterpolate
            // 
            this.chkbxInterpolate.AutoSize = true;
            this.chkbxInterpolate.Location = new System.Drawing.Point(15, 374);
            this.chkbxInterpolate.Name = "chkbxInterpolate";
            this.chkbxInterpolate.Size = new System.Drawing.Size(142, 17);
            this.chkbxInterpolate.TabIndex = 5;
            this.chkbxInterpolate.Text = "Interpolate Contact Time";
            this.chkbxInterpolate.UseVisualStyleBackColor = true;
            // 
            // frmClearwellInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.chkbxInterpolate);
            this.Controls.Add(this.txtLogInactivation);
            this.Controls.Add(this.lblLogInactivation);
            this.Controls.Add(this.groupBoxFiltrationType);
            this.Controls.Add(this.groupBoxContinuous);
            this.Controls.Add(this.groupBoxCalcType);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmClearwellInformation";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.groupBoxCalcType.ResumeLayout(false);
            this.groupBoxCalcType.PerformLayout();
            this.groupBoxContinuous.ResumeLayout(false);
            this.groupBoxContinuous.PerformLayout();
            this.groupBoxFiltrationType.ResumeLayout(false);
            this.groupBoxFiltrationType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}

}
