/*
 * Edits one report column's settings in a borderless dialog: a facility, location and parameter
 * chosen through a modal text box, plus a header box with MaxLines set to 2. LoadData fills _flp
 * and the boxes from the Column10 element of the report XML, and UpdateData writes them back to
 * both Column10 and Column11. Text changes mark the dialog dirty through OnUpdate, except while
 * IsLoadingData is set during a load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmChemUsed4 : baseReportDialog
    {

        private IContainer components = null;

        private Label lblColumn1;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        /// <summary>
        /// Holds the current selection behind atbLocationParameter, whose read-only text is only
        /// its ToString form; UpdateData writes from _flp, never from that text.
        /// </summary>
        private ZendeLia.FLP _flp = new FLP();

        private Button btnReset;
        private Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit atbHeader;

        public frmChemUsed4()
        {
            InitializeComponent();
            // Attached after InitializeComponent because the controls exist only once it has run;
            // both boxes share OnUpdate for dirty tracking.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.atbHeader.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Do not LoadData if source is invalid!
            if (ReportSource != null)
            {
                // Set before any control text changes so OnUpdate ignores the TextChanged events
                // this load raises.
                this.IsLoadingData = true;

                XmlNode UnitData = null;

                UnitData = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
                if (UnitData != null)
                {
                    // Builds a new selection from the three child elements' text; if Column10 is
                    // absent, _flp and both boxes keep their current values.
                    _flp = new FLP(UnitData.SelectNodeTextOrReportError("FacName"), UnitData.SelectNodeTextOrReportError("LocName"), UnitData.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();
                    this.atbHeader.Text = UnitData.SelectNodeTextOrReportError("Header");
                }



                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Do not UpdateData if source is invalid!
            if (ReportSource != null)
            {
                XmlNode UnitData = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
                if (UnitData != null)
                {
                    XmlNode oFacName = UnitData.SelectSingleNode("FacName");
                    XmlNode oLocName = UnitData.SelectSingleNode("LocName");
                    XmlNode oParName = UnitData.SelectSingleNode("ParName");
                    // The names are written only when all three elements exist, so a partly formed
                    // column is left untouched rather than half updated.
                    if ((oFacName != null) && (oLocName != null) && (oParName != null))
                    {
                        oFacName.InnerText = _flp.FacName;
                        oLocName.InnerText = _flp.LocName;
                        oParName.InnerText = _flp.ParName;
                    }
                    XmlNode oHeader = UnitData.SelectSingleNode("Header");
                    if (oHeader != null)
                    {
                        oHeader.InnerText = this.atbHeader.Text;
                    }

                    // Column11 gets the same selection and header, and is reached only when
                    // Column10 exists; the document is changed in place and that same instance is
                    // returned.
                    UnitData = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");
                    if (UnitData != null)
                    {
                        oFacName = UnitData.SelectSingleNode("FacName");
                        oLocName = UnitData.SelectSingleNode("LocName");
                        oParName = UnitData.SelectSingleNode("ParName");
                        if ((oFacName != null) && (oLocName != null) && (oParName != null))
                        {
                            oFacName.InnerText = _flp.FacName;
                            oLocName.InnerText = _flp.LocName;
                            oParName.InnerText = _flp.ParName;
                        }
                        oHeader = UnitData.SelectSingleNode("Header");
                        if (oHeader != null)
                        {
                            oHeader.InnerText = this.atbHeader.Text;
                        }
                    }
                }

            }

            return ReportSource;
        }

        public override void Clear()
        {

            // A fresh FLP means a later UpdateData writes its default names, not the old
            // selection; changing the box text here raises TextChanged, so a reset outside a load
            // marks the dialog dirty.
            _flp = new FLP();

            this.atbLocationParameter.Text = null;

            this.atbHeader.Text = null;

        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection; a null result leaves _flp and the box as
            // they were.
            FLP new_flp = GetFLP(_flp);

            if (new_flp != null)
            {
                _flp = new_flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

            this.lblColumn1 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.atbHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(92, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Chemicals Used 4";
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
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 123);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header:";
            // 
            // atbHeader
            // 
            this.atbHeader.Location = new System.Drawing.Point(20, 139);
            this.atbHeader.MaxLines = 2;
            this.atbHeader.Multiline = true;
            this.atbHeader.Name = "atbHeader";
            this.atbHeader.Size = new System.Drawing.Size(150, 34);
            this.atbHeader.TabIndex = 7;
            // 
            // frmChemUsed4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmChemUsed4";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
