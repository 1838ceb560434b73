/*
 * Holds the settings for report column 25, backed by the FacName, LocName, ParName and Decimal
 * children of CyvaRix/Data/Column25. LoadData reads those children into _flp and the spinner, and
 * UpdateData writes the current values back. Clear and Reset empty them. The read-only box takes a
 * new selection only through its button and GetFLP. OnUpdate sets IsDirty on each change except
 * during LoadData, which sets IsLoadingData around its updates.
 */
namespace CyvaRix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZendeLia;
    using System.Xml;

    /// <summary>
    /// Settings panel for report column 25. It reads and writes the FacName, LocName, ParName and
    /// Decimal children of CyvaRix/Data/Column25.
    /// </summary>
    public class frmCol25 : baseReportDialog
    {
        /// <summary>
        /// The events are hooked only after InitializeComponent has created the controls.
        /// </summary>
        public frmCol25()
        {
            InitializeComponent();
            
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        #region Base Method
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Read the Xml into the dialog
            if (ReportSource != null)
            {
                // While this is true, OnUpdate ignores the change events caused by filling the
                // controls.
                this.IsLoadingData = true;

                lblColumn.Text = "Distribution - ClO2 Type";
                lblColumn2.Text = "\"Follow-Up\"";

                XmlNode xmlColumn = null;

                xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column25");
                // With no such node, the previous _flp and control values stay in place.
                if (xmlColumn != null)
                {
                    _flp = new FLP(
                        xmlColumn.SelectNodeTextOrReportError("FacName"),
                        xmlColumn.SelectNodeTextOrReportError("LocName"),
                        xmlColumn.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int d;
                    // TryParse accepts only integers: "5" gives 5, while "0.5" or an empty node
                    // gives 0.
                    if (int.TryParse(xmlColumn.SelectNodeTextOrReportError("Decimal"), out d))
                    {
                        nupdnDecimal.Value = d;
                    }
                    else
                    {
                        nupdnDecimal.Value = Decimal.Zero;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only children already present are updated; a missing node is not created, and its value
        /// is lost on save.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Update the Xml from the dialog
            if (ReportSource != null)
            {
                XmlNode xmlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column25");
                if (xmlColumn != null)
                {
                    XmlNode xmlFacility = xmlColumn.SelectSingleNode("FacName");
                    if (xmlFacility != null)
                    {
                        xmlFacility.InnerText = _flp.FacName;
                    }

                    XmlNode xmlLocation = xmlColumn.SelectSingleNode("LocName");
                    if (xmlLocation != null)
                    {
                        xmlLocation.InnerText = _flp.LocName;
                    }

                    XmlNode xmlParameter = xmlColumn.SelectSingleNode("ParName");
                    if (xmlParameter != null)
                    {
                        xmlParameter.InnerText = _flp.ParName;
                    }

                    XmlNode xmlDecimal = xmlColumn.SelectSingleNode("Decimal");
                    if (xmlDecimal != null)
                    {
                        // A value of 5 is stored as "5", matching what LoadData expects.
                        xmlDecimal.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// The text and spinner changes raise the events wired in the constructor, so Reset marks
        /// the panel dirty outside a load.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = Decimal.Zero;
        }
        #endregion

        #region Handler Methods
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // When GetFLP returns null the panel is left as it was. Otherwise the selection, text
            // and decimal count all change, which sets IsDirty.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// LoadData overwrites the label texts set here. The spinner allows 0 to 10.
        /// </summary>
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
            // frmCol25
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
            this.Name = "frmCol25";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        /// <summary>
        /// The selection that UpdateData writes back; the box shows only its ToString form.
        /// </summary>
        private FLP _flp;
        private Label lblDecimal;
        private Label lblColumn2;
        private NumericUpDown nupdnDecimal;
    }
}
