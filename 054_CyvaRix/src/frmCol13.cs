/*
 * Edits the Column13 element under CyvaRix/Data in a report's XML, which holds a facility,
 * location and parameter choice and a Decimal count from 0 to 10. LoadData fills _flp and the two
 * controls from that element. The text box button replaces _flp through GetFLP, and UpdateData
 * writes _flp and the spinner value back into the same child elements. IsLoadingData is raised
 * during loading, so OnUpdate marks the dialog dirty for later edits but not for the loaded
 * values.
 */
using ZendeLia;
using System;
using System.Xml;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmCol13 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        /// <summary>
        /// Current selection. UpdateData saves this field, not the read-only text box, which only
        /// shows its ToString().
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol13()
        {
            InitializeComponent(); // Required to initialize.
            // Both controls exist only after InitializeComponent, so their events are hooked here.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps OnUpdate from setting IsDirty while loading. It must be cleared at the
                // end, or no later edit would mark the dialog dirty.
                IsLoadingData = true;

                lblColumn.Text = $@"{"(LSI), Langelier Saturation Index, (Finished)"}";

                XmlNode node = null;
                
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column13");
                
                // With no Column13 element, the controls keep what they held before.
                if (node != null)
                {
                    _flp = new FLP(node.SelectNodeTextOrReportError(nameof(_flp.FacName)),
                        node.SelectNodeTextOrReportError(nameof(_flp.LocName)),
                        node.SelectNodeTextOrReportError(nameof(_flp.ParName)));

                    atbLocationParameter.Text = _flp.ToString();
                    
                    if (Int32.TryParse(node.SelectNodeTextOrReportError(nameof(_flp.Decimal)), out var valueInt32))
                    {
                        // Clamps into the spinner's 0 to 10 range: a stored 15 becomes 10, -3
                        // becomes 0, and 4 stays 4.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, valueInt32));
                    }
                    else
                    {
                        // Text that is not a whole number, such as "2.5", falls back to 0.
                        nupdnDecimal.Value = 0m;
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                var node = ReportSource.SelectSingleNode("CyvaRix/Data/Column13");
                
                if (node != null)
                {
                    var facNameNode = node.SelectSingleNode(nameof(_flp.FacName));
                    var locNameNode = node.SelectSingleNode(nameof(_flp.LocName));
                    var parNameNode = node.SelectSingleNode(nameof(_flp.ParName));
                    
                    // Names are written only when all three elements exist. Missing elements are
                    // not created, so a partial Column13 keeps its old names.
                    if (facNameNode != null && locNameNode != null && parNameNode != null)
                    {
                        facNameNode.InnerText = _flp.FacName;
                        locNameNode.InnerText = _flp.LocName;
                        parNameNode.InnerText = _flp.ParName;
                    }
                    
                    var decimalNode = node.SelectSingleNode(nameof(_flp.Decimal));

                    // Decimal is saved even when a name element is missing.
                    if (decimalNode != null)
                    {
                        decimalNode.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            // The same document comes back with its nodes edited in place. A null input returns
            // null.
            return ReportSource;
        }

        /// Clear the dialog values to default.
        public override void Clear()
        {
            // IsLoadingData is not raised here, so clearing a non-empty selection or a nonzero
            // count marks the dialog dirty.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0m;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP FLPDlg = GetFLP( _flp );

            // A null pick leaves everything as it was. Otherwise the new text and count reach
            // OnUpdate.
            if( FLPDlg != null )
            {
                _flp = FLPDlg;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = FLPDlg.Decimal;
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets the spinner's Maximum to 10. With the default Minimum of 0, this is the range
        /// LoadData clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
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
            // frmCol13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol13";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
