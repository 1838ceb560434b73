/*
 * Holds the column 5 settings of an XML report document in a borderless dialog. LoadData labels
 * the column, reads CyvaRix/Data/Column5 into the _flp selection and the decimal spinner, and
 * clamps the decimal value to the spinner's range. UpdateData later puts _flp's names and the
 * spinner value back into that node's existing children. GetFLP, reached through the text box
 * button, replaces the selection, Reset clears it, and OnUpdate sets IsDirty for every control
 * change made while IsLoadingData is false.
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
    /// Settings dialog for report column 5: picks the facility, location and parameter and the
    /// decimal places, kept under CyvaRix/Data/Column5.
    /// </summary>
    public class frmCol5 : baseReportDialog
    {
        #region Private Member Variables
        /// <summary>
        /// Stays null until LoadData finds Column5, Clear runs or a choice comes back from GetFLP.
        /// </summary>
        private FLP _flp = null;

        #endregion

        private IContainer components;
        public frmCol5()
        {
            InitializeComponent();

            // Both change events share one handler, which stays quiet because of IsLoadingData
            // while LoadData fills the controls.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        #region Report Source
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                lblColumn.Text = "Fluoride Reporting - Plant Lab Analysis";

                // Set before the Column5 lookup, so it shows even when that node is absent.
                lblColumn2.Text = "\"Distribution\"";

                XmlNode columnNode = null;
                columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
                if (columnNode != null)
                {
                    // The FLP is built from the three child texts, and the text box shows its
                    // ToString form.
                    _flp = new FLP(columnNode.SelectNodeTextOrReportError("FacName"), columnNode.SelectNodeTextOrReportError("LocName"), columnNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();

                    int temp;
                    // Traced through the clamp: "7" stays 7, "15" becomes 10 and "-1" becomes 0.
                    // Non-numeric or empty text drops to the else branch and gives 0.
                    if (Int32.TryParse(columnNode.SelectNodeTextOrReportError("Decimal"), out temp))
                    {
                        // A value outside 0 to 10 is held to that range, since the control's
                        // Maximum is 10 and its Minimum stays at the default 0.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, temp));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                }
                // Cleared after the controls are filled, so only later edits reach IsDirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// The given document is changed in place and returned. Missing children under Column5 are
        /// left missing, and a null document or an absent Column5 comes back unchanged.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
                if (columnNode != null)
                {
                    XmlNode node = columnNode.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = _flp.FacName;
                    }

                    node = columnNode.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = _flp.LocName;
                    }

                    node = columnNode.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = _flp.ParName;
                    }

                    node = columnNode.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }

                }
            }

            return ReportSource;
        }

        /// <summary>
        /// There is no IsLoadingData guard here, so emptying the text box or zeroing the spinner
        /// raises OnUpdate and sets IsDirty when a value actually changes.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }
        #endregion

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // When GetFLP returns null, the selection and text box keep their values. A choice
            // never alters the decimal spinner.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #region Update stuff
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }
        #endregion

        #region Designer Generated Code
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>

        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblDecimal;
        private Label lblColumn2;
        /// <summary>
        /// Holds whole numbers from 0 to 10: Maximum is 10 and Minimum keeps its default of 0,
        /// which the clamp in LoadData relies on.
        /// </summary>
        private NumericUpDown nupdnDecimal;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // frmCol5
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
            this.Name = "frmCol5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
