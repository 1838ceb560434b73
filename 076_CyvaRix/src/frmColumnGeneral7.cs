/*
 * Edits the C7 report column. FacName, LocName, ParName and Decimal are loaded from
 * CyvaRix/Data/C7 into _flp and the controls, changed by the picker or Reset, and saved back to
 * those nodes by UpdateData. IsLoadingData suppresses the dirty flag while values are set
 * programmatically during a load. _flp is the value saved; the text box only shows its string
 * form.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for report column C7. It edits the FacName, LocName, ParName and Decimal
    /// children of CyvaRix/Data/C7.
    /// </summary>
    public class frmColumnGeneral7 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        /// <summary>
        /// The facility, location and parameter to be saved. Each of LoadData, the picker and Clear
        /// replaces it with a new FLP.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();
        private Button btnReset;
        private Label lblDecimal;
        private NumericUpDown nupdnDecimal;

        public frmColumnGeneral7()
        {
            InitializeComponent();

            // Hooked after InitializeComponent; any later text or number change passes through
            // OnUpdate.
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Raised first so the control assignments that follow do not trip OnUpdate into
                // setting IsDirty.
                IsLoadingData = true;
                // Overrides the designer caption for this column whether or not C7 exists.
                lblColumn.Text = "Hardness, Raw";
                {
                    XmlNode oItemNode = null;
                    oItemNode = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
                    // No C7 node means nothing below runs, and earlier values remain.
                    if (oItemNode != null)
                    {
                        _flp = new ZendeLia.FLP(oItemNode.SelectNodeTextOrReportError("FacName"),
                                              oItemNode.SelectNodeTextOrReportError("LocName"),
                                              oItemNode.SelectNodeTextOrReportError("ParName"));
                        atbLocationParameter.Text = _flp.ToString();

                        Int32 iTmp;
                        // Only integer text is accepted: "2" gives 2, and anything else gives 0. A
                        // parsed 11 or -1 falls outside the 0 to 10 range, and the assignment
                        // throws.
                        if (Int32.TryParse(oItemNode.SelectNodeTextOrReportError("Decimal"), out iTmp))
                        {
                            nupdnDecimal.Value = (decimal)iTmp;
                        }
                        else
                        {
                            nupdnDecimal.Value = 0M;
                        }
                    }
                    // Reached only when ReportSource is not null.
                    IsLoadingData = false;
                }
            }
        }

        /// <summary>
        /// Updates only the existing C7 children without adding any, then returns the document it
        /// received.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode oItemNode = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
                if (oItemNode != null)
                {
                    XmlNode outerNode;

                    outerNode = oItemNode.SelectSingleNode("FacName");
                    if (outerNode != null)
                    {
                        outerNode.InnerText = _flp.FacName;
                    }

                    outerNode = oItemNode.SelectSingleNode("LocName");
                    if (outerNode != null)
                    {
                        outerNode.InnerText = _flp.LocName;
                    }

                    outerNode = oItemNode.SelectSingleNode("ParName");
                    if (outerNode != null)
                    {
                        outerNode.InnerText = _flp.ParName;
                    }

                    outerNode = oItemNode.SelectSingleNode("Decimal");
                    if (outerNode != null)
                    {
                        // A scale-0 decimal such as 2 is stored as "2", which round-trips through
                        // LoadData.
                        outerNode.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Each reset assignment raises a change event, so clicking Reset flags the panel dirty;
        /// saving still requires UpdateData.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0M;
        }



        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Hands the current selection to GetFLP. A null result leaves _flp, the text and the
            // number as they were.
            ZendeLia.FLP localFLP = GetFLP(_flp);
            if (localFLP != null)
            {
                _flp = localFLP;
                atbLocationParameter.Text = _flp.ToString();
                // The Decimal carried by the chosen FLP replaces the current one and has to fit 0
                // to 10.
                nupdnDecimal.Value = _flp.Decimal;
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The default Minimum of 0 and the Maximum of 10 set here limit every value put into
        /// nupdnDecimal.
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
            this.lblDecimal.Location = new System.Drawing.Point(12, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 150);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral7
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
            this.Name = "frmColumnGeneral7";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral7";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
