/*
 * Edits the Col09 settings under CyvaRix/Data/Columns/Col09 of a report document: a facility,
 * location and parameter shown as one read-only text, and a decimal count in a spinner. LoadData
 * moves the XML values into the controls, UpdateData moves the controls' values back into the same
 * child nodes, and the text box's button takes a new selection from GetFLP. Changes to either
 * control mark the dialog dirty, except while LoadData holds IsLoadingData true around its own
 * assignments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmCol09 : baseReportDialog
    {
        #region Variables    //---Variable declarations

        private System.ComponentModel.IContainer components;

        private Label lblTitle;
        private Label lblLocationParameter;
        private Label lblDecimal;
        /// <summary>
        /// Read-only; its text is set by LoadData, Clear or the button handler, and UpdateData
        /// splits it on ':' into the three node values.
        /// </summary>
        private ZendeLiaTextBox atbLocationParameter;

        /// <summary>
        /// A Value outside Minimum to Maximum throws on assignment, so LoadData clamps the stored
        /// number first.
        /// </summary>
        private NumericUpDown nupdnDecimal;
        private Button btnReset;

        #endregion

        #region Properties  //---Class Properties

        #endregion

        #region Methods     //---Form methods

        public frmCol09()
        {
            InitializeComponent();

            // Attached after InitializeComponent so the designer's setup never triggers OnUpdate.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }


        public override void LoadData (XmlDocument ReportSource, int ItemID)
        {
            // A null document loads nothing and leaves IsLoadingData unchanged.
            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode FLPNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col09");
                // Without a Col09 node, the controls keep their previous values.
                if (FLPNode != null)
                {
                    string sFacility = XmlNodeEx.SelectNodeTextOrReportError(FLPNode, "FacName");
                    string sLocation = XmlNodeEx.SelectNodeTextOrReportError(FLPNode, "LocName");
                    string sParameter = XmlNodeEx.SelectNodeTextOrReportError(FLPNode, "ParName");
                    int iDecimal = 0;
                    // Decimals that are missing or not a number give 0. The control's maximum is
                    // 10, so a stored value outside the control's range is shown at its nearest limit.
                    Int32.TryParse(XmlNodeEx.SelectNodeTextOrReportError(FLPNode, "Decimals"), out iDecimal);

                    FLP flp = new FLP(sFacility, sLocation, sParameter);

                    this.atbLocationParameter.Text = flp.ToString();
                    // Example: a stored 20 appears as 10, a stored -3 as 0, a stored 5 as 5.
                    this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, iDecimal));
                }

                // Lowered so later user changes mark the dialog dirty.
                IsLoadingData = false;
            }
        }


        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode FLPNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col09");
                if (FLPNode != null)
                {
                    // Example: "X:Y:Z" gives FacName "X", LocName "Y", ParName "Z"; "X" alone
                    // gives empty LocName and ParName.
                    string[] flpParts = this.atbLocationParameter.Text.Split(':');

                    XmlNode node = FLPNode.SelectSingleNode("FacName");
                    // A child node that is missing is not created; that value goes unsaved.
                    if (node != null)
                    {
                        node.InnerText = flpParts[0];
                    }
                    node = FLPNode.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = flpParts.Length > 1 ? flpParts[1] : "";
                    }
                    node = FLPNode.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = flpParts.Length > 2 ? flpParts[2] : "";
                    }
                    node = FLPNode.SelectSingleNode("Decimals");
                    if (node != null)
                    {
                        // Stored as the decimal's text, for example "0".
                        node.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }

            // The document passed in is returned, changed in place.
            return ReportSource;
        }


        /// <summary>
        /// These setters raise the change events, so a reset outside loading marks the dialog
        /// dirty.
        /// </summary>
        public override void Clear()
        {
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = decimal.Zero;
        }
        #endregion

        #region Events       //---Event handlers

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current text wrapped in a FLP; when it returns null both
            // controls stay as they are.
            FLP selectedFLP = GetFLP(new FLP (this.atbLocationParameter.Text));

            if (selectedFLP != null)
            {
                this.atbLocationParameter.Text = selectedFLP.ToString();
                // The selection's decimal count overwrites the spinner as well.
                this.nupdnDecimal.Value = selectedFLP.Decimal;
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // One handler for both controls; edits made while LoadData runs are not counted.
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #endregion

        #region Designer Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer Created Functions     //---Designer Created Functions

        /// <summary>
        /// Initializes the user interface for the current form
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();

            this.nupdnDecimal = new NumericUpDown();
            this.btnReset = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(156, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Inact Ratio (Calc CT/Req'd CT)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);


            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(310, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(50, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(btnReset_Click);
            // 
            // frmCol09
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol09";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
    }
}
