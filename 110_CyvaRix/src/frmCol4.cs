/*
 * Moves one report column's settings between the report XML and a borderless child form. LoadData
 * reads Column4's FacName, LocName, ParName, Decimal, SourceID and Name children into the controls
 * and the _flp field. The user edits the text boxes or chooses an FLP in the modal location box,
 * and UpdateData writes everything back to the same elements. Filling the controls from code
 * requires IsLoadingData, because each input control is wired to OnUpdate.
 */
using ZendeLia;
using System.Xml;
namespace CyvaRix
{
    /// <summary>
    /// Settings panel for Column4 of the report; it reads and writes only the CyvaRix/Data/Column4
    /// node of the report XML and raises IsDirty when the user edits a field.
    /// </summary>
    public class frmCol4 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.TextBox txtSourceID;
        private System.Windows.Forms.Label lblSourceID;
        private ZendeLiaTextBoxMultiLineLimit txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// Holds the facility, location and parameter names that UpdateData writes back. The
        /// read-only box shows only its ToString text and is never read back.
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol4()
        {
            // The control fields are null until InitializeComponent creates them, so the handlers
            // are wired afterwards.
            InitializeComponent();

            txtSourceID.TextChanged += new System.EventHandler(OnUpdate);
            txtName.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);

            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }

        //LoadData
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A null document changes nothing. Without a Column4 element, only lblColumn is set,
            // and the controls keep their old values.
            if (ReportSource != null)
            {
                // Prevents OnUpdate from marking the panel dirty while the assignments below raise
                // change events. It is lowered at the end so later edits register.
                IsLoadingData = true;

                lblColumn.Text = "Column4";

                System.Xml.XmlNode node = null;

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");

                if (node != null)
                {
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int value;
                    // Clamping in this order gives the same result as taking the minimum of the
                    // maximum: "15" shows as 10 and "-3" as 0. Text that is not an integer, such
                    // as "abc", goes to the else branch and becomes 0.
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out value))
                    {
                        // NumericUpDown throws if the value is outside 0 to 10, so a stored
                        // Decimal is held within the control's range.
                        nupdnDecimal.Value = System.Math.Max(nupdnDecimal.Minimum, System.Math.Min(nupdnDecimal.Maximum, (decimal)value));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0; 
                    }

                    txtSourceID.Text = node.SelectNodeTextOrReportError("SourceID");
                    txtName.Text = node.SelectNodeTextOrReportError("Name");
                }

                IsLoadingData = false;
            }
        }

        //UpdateData
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Existing elements are overwritten and missing ones are skipped, never created. The
            // document passed in is returned, changed in place.
            if (ReportSource != null)
            {
                XmlNode node;
                System.Xml.XmlNode ssource = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");

                if (ssource != null)
                {
                    System.Xml.XmlNode update = ssource.SelectSingleNode("FacName");
                    System.Xml.XmlNode updateLoc = ssource.SelectSingleNode("LocName");
                    System.Xml.XmlNode updatePar = ssource.SelectSingleNode("ParName");

                    // The three FLP names are written only when all three elements exist.
                    // Otherwise none of them change.
                    if (update != null && updateLoc != null && updatePar != null)
                    {
                        update.InnerText = _flp.FacName;
                        updateLoc.InnerText = _flp.LocName;
                        updatePar.InnerText = _flp.ParName;
                    }

                    node = ssource.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }
                    node = ssource.SelectSingleNode("SourceID");
                    if (node != null)
                    {
                        node.InnerText = txtSourceID.Text;
                    }
                    node = ssource.SelectSingleNode("Name");
                    if (node != null)
                    {
                        node.InnerText = txtName.Text;
                    }
                }
            }

            return ReportSource;
        }

        //Clear
        public override void Clear()
        {
            // IsLoadingData stays false here, so each field whose value changes raises OnUpdate
            // and sets IsDirty. lblColumn is not reset.
            _flp = new FLP();
            txtSourceID.Text = null;
            txtName.Text = null;
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }


        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves everything as it was.
            // A new FLP also replaces whatever Decimal the user chose, and setting the read-only
            // box's Text is what marks that change dirty.
            FLP newFLP = GetFLP(_flp);
            if (newFLP != null)
            {
                _flp = newFLP;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        //OnUpdate
        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Builds a borderless panel with no control box. The location box is read-only in modal
        /// mode, so its button handler is its only way to change. BeginInit and EndInit postpone
        /// the NumericUpDown range checks while Maximum is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtSourceID = new System.Windows.Forms.TextBox();
            this.lblSourceID = new System.Windows.Forms.Label();
            this.txtName = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblName = new System.Windows.Forms.Label();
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
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 212);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 3;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 196);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 3;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 245);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtSourceID
            // 
            this.txtSourceID.Location = new System.Drawing.Point(25, 81);
            this.txtSourceID.Name = "txtSourceID";
            this.txtSourceID.Size = new System.Drawing.Size(175, 20);
            this.txtSourceID.TabIndex = 1;
            // 
            // lblSourceID
            // 
            this.lblSourceID.AutoSize = true;
            this.lblSourceID.Location = new System.Drawing.Point(12, 65);
            this.lblSourceID.Name = "lblSourceID";
            this.lblSourceID.Size = new System.Drawing.Size(66, 13);
            this.lblSourceID.TabIndex = 1;
            this.lblSourceID.Text = "PWS Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(25, 130);
            this.txtName.MaxLines = 3;
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(175, 46);
            this.txtName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 114);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 261);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // frmCol4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtSourceID);
            this.Controls.Add(this.lblSourceID);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol4";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
