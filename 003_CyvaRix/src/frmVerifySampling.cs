/*
 * A Windows Forms dialog that shows five radio-button groups and maps each one to a named variable
 * of a ReportMap. The caller uses LoadFromReportMap to copy variable values into the radios and
 * SaveToReportMap to write the selections back as "Y", "N" or an empty string. Every radio change
 * goes through rdo_CheckedChanged, which sets HasChanges and calls ValidateChecks to apply the
 * rules between groups. When no map is supplied, the Load handler adds an OK button so the dialog
 * can still close with an OK result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    public class frmVerifySampling : Form, IReportVerifyDialog
    {
        #region Private Members
        /// <summary>
        /// The map is null when the parameterless constructor is used; load and save then do
        /// nothing.
        /// </summary>
        private ReportMap _map;
        private bool _hasChanges;
        /// <summary>
        /// Set while LoadFromReportMap assigns radios in code, so those assignments neither mark
        /// changes nor run ValidateChecks once per radio.
        /// </summary>
        private bool isLoading;

        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        #endregion
        private System.ComponentModel.IContainer components;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private GroupBox groupBox1;
        private RadioButton rdoIndFltExN;
        private RadioButton rdoIndFltExY;
        private GroupBox groupBox2;
        private RadioButton rdoIndFlt15N;
        private RadioButton rdoIndFlt15Y;
        private GroupBox groupBox3;
        private RadioButton rdoIndFltIntB;
        private RadioButton rdoIndFltIntN;
        private RadioButton rdoIndFltIntY;
        private GroupBox groupBox4;
        private RadioButton rdoIndFltGrabB;
        private RadioButton rdoIndFltGrabN;
        private RadioButton rdoIndFltGrabY;
        private GroupBox groupBox5;
        private RadioButton rdoIndTrgrExN;
        private RadioButton rdoIndTrgrExY;

        public frmVerifySampling()
            : this(null)
        {

        }

        public frmVerifySampling(ReportMap Map)
        {
            this.InitializeComponent();
            // Starts as None; btnOK_Click is the only place here that sets OK.
            DialogResult = DialogResult.None;
            _map = Map;
        }

        private void frmVerifyComments_Load(object sender, EventArgs e)
        {
            if (_map == null)
            {
                ToolStripButton okButton = new ToolStripButton();
                okButton.Name = "btnOK";
                okButton.Image = Resources.OK_16x;
                okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                okButton.Alignment = ToolStripItemAlignment.Right;
                okButton.Click += new EventHandler(btnOK_Click);
                this.statusBar_Main.Items.Add(okButton);
                // Replaces the Table layout set in InitializeComponent, because a right Alignment
                // only takes effect in the stack-with-overflow layouts.
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }
        #region Events

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
        /// <summary>
        /// If a variable is missing, a two-state group defaults to No and a three-state group
        /// defaults to Blank. Any value other than "Y" (and, for three-state groups, "N") is
        /// treated the same way.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                isLoading = true;

                LLDataItem filterType = _map.GetVariable("FilterType");
                // A FilterType that is present and is empty or does not start with 'C' or 'D'
                // disables all five groups. For example, "CX" keeps them enabled while "A" or ""
                // disables them. A missing FilterType leaves them as they are, and nothing here
                // enables them again.
                if (filterType != null && (filterType.Value.Length == 0 || (filterType.Value[0] != 'C' && filterType.Value[0] != 'D')))
                {
                    groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled =
                        groupBox4.Enabled = groupBox5.Enabled = false;
                }

                LLDataItem exceed = _map.GetVariable("IndFilterExceed");
                if (exceed != null)
                {
                    if (exceed.Value.Equals("Y"))
                        rdoIndFltExY.Checked = true;
                    else
                        rdoIndFltExN.Checked = true;
                }
                else rdoIndFltExN.Checked = true;

                LLDataItem ind15 = _map.GetVariable("IndFilter15");
                if (ind15 != null)
                {
                    if (ind15.Value.Equals("Y"))
                        rdoIndFlt15Y.Checked = true;
                    else
                        rdoIndFlt15N.Checked = true;
                }
                else rdoIndFlt15N.Checked = true;

                LLDataItem ind = _map.GetVariable("IndFilterInt");
                if (ind != null)
                {
                    if (ind.Value.Equals("Y"))
                        rdoIndFltIntY.Checked = true;
                    else if (ind.Value.Equals("N"))
                        rdoIndFltIntN.Checked = true;
                    else rdoIndFltIntB.Checked = true;
                }
                else rdoIndFltIntB.Checked = true;

                LLDataItem grab = _map.GetVariable("IndFilterGrab");
                if (grab != null)
                {
                    if (grab.Value.Equals("Y"))
                        rdoIndFltGrabY.Checked = true;
                    else if (grab.Value.Equals("N"))
                        rdoIndFltGrabN.Checked = true;
                    else rdoIndFltGrabB.Checked = true;
                }
                else rdoIndFltGrabB.Checked = true;

                LLDataItem trigger = _map.GetVariable("IndTriggerExceed");
                if (trigger != null)
                {
                    if (trigger.Value.Equals("Y"))
                        rdoIndTrgrExY.Checked = true;
                    else
                        rdoIndTrgrExN.Checked = true;
                }
                else rdoIndTrgrExN.Checked = true;
                
                // Runs once after every group is set, because isLoading blocks the per-radio
                // calls. It copies groupBox2.Enabled, so groups disabled by FilterType stay
                // disabled.
                ValidateChecks();

                isLoading = false;
            }
        }
        /// <summary>
        /// Only variables that already exist in the map are written, and none are created. A Blank
        /// selection is saved as an empty string.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {

                LLDataItem exceed = _map.GetVariable("IndFilterExceed");
                if (exceed != null)
                {
                    exceed.Value = rdoIndFltExY.Checked ? "Y" : "N";
                }

                LLDataItem ind15 = _map.GetVariable("IndFilter15");
                if (ind15 != null)
                {
                    ind15.Value = rdoIndFlt15Y.Checked ? "Y" : "N"; ;
                }

                LLDataItem ind = _map.GetVariable("IndFilterInt");
                if (ind != null)
                {
                    if (rdoIndFltIntY.Checked)
                        ind.Value = "Y";
                    else if (rdoIndFltIntN.Checked)
                        ind.Value = "N";
                    else ind.Value = "";
                }

                LLDataItem grab = _map.GetVariable("IndFilterGrab");
                if (grab != null)
                {
                    if (rdoIndFltGrabY.Checked)
                        grab.Value = "Y";
                    else if (rdoIndFltGrabN.Checked)
                        grab.Value = "N";
                    else grab.Value = "";
                }

                LLDataItem trigger = _map.GetVariable("IndTriggerExceed");
                if (trigger != null)
                {
                    trigger.Value = rdoIndTrgrExY.Checked ? "Y" : "N";
                }
            }
        }

        /// <summary>
        /// User edits set HasChanges to true. Nothing in this class resets it to false.
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                _hasChanges = true;
                ValidateChecks();
            }
        }

        /// <summary>
        /// Setting Checked here raises CheckedChanged again outside loading, which calls this
        /// method again. The nested call finds the same state and changes nothing, so the recursion
        /// stops.
        /// </summary>
        private void ValidateChecks()
        {
            // When monitoring was met (Yes), the interrupted and sampling answers are forced to
            // Blank and both groups are locked.
            if (rdoIndFlt15Y.Checked)
            {
                rdoIndFltIntB.Checked = true;
                rdoIndFltGrabB.Checked = true;
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
            }
            if (rdoIndFlt15N.Checked)
            {
                // With No selected, the interrupted group follows groupBox2: it is enabled only if
                // FilterType did not disable the form.
                groupBox3.Enabled = groupBox2.Enabled;
            }
            // Sampling can be answered only when interrupted is Yes. Otherwise it is reset to
            // Blank and disabled, for example after choosing No or Blank for interrupted.
            if (rdoIndFltIntY.Checked)
            {
                groupBox4.Enabled = groupBox2.Enabled;
            }
            else
            {
                groupBox4.Enabled = false;
                rdoIndFltGrabB.Checked = true;

            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each GroupBox contains its own radios, so every group is an independent exclusive
        /// choice. All twelve radios share rdo_CheckedChanged, and Load is wired to
        /// frmVerifyComments_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoIndFltExN = new System.Windows.Forms.RadioButton();
            this.rdoIndFltExY = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoIndFlt15N = new System.Windows.Forms.RadioButton();
            this.rdoIndFlt15Y = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoIndFltIntB = new System.Windows.Forms.RadioButton();
            this.rdoIndFltIntN = new System.Windows.Forms.RadioButton();
            this.rdoIndFltIntY = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdoIndFltGrabB = new System.Windows.Forms.RadioButton();
            this.rdoIndFltGrabN = new System.Windows.Forms.RadioButton();
            this.rdoIndFltGrabY = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdoIndTrgrExN = new System.Windows.Forms.RadioButton();
            this.rdoIndTrgrExY = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify options and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(331, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoIndFltExN);
            this.groupBox1.Controls.Add(this.rdoIndFltExY);
            this.groupBox1.Location = new System.Drawing.Point(12, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 48);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Any results exceed maximum turbidity level? (Y/N)";
            // 
            // rdoIndFltExN
            // 
            this.rdoIndFltExN.AutoSize = true;
            this.rdoIndFltExN.Location = new System.Drawing.Point(98, 19);
            this.rdoIndFltExN.Name = "rdoIndFltExN";
            this.rdoIndFltExN.Size = new System.Drawing.Size(39, 17);
            this.rdoIndFltExN.TabIndex = 1;
            this.rdoIndFltExN.TabStop = true;
            this.rdoIndFltExN.Text = "No";
            this.rdoIndFltExN.UseVisualStyleBackColor = true;
            this.rdoIndFltExN.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndFltExY
            // 
            this.rdoIndFltExY.AutoSize = true;
            this.rdoIndFltExY.Location = new System.Drawing.Point(32, 19);
            this.rdoIndFltExY.Name = "rdoIndFltExY";
            this.rdoIndFltExY.Size = new System.Drawing.Size(43, 17);
            this.rdoIndFltExY.TabIndex = 0;
            this.rdoIndFltExY.TabStop = true;
            this.rdoIndFltExY.Text = "Yes";
            this.rdoIndFltExY.UseVisualStyleBackColor = true;
            this.rdoIndFltExY.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoIndFlt15N);
            this.groupBox2.Controls.Add(this.rdoIndFlt15Y);
            this.groupBox2.Location = new System.Drawing.Point(12, 97);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 48);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Monitoring requirements met? (Y/N)";
            // 
            // rdoIndFlt15N
            // 
            this.rdoIndFlt15N.AutoSize = true;
            this.rdoIndFlt15N.Location = new System.Drawing.Point(98, 19);
            this.rdoIndFlt15N.Name = "rdoIndFlt15N";
            this.rdoIndFlt15N.Size = new System.Drawing.Size(39, 17);
            this.rdoIndFlt15N.TabIndex = 1;
            this.rdoIndFlt15N.TabStop = true;
            this.rdoIndFlt15N.Text = "No";
            this.rdoIndFlt15N.UseVisualStyleBackColor = true;
            this.rdoIndFlt15N.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndFlt15Y
            // 
            this.rdoIndFlt15Y.AutoSize = true;
            this.rdoIndFlt15Y.Location = new System.Drawing.Point(32, 19);
            this.rdoIndFlt15Y.Name = "rdoIndFlt15Y";
            this.rdoIndFlt15Y.Size = new System.Drawing.Size(43, 17);
            this.rdoIndFlt15Y.TabIndex = 0;
            this.rdoIndFlt15Y.TabStop = true;
            this.rdoIndFlt15Y.Text = "Yes";
            this.rdoIndFlt15Y.UseVisualStyleBackColor = true;
            this.rdoIndFlt15Y.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoIndFltIntB);
            this.groupBox3.Controls.Add(this.rdoIndFltIntN);
            this.groupBox3.Controls.Add(this.rdoIndFltIntY);
            this.groupBox3.Location = new System.Drawing.Point(12, 151);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 48);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Monitoring interrupted? (Y/N or blank)";
            // 
            // rdoIndFltIntB
            // 
            this.rdoIndFltIntB.AutoSize = true;
            this.rdoIndFltIntB.Location = new System.Drawing.Point(159, 19);
            this.rdoIndFltIntB.Name = "rdoIndFltIntB";
            this.rdoIndFltIntB.Size = new System.Drawing.Size(52, 17);
            this.rdoIndFltIntB.TabIndex = 2;
            this.rdoIndFltIntB.TabStop = true;
            this.rdoIndFltIntB.Text = "Blank";
            this.rdoIndFltIntB.UseVisualStyleBackColor = true;
            this.rdoIndFltIntB.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndFltIntN
            // 
            this.rdoIndFltIntN.AutoSize = true;
            this.rdoIndFltIntN.Location = new System.Drawing.Point(98, 19);
            this.rdoIndFltIntN.Name = "rdoIndFltIntN";
            this.rdoIndFltIntN.Size = new System.Drawing.Size(39, 17);
            this.rdoIndFltIntN.TabIndex = 1;
            this.rdoIndFltIntN.TabStop = true;
            this.rdoIndFltIntN.Text = "No";
            this.rdoIndFltIntN.UseVisualStyleBackColor = true;
            this.rdoIndFltIntN.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndFltIntY
            // 
            this.rdoIndFltIntY.AutoSize = true;
            this.rdoIndFltIntY.Location = new System.Drawing.Point(32, 19);
            this.rdoIndFltIntY.Name = "rdoIndFltIntY";
            this.rdoIndFltIntY.Size = new System.Drawing.Size(43, 17);
            this.rdoIndFltIntY.TabIndex = 0;
            this.rdoIndFltIntY.TabStop = true;
            this.rdoIndFltIntY.Text = "Yes";
            this.rdoIndFltIntY.UseVisualStyleBackColor = true;
            this.rdoIndFltIntY.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdoIndFltGrabB);
            this.groupBox4.Controls.Add(this.rdoIndFltGrabN);
            this.groupBox4.Controls.Add(this.rdoIndFltGrabY);
            this.groupBox4.Location = new System.Drawing.Point(12, 205);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(272, 48);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sampling conducted? (Y/N or blank)";
            // 
            // rdoIndFltGrabB
            // 
            this.rdoIndFltGrabB.AutoSize = true;
            this.rdoIndFltGrabB.Location = new System.Drawing.Point(159, 19);
            this.rdoIndFltGrabB.Name = "rdoIndFltGrabB";
            this.rdoIndFltGrabB.Size = new System.Drawing.Size(52, 17);
            this.rdoIndFltGrabB.TabIndex = 2;
            this.rdoIndFltGrabB.TabStop = true;
            this.rdoIndFltGrabB.Text = "Blank";
            this.rdoIndFltGrabB.UseVisualStyleBackColor = true;
            this.rdoIndFltGrabB.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndFltGrabN
            // 
            this.rdoIndFltGrabN.AutoSize = true;
            this.rdoIndFltGrabN.Location = new System.Drawing.Point(98, 19);
            this.rdoIndFltGrabN.Name = "rdoIndFltGrabN";
            this.rdoIndFltGrabN.Size = new System.Drawing.Size(39, 17);
            this.rdoIndFltGrabN.TabIndex = 1;
            this.rdoIndFltGrabN.TabStop = true;
            this.rdoIndFltGrabN.Text = "No";
            this.rdoIndFltGrabN.UseVisualStyleBackColor = true;
            this.rdoIndFltGrabN.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndFltGrabY
            // 
            this.rdoIndFltGrabY.AutoSize = true;
            this.rdoIndFltGrabY.Location = new System.Drawing.Point(32, 19);
            this.rdoIndFltGrabY.Name = "rdoIndFltGrabY";
            this.rdoIndFltGrabY.Size = new System.Drawing.Size(43, 17);
            this.rdoIndFltGrabY.TabIndex = 0;
            this.rdoIndFltGrabY.TabStop = true;
            this.rdoIndFltGrabY.Text = "Yes";
            this.rdoIndFltGrabY.UseVisualStyleBackColor = true;
            this.rdoIndFltGrabY.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdoIndTrgrExN);
            this.groupBox5.Controls.Add(this.rdoIndTrgrExY);
            this.groupBox5.Location = new System.Drawing.Point(12, 259);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(272, 48);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Exceed trigger level? (Y/N)";
            // 
            // rdoIndTrgrExN
            // 
            this.rdoIndTrgrExN.AutoSize = true;
            this.rdoIndTrgrExN.Location = new System.Drawing.Point(98, 19);
            this.rdoIndTrgrExN.Name = "rdoIndTrgrExN";
            this.rdoIndTrgrExN.Size = new System.Drawing.Size(39, 17);
            this.rdoIndTrgrExN.TabIndex = 1;
            this.rdoIndTrgrExN.TabStop = true;
            this.rdoIndTrgrExN.Text = "No";
            this.rdoIndTrgrExN.UseVisualStyleBackColor = true;
            this.rdoIndTrgrExN.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoIndTrgrExY
            // 
            this.rdoIndTrgrExY.AutoSize = true;
            this.rdoIndTrgrExY.Location = new System.Drawing.Point(32, 19);
            this.rdoIndTrgrExY.Name = "rdoIndTrgrExY";
            this.rdoIndTrgrExY.Size = new System.Drawing.Size(43, 17);
            this.rdoIndTrgrExY.TabIndex = 0;
            this.rdoIndTrgrExY.TabStop = true;
            this.rdoIndTrgrExY.Text = "Yes";
            this.rdoIndTrgrExY.UseVisualStyleBackColor = true;
            this.rdoIndTrgrExY.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // frmVerifySampling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 321);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusBar_Main);
            this.MinimumSize = new System.Drawing.Size(340, 295);
            this.Name = "frmVerifySampling";
            this.Text = "Verify Sampling";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
