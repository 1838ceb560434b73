using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmFiltBackNumFilt : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn1;
        private global::ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// Current selection; UpdateData writes only from its three fields, so it must match what
        /// the box shows.
        /// </summary>
        private FLP _flp = new FLP();

        public frmFiltBackNumFilt()
        {
            InitializeComponent();
            // Needs the text box created by InitializeComponent, so this hook must follow that
            // call.
            atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so the TextChanged caused by the assignment below is not counted as an
                // edit.
                IsLoadingData = true;
                XmlNode xmnItem = null;

                xmnItem = ReportSource.SelectSingleNode("CyvaRix/Data/Column20"); 
                // A missing Column20 leaves the previous selection and text in place.
                if (xmnItem != null)
                {
                    _flp = new FLP(xmnItem.SelectNodeTextOrReportError("FacName"), xmnItem.SelectNodeTextOrReportError("LocName"), xmnItem.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmnItem;
                XmlNode xmnFacName;
                XmlNode xmnLocName;
                XmlNode xmnParName;

                xmnItem = ReportSource.SelectSingleNode("CyvaRix/Data/Column20"); 
                if (xmnItem != null)
                {
                    xmnFacName = xmnItem.SelectSingleNode("FacName");
                    xmnLocName = xmnItem.SelectSingleNode("LocName");
                    xmnParName = xmnItem.SelectSingleNode("ParName");
                    // Writes only when all three children exist; missing nodes are not created.
                    if (xmnFacName != null && xmnLocName != null && xmnParName != null)
                    {
                        xmnFacName.InnerText = _flp.FacName;
                        xmnLocName.InnerText = _flp.LocName;
                        xmnParName.InnerText = _flp.ParName;
                    }
                }
            }
            // The same document instance is edited in place and returned; null stays null.
            return ReportSource;
        }

        public override void Clear()
        {
            // Reset form to original state.
            _flp = new FLP();
            // Clearing non-empty text raises TextChanged, so the dialog becomes dirty.
            atbLocationParameter.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP newFLP = GetFLP(_flp);

            // A null result keeps the current selection and text as they were.
            if (newFLP != null)
            {
                _flp = newFLP;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(Object sender, System.EventArgs e)
        {
            // Skips changes made while LoadData is running.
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
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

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
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(213, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Filter Backwash - Number of Filters Washed";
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
            // frmFiltBackNumFilt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFiltBackNumFilt";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
