/*
 * Edits the settings of two report columns, C5 and C6, kept under CyvaRix/Data in an XML report
 * document, through a borderless dialog built on baseReportDialog. LoadData fills the controls
 * with IsLoadingData raised, the user picks an FLP through the text box button and edits two
 * headers and a decimal count, and UpdateData writes these back into the same document. One FLP
 * and one decimal count serve both columns; only the header differs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public class frmColumnGeneral3 : baseReportDialog
    {

        private IContainer components = null;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblColumnDesc;
        private TextBox txtHeader2;
        private Label lblHeader2;
        private TextBox txtHeader1;
        private Label lblHeader1;
        private Label lblDecimal;
        private NumericUpDown nupdnDecimal;
        /// <summary>
        /// Current selection; it starts empty, is replaced by LoadData or the picker, and is where
        /// UpdateData takes the FacName, LocName and ParName it writes to both columns.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumnGeneral3()
        {
            InitializeComponent();

            // Attached after InitializeComponent because the controls exist only from then on;
            // text set by the picker or by Clear also fires these events.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader1.TextChanged += new EventHandler(OnUpdate);
            txtHeader2.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Reads C5 for the FLP, first header and decimal count, and C6 only for its header. A null
        /// document or a missing column node leaves those controls as they were.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the events fired by the assignments below from setting IsDirty through
                // OnUpdate; lowered again at the end.
                IsLoadingData = true;

                lblColumn.Text = "Parameter, BOD";
                lblColumnDesc.Text = "\"CBOD5 - lbs\"";

                // C5
                XmlNode __node = null;
                __node = ReportSource.SelectSingleNode("CyvaRix/Data/C5");
                if (__node != null)
                {
                    _flp = new FLP(__node.SelectNodeTextOrReportError("FacName"), __node.SelectNodeTextOrReportError("LocName"), __node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader1.Text = __node.SelectNodeTextOrReportError("Header");
                    // A missing or non-numeric Decimal falls back to 0. A number outside the
                    // control's Minimum and Maximum is limited to that range.
                    if (int.TryParse(__node.SelectNodeTextOrReportError("Decimal"), out int __val))
                    {
                        // The designer range is 0 to 10, so a stored "15" shows as 10 and "-3" as
                        // 0.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, __val));
                    }
                    else
                    {
                        // Also reached for an empty text or a fraction such as "2.5", which
                        // int.TryParse rejects.
                        nupdnDecimal.Value = 0;
                    }
                }

                // C6
                __node = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
                // Only the header is read from C6; its FLP and Decimal children are overwritten
                // from the shared values on the next UpdateData.
                if (__node != null)
                {
                    txtHeader2.Text = __node.SelectNodeTextOrReportError("Header");
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes into the existing children of C5 and C6 and returns the same document, changed in
        /// place. An absent child element is skipped, not created, and a null document comes back
        /// as it was.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // C5
                XmlNode __node = ReportSource.SelectSingleNode("CyvaRix/Data/C5");
                string[] temp = atbLocationParameter.Text.Split(':');
                if (__node != null)
                {
                    // The names come from the held FLP, not from the text box, which only displays
                    // it.
                    XmlNode _node = __node.SelectSingleNode("FacName");
                    if (_node != null)
                    {
                        _node.InnerText = _flp.FacName;
                    }
                    _node = __node.SelectSingleNode("LocName");
                    if (_node != null)
                    {
                        _node.InnerText = _flp.LocName;
                    }
                    _node = __node.SelectSingleNode("ParName");
                    if (_node != null)
                    {
                        _node.InnerText = _flp.ParName;
                    }
                    _node = __node.SelectSingleNode("Header");
                    if (_node != null)
                    {
                        _node.InnerText = txtHeader1.Text;
                    }
                    _node = __node.SelectSingleNode("Decimal");
                    if (_node != null)
                    {
                        _node.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
                // C6
                __node = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
                // C6 gets the same FLP and decimal count as C5; only its Header comes from the
                // second text box.
                if (__node != null)
                {
                    XmlNode _node = __node.SelectSingleNode("FacName");
                    if (_node != null)
                    {
                        _node.InnerText = _flp.FacName;
                    }
                    _node = __node.SelectSingleNode("LocName");
                    if (_node != null)
                    {
                        _node.InnerText = _flp.LocName;
                    }
                    _node = __node.SelectSingleNode("ParName");
                    if (_node != null)
                    {
                        _node.InnerText = _flp.ParName;
                    }
                    _node = __node.SelectSingleNode("Header");
                    if (_node != null)
                    {
                        _node.InnerText = txtHeader2.Text;
                    }
                    _node = __node.SelectSingleNode("Decimal");
                    if (_node != null)
                    {
                        _node.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Run by the Reset button; as the loading flag is not raised here, the resulting change
        /// events mark the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader1.Text = null;
            txtHeader2.Text = null;
            nupdnDecimal.Value = 0;
        }

        #region " Controls Events "

        /// <summary>
        /// Opens the picker seeded with the current selection. A null result leaves everything
        /// unchanged; otherwise the new FLP replaces the selection and its decimal count goes into
        /// the spinner.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP temp = GetFLP(_flp);
            if (temp != null)
            {
                _flp = temp;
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
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The location box is read-only, so users change it only through its
        /// button; the spinner's Maximum is 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblColumnDesc = new System.Windows.Forms.Label();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.lblHeader1 = new System.Windows.Forms.Label();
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
            this.lblColumn.Size = new System.Drawing.Size(96, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter. Influent";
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
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblColumnDesc
            // 
            this.lblColumnDesc.AutoSize = true;
            this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
            this.lblColumnDesc.Name = "lblColumnDesc";
            this.lblColumnDesc.Size = new System.Drawing.Size(64, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"BOD mg/l\"";
            // 
            // txtHeader2
            // 
            this.txtHeader2.AcceptsReturn = true;
            this.txtHeader2.Location = new System.Drawing.Point(20, 204);
            this.txtHeader2.Multiline = true;
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(200, 35);
            this.txtHeader2.TabIndex = 3;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Location = new System.Drawing.Point(12, 188);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(54, 13);
            this.lblHeader2.TabIndex = 3;
            this.lblHeader2.Text = "Header 2:";
            // 
            // txtHeader1
            // 
            this.txtHeader1.AcceptsReturn = true;
            this.txtHeader1.Location = new System.Drawing.Point(20, 140);
            this.txtHeader1.Multiline = true;
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(200, 35);
            this.txtHeader1.TabIndex = 2;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(12, 124);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(54, 13);
            this.lblHeader1.TabIndex = 2;
            this.lblHeader1.Text = "Header 1:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 252);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 268);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmColumnGeneral3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.txtHeader1);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblColumnDesc);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral3";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral3";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
