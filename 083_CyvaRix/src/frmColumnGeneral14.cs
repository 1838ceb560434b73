/*
 * Edits the settings of one report column stored under CyvaRix/Data/Column14, as the FacName,
 * LocName, ParName and Decimal child elements. LoadData copies them into the picker text box and
 * the decimal spinner with IsLoadingData raised, so loading does not count as an edit. Picker
 * choices, spinner changes and Reset then set IsDirty through OnUpdate. UpdateData writes back
 * what the text box shows, split at each colon, plus the spinner value.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmColumnGeneral14 : baseReportDialog
    {
        #region Instance variables

        /// <summary>
        /// Holds the last chosen selection; it seeds GetFLP and is swapped out only when the picker
        /// returns a value.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        #endregion Instance variables

        public frmColumnGeneral14()
        {
            InitializeComponent();

            ((Control)atbLocationParameter).TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        #region Overrides
        /// <summary>
        /// A null document or a missing Column14 node leaves the controls untouched.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                XmlNode node = null;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");

                if (node != null)
                {
                    _flp = new ZendeLia.FLP(
                                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "FacName"),
                                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "LocName"),
                                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "ParName"));

                    ((Control)atbLocationParameter).Text = _flp.ToString();


                    int dp;
                    // Unparsable Decimal text, for example "" or "x", gives 0. The spinner range
                    // is 0 to 10, with the Maximum from InitializeComponent and the default
                    // Minimum.
                    if (Int32.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Decimal"), out dp))
                    {
                        nupdnDecimal.Value = (decimal)dp;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                // The flag is lowered after both controls are assigned, so their change events do
                // not set IsDirty.
                this.IsLoadingData = false;
            }
        }



        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");

                if (node != null)
                {
                    XmlNode newNode;

                    // Example: "A:B:C" writes A, B and C to the three name nodes. "A:B" leaves
                    // ParName empty, and parts after a third colon are ignored.
                    string[] strarr = ((Control)this.atbLocationParameter).Text.Split(new char[] { ':' });

                    newNode = node.SelectSingleNode("FacName");
                    // Only children that already exist are overwritten; none are added.
                    if (newNode != null) { newNode.InnerText = strarr[0]; };
                    newNode = node.SelectSingleNode("LocName");
                    if (newNode != null) { newNode.InnerText = strarr.Length > 1 ? strarr[1] : ""; };
                    newNode = node.SelectSingleNode("ParName");
                    if (newNode != null) { newNode.InnerText = strarr.Length > 2 ? strarr[2] : ""; };

                    newNode = node.SelectSingleNode("Decimal");
                    // LoadData parses this text back with Int32.TryParse.
                    if (newNode != null) { newNode.InnerText = nupdnDecimal.Value.ToString(); };
                }
            }

            // Returns the document it was given, modified in place.
            return ReportSource;
        }

        /// <summary>
        /// This runs without IsLoadingData, so any control whose value really changes sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            ((Control)atbLocationParameter).Text = null;
            nupdnDecimal.Value = 0;
        }


        #endregion Overrides

        #region Method Event Handlers

        /// <summary>
        /// When GetFLP returns null, the old selection and text stay as they were.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = base.GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                ((Control)atbLocationParameter).Text = _flp.ToString();
            }
        }

        /// <summary>
        /// Resolves to the Clear override in this class.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();  // NOTE. basereportdialog.clear() is virtual.
        }

        #endregion Event Handler Methods

        /// <summary>
        /// Handles both the text box and spinner change events, subscribed in the constructor.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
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

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        #region dialog ctrls
        private System.Windows.Forms.Label lblColumn1;
        /// <summary>
        /// Read-only, so only LoadData, the picker button and Clear change its text.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblColumn1Desc;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        #endregion dialog ctrls


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumn1Desc = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(97, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Parameter. Effluent";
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
            // lblColumn1Desc
            // 
            this.lblColumn1Desc.AutoSize = true;
            this.lblColumn1Desc.Location = new System.Drawing.Point(47, 22);
            this.lblColumn1Desc.Name = "lblColumn1Desc";
            this.lblColumn1Desc.Size = new System.Drawing.Size(72, 13);
            this.lblColumn1Desc.TabIndex = 0;
            this.lblColumn1Desc.Text = "\"WEATHER\"";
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
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral14
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumn1Desc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral14";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

    }
}
