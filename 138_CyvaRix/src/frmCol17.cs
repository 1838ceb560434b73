/*
 * Edits the settings of the report column under CyvaRix/Data/Column17, labelled "Chlorite": a
 * facility/location/parameter choice kept in _flp and a decimal count kept in a spinner. LoadData
 * fills _flp and the controls from the XML. The picker button and spinner let the user change
 * them, and UpdateData copies them back into the given document. IsLoadingData from the base class
 * is raised during loading so that only later edits set IsDirty.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmCol17 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Written by LoadData, the picker and Clear, and read by UpdateData. The saved names come
        /// from this object, not from the displayed text.
        /// </summary>
        ZendeLia.FLP _flp;

        public frmCol17()
        {
            InitializeComponent();
            // One handler covers both controls; a change from Clear also counts, since it runs
            // outside loading.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID) //must be overriden
        {
            if (ReportSource != null)
            {
                // Must come before the control writes below, whose change events would otherwise
                // flag the dialog as dirty during a plain load.
                IsLoadingData = true;

                lblColumn.Text = "Plant Tap/Entry Point";
                lblColumn2.Text = "\"Chlorite\"";

                XmlNode ndData = null;
                ndData = ReportSource.SelectSingleNode("CyvaRix/Data/Column17");
                if (ndData != null)
                {
                    _flp = new ZendeLia.FLP(ndData.SelectNodeTextOrReportError("FacName"), ndData.SelectNodeTextOrReportError("LocName"), ndData.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int iDecimal;
                    // If parsing fails, the spinner goes to 0; "7" gives 7, while "" gives 0. The
                    // spinner allows 0 through 10.
                    if (int.TryParse(ndData.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                    {
                        nupdnDecimal.Value = iDecimal;
                    }
                    else
                        nupdnDecimal.Value = 0;                        
                }
                IsLoadingData = false;
            }
        }
   
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) //must be overriden
        {
            if (ReportSource != null)
            {
                XmlNode ndData = ReportSource.SelectSingleNode("CyvaRix/Data/Column17");
                if (ndData != null)
                {
                    // Each value is written only if its node exists; absent nodes are not added,
                    // so that setting is silently not stored.
                    XmlNode ndTemp = ndData.SelectSingleNode("FacName");
                    if (ndTemp != null)
                    {
                        ndTemp.InnerText = _flp.FacName;
                    }

                    ndTemp = ndData.SelectSingleNode("LocName");
                    if (ndTemp != null)
                    {
                        ndTemp.InnerText = _flp.LocName;
                    }

                    ndTemp = ndData.SelectSingleNode("ParName");
                    if (ndTemp != null)
                    {
                        ndTemp.InnerText = _flp.ParName;
                    }

                    ndTemp = ndData.SelectSingleNode("Decimal");
                    if (ndTemp != null)
                    {
                        ndTemp.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            // Returns the caller's document, modified in place.
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            // This text change raises TextChanged, which sets IsDirty when not loading.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        #region events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP temp = GetFLP(_flp);
            // On a null result, the earlier selection and text stay as they were.
            if (temp != null)
            {
                _flp = temp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }
     
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion

        #region auto-generated

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumn2 = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 123);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblColumn2
            // 
            this.lblColumn2.AutoSize = true;
            this.lblColumn2.Location = new System.Drawing.Point(22, 24);
            this.lblColumn2.Name = "lblColumn2";
            this.lblColumn2.Size = new System.Drawing.Size(55, 13);
            this.lblColumn2.TabIndex = 7;
            this.lblColumn2.Text = "Parameter";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // frmCol17
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumn2);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol17";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblColumn2;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
#endregion
    }
}
