/*
 * Binds the CyvaRix/Data/Columns/Col25 node to a read-only facility:location:parameter box and a
 * decimal-places spinner. LoadData builds a ZendeLia.FLP from FacName, LocName and ParName for the
 * box and reads Decimals into the spinner, with IsLoadingData set so OnUpdate does not mark the
 * page dirty. UpdateData splits the box text on colons and writes the parts and the spinner value
 * back, returning the document it was passed.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace CyvaRix
{
    /// <summary>
    /// Setup page for one report column. It reads and writes the FacName, LocName, ParName and
    /// Decimals children of CyvaRix/Data/Columns/Col25.
    /// </summary>
    public class frmCol25 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        /// <summary>
        /// Allows 0 through 10; setting Value outside that range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        public frmCol25()
        {
            InitializeComponent();
            // Attached after InitializeComponent, so control construction raises no OnUpdate.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Without this flag, filling the box and spinner below would raise OnUpdate and
                // mark freshly loaded data as changed.
                IsLoadingData = true;

                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col25");
                if (column != null)
                {
                    string FacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "FacName");
                    string LocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "LocName");
                    string ParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "ParName");
                    ZendeLia.FLP value = new ZendeLia.FLP(FacName, LocName, ParName);
                    atbLocationParameter.Text = value.ToString();

                    // int.TryParse leaves 0 when Decimals is absent or non-numeric; "1" yields 1.
                    int ndec = 0;
                    int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "Decimals"), out ndec);
                    nupdnDecimal.Value = ndec;
                }

                IsLoadingData = false;
            }

            return;
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col25");
                if (column != null)
                {
                    // At least one element always results, so flp[0] exists. "P:Q" writes P and Q
                    // and blanks ParName; parts after the third are ignored.
                    string[] flp = atbLocationParameter.Text.Split(':');

                    XmlNode node = column.SelectSingleNode("FacName");
                    if (node != null)
                        node.InnerText = flp[0];

                    node = column.SelectSingleNode("LocName");
                    if (node != null)
                        node.InnerText = flp.Length > 1 ? flp[1] : "";

                    node = column.SelectSingleNode("ParName");
                    if (node != null)
                        node.InnerText = flp.Length > 2 ? flp[2] : "";

                    node = column.SelectSingleNode("Decimals");
                    if (node != null)
                        node.InnerText = nupdnDecimal.Value.ToString();
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Runs outside IsLoadingData, so a Reset that alters either control flags the page
            // dirty.
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }

        #region Private Function Area...
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // Nothing changes when GetFLP returns null; a returned Decimal must fit the spinner's
            // 0 to 10 range.
            ZendeLia.FLP value = GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
            if (value != null)
            {
                atbLocationParameter.Text = value.ToString();
                nupdnDecimal.Value = value.Decimal;
            }
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            lblLocationParameter = new System.Windows.Forms.Label();
            lblDecimal = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(12, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(46, 13);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "Raw pH";
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 0;
            lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 84);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 3;
            lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            atbLocationParameter.TabIndex = 0;
            atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(300, 9);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(60, 22);
            btnReset.TabIndex = 7;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // frmCol25
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(btnReset);
            Controls.Add(nupdnDecimal);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblDecimal);
            Controls.Add(lblLocationParameter);
            Controls.Add(lblTitle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol25";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
