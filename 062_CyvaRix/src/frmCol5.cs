/*
 * Holds the source for the influent temperature column and the unit it is shown in. LoadData, with
 * IsLoadingData raised, fills _flp, the read-only box and the °C/°F radio buttons from the
 * element; UpdateData writes the names and a CorF code back to it. Every change to the box or to
 * either radio button passes through OnUpdate, which marks the page dirty outside loading. The
 * box's button uses the base class's GetFLP, and Reset returns the page to an empty selection with
 * °C chosen.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for report column 5: which facility, location and parameter feed the influent
    /// temperature column, and whether it is reported in °C or °F. Both are kept under
    /// CyvaRix/Data/Column5.
    /// </summary>
    public class frmCol5 : baseReportDialog
    {
        //------------------------------------------ 
        #region "Declarations"
        //------------------------------------------ 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;

        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.RadioButton rbFahrenheit;
        private System.Windows.Forms.RadioButton rbCelsius;

        /// <summary>
        /// The selection saved by UpdateData. The unit is not stored here; it is read from the
        /// radio buttons.
        /// </summary>
        private FLP _flp = new FLP();
        #endregion
        //------------------------------------------ 
        #region "Constructor"
        //------------------------------------------ 
        public frmCol5()
        {
            this.InitializeComponent();
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            // Both buttons report CheckedChanged. Switching units raises it on each button, once
            // for the one that unchecks and once for the one that checks, and either call sets
            // IsDirty.
            this.rbCelsius.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbFahrenheit.CheckedChanged += new System.EventHandler(this.OnUpdate);
        }
        #endregion
        //------------------------------------------ 
        #region "Overrides"
        //------------------------------------------ 
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            this.lblColumn.Text = "Temperature, Influent (°C./°F.)";

            if (ReportSource != null)
            {
                // Covers both the box text and the radio buttons, so none of the changes below
                // counts as an edit.
                this.IsLoadingData = true;

                //-----------------------------
                // Select Input Node
                //-----------------------------
                XmlNode xmlInput = null;

                xmlInput = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
                if (xmlInput != null)
                {
                    _flp = new FLP(xmlInput.SelectNodeTextOrReportError("FacName"), xmlInput.SelectNodeTextOrReportError("LocName"), xmlInput.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();
                    // CorF holds 0 for °C and 1 for °F. Any other integer, such as 2, sets both
                    // buttons to unchecked, while text that is not an integer falls back to °C.
                    int corf;
                    if (int.TryParse(xmlInput.SelectNodeTextOrReportError("CorF"), out corf))
                    {
                        // For corf 1, Celsius is set to false and then Fahrenheit to true, leaving
                        // only °F checked.
                        rbCelsius.Checked = corf == 0;
                        rbFahrenheit.Checked = corf == 1;
                    }
                    else
                    {
                        rbCelsius.Checked = true;
                        rbFahrenheit.Checked = false;
                    }
                }

                this.IsLoadingData = false;

            }

        }
        //------------------------------------------ 
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null)
            {

                XmlNode xmlInput;

                // The names and the unit are written independently, so a missing CorF child does
                // not stop the names being saved, and missing name children do not stop CorF.
                XmlNode xmlData = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column5");
                if (xmlData != null)
                {
                    XmlNode xmlFacName = xmlData.SelectSingleNode("FacName");
                    XmlNode xmlLocName = xmlData.SelectSingleNode("LocName");
                    XmlNode xmlParName = xmlData.SelectSingleNode("ParName");
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }
                    xmlInput = xmlData.SelectSingleNode("CorF");
                    if (xmlInput != null)
                    {
                        // Anything but °F checked, including neither button checked, is saved as
                        // "0", the °C code.
                        if (rbFahrenheit.Checked)
                        {
                            xmlInput.InnerText = "1";
                        }
                        else
                        {
                            xmlInput.InnerText = "0";
                        }
                    }
                }

            }

            // The same document is returned, edited in place, or null for null input.
            return (ReportSource);
        }
        //------------------------------------------ 
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            // The defaults are °C and an empty box. Because IsLoadingData is not raised, any value
            // this actually changes marks the page dirty.
            rbCelsius.Checked = true;
            rbFahrenheit.Checked = false;
        }
        #endregion
        //------------------------------------------
        #region "Event Code"
        //------------------------------------------
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // If GetFLP returns null, the selection and box stay as they were.
            FLP tmpFLP = this.GetFLP(_flp);
            if (tmpFLP != null)
            {
                // _flp is replaced by a new FLP built from the picked one, and the box shows its
                // ToString text.
                _flp = new FLP(tmpFLP);
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }
        //------------------------------------------ 
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // The shared handler for the box and both radio buttons only sets IsDirty outside
            // LoadData.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
        //------------------------------------------
        #region "Windows Form Designer generated code"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio buttons sit directly on the form, so they act as one group where checking
        /// either unchecks the other. The location box is ReadOnly.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.rbFahrenheit = new System.Windows.Forms.RadioButton();
            this.rbCelsius = new System.Windows.Forms.RadioButton();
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
            this.lblLocationParameter.Size = new System.Drawing.Size(172, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter  (Daily):";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // rbFahrenheit
            // 
            this.rbFahrenheit.AutoSize = true;
            this.rbFahrenheit.Location = new System.Drawing.Point(77, 134);
            this.rbFahrenheit.Name = "rbFahrenheit";
            this.rbFahrenheit.Size = new System.Drawing.Size(35, 17);
            this.rbFahrenheit.TabIndex = 1;
            this.rbFahrenheit.TabStop = true;
            this.rbFahrenheit.Text = "°F";
            this.rbFahrenheit.UseVisualStyleBackColor = true;
            // 
            // rbCelsius
            // 
            this.rbCelsius.AutoSize = true;
            this.rbCelsius.Location = new System.Drawing.Point(20, 134);
            this.rbCelsius.Name = "rbCelsius";
            this.rbCelsius.Size = new System.Drawing.Size(36, 17);
            this.rbCelsius.TabIndex = 0;
            this.rbCelsius.TabStop = true;
            this.rbCelsius.Text = "°C";
            this.rbCelsius.UseVisualStyleBackColor = true;
            // 
            // frmCol5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.rbCelsius);
            this.Controls.Add(this.rbFahrenheit);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
