/*
 * Edits the settings of the C2 report column: a facility, location and parameter choice, a
 * decimal-place count and a Metered or Estimated reading type. LoadData copies the CyvaRix/Data/C2
 * node into the controls and the _flp field, and UpdateData writes _flp and the controls back into
 * that node. While LoadData runs, IsLoadingData stays set, so the change events wired to OnUpdate
 * do not mark the panel dirty. Later changes made by the user, the picker or Reset do mark it
 * dirty.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;
namespace CyvaRix
{
    public class frmColumnGeneral2 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoEstimated;
        private System.Windows.Forms.RadioButton rdoMetered;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        /// <summary>
        /// Holds the chosen facility, location and parameter names. UpdateData writes from this
        /// field, not from the text box, which only shows its ToString() form.
        /// </summary>
        private FLP _flp = new FLP();
        public frmColumnGeneral2()
        {
            InitializeComponent();
            // All four change events go to OnUpdate. Flipping the reading type raises
            // CheckedChanged on both radio buttons, so IsDirty is simply set twice.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
            rdoMetered.CheckedChanged += new System.EventHandler(OnUpdate);
            rdoEstimated.CheckedChanged += new System.EventHandler(OnUpdate);
        }
        /// <summary>
        /// Does nothing when ReportSource is null. When the C2 node is missing, only the caption
        /// changes and the controls keep their current values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any control is touched, so the change events raised by the
                // assignments below reach OnUpdate while loading and are ignored.
                this.IsLoadingData = true;
                lblColumn.Text = "Gallons Pumped";
                XmlNode n = null;
                n = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
                if (n != null)
                {
                    this._flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    int iDecimal;
                    // Decimal text that does not parse as an integer falls back to 0. A parsed
                    // value goes to the spinner, whose range is 0 to 10.
                    if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                    {
                        nupdnDecimal.Value = iDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                    int iType;
                    // ColType 0 selects Metered and 1 selects Estimated. Any other integer, for
                    // example 2, leaves both unchecked, and unparseable text selects Metered.
                    if (int.TryParse(n.SelectNodeTextOrReportError("ColType"), out iType))
                    {
                        rdoMetered.Checked = (iType == 0);
                        rdoEstimated.Checked = (iType == 1);
                    }
                    else
                    {
                        rdoMetered.Checked = true;
                        rdoEstimated.Checked = false;
                    }
                }
                this.IsLoadingData = false;
            }
        }
        /// <summary>
        /// Changes the C2 node of the passed document in place and returns that same instance. A
        /// null document is returned as is.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
                if (n != null)
                {
                    // Each element is overwritten only if it already exists under C2. Missing
                    // elements are skipped, not created.
                    XmlNode nmFacName = n.SelectSingleNode("FacName");
                    if (nmFacName != null)
                    {
                        nmFacName.InnerText = this._flp.FacName;
                    }
                    nmFacName = n.SelectSingleNode("LocName");
                    if (nmFacName != null)
                    {
                        nmFacName.InnerText = this._flp.LocName;
                    }
                    nmFacName = n.SelectSingleNode("ParName");
                    if (nmFacName != null)
                    {
                        nmFacName.InnerText = this._flp.ParName;
                    }
                    nmFacName = n.SelectSingleNode("Decimal");
                    if (nmFacName != null)
                    {
                        // For a spinner value of 3 this writes "3", which int.TryParse in LoadData
                        // reads back.
                        nmFacName.InnerText = nupdnDecimal.Value.ToString();
                    }
                    nmFacName = n.SelectSingleNode("ColType");
                    if (nmFacName != null)
                    {
                        // When neither radio button is checked, as after loading ColType 2, this
                        // writes "0", so the next load shows Metered.
                        if (rdoMetered.Checked)
                        {
                            nmFacName.InnerText = "0";
                        }
                        else if (rdoEstimated.Checked)
                        {
                            nmFacName.InnerText = "1";
                        }
                        else
                        {
                            nmFacName.InnerText = "0";
                        }
                    }
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// IsLoadingData is not set here, so each value that actually changes raises its event and
        /// OnUpdate marks the panel dirty.
        /// </summary>
        public override void Clear()
        {
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
            rdoMetered.Checked = true;
            rdoEstimated.Checked = false;
        }
        /// <summary>
        /// Opens the base class picker seeded with the current _flp. A null result leaves _flp and
        /// the controls unchanged.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flpNew = base.GetFLP(this._flp);
            if (flpNew != null)
            {
                this._flp = flpNew;
                this.atbLocationParameter.Text = flpNew.ToString();
                // A pick also replaces the decimal count with the picked FLP's Decimal, overriding
                // any earlier manual choice.
                nupdnDecimal.Value = flpNew.Decimal;
            }
        }
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }
        /// <summary>
        /// IsDirty is set only here, and this class never clears it.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The spinner's Maximum is 10 and its Minimum stays at the default 0. Both radio buttons
        /// share groupBox1, so checking one unchecks the other.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoEstimated = new System.Windows.Forms.RadioButton();
            this.rdoMetered = new System.Windows.Forms.RadioButton();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // lblColumn
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // atbLocationParameter
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // lblLocationParameter
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // btnReset
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // lblDecimal
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // groupBox1
            this.groupBox1.Controls.Add(this.rdoEstimated);
            this.groupBox1.Controls.Add(this.rdoMetered);
            this.groupBox1.Location = new System.Drawing.Point(15, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(122, 74);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reading Type";
            // rdoEstimated
            this.rdoEstimated.AutoSize = true;
            this.rdoEstimated.Location = new System.Drawing.Point(6, 42);
            this.rdoEstimated.Name = "rdoEstimated";
            this.rdoEstimated.Size = new System.Drawing.Size(71, 17);
            this.rdoEstimated.TabIndex = 4;
            this.rdoEstimated.TabStop = true;
            this.rdoEstimated.Text = "Estimated";
            this.rdoEstimated.UseVisualStyleBackColor = true;
            // rdoMetered
            this.rdoMetered.AutoSize = true;
            this.rdoMetered.Location = new System.Drawing.Point(6, 19);
            this.rdoMetered.Name = "rdoMetered";
            this.rdoMetered.Size = new System.Drawing.Size(64, 17);
            this.rdoMetered.TabIndex = 3;
            this.rdoMetered.TabStop = true;
            this.rdoMetered.Text = "Metered";
            this.rdoMetered.UseVisualStyleBackColor = true;
            // nupdnDecimal
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 150);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // frmColumnGeneral2
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral2";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
