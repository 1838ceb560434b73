/*
 * Lets the user pick the facility, location and parameter behind the sewage-volume column. The
 * choice lives in _flp, which LoadData fills from CyvaRix/Data/Column2 with IsLoadingData raised,
 * so the read-only box's TextChanged is not treated as an edit. UpdateData copies the same three
 * names into Column2, Column3 and Column4 together, while LoadData reads Column2 alone. The picker
 * button goes through the base class's GetFLP, and Reset clears the selection, marking the page
 * dirty when the box had text.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Page for column 2. It overrides baseReportDialog's LoadData, UpdateData and Clear.
    /// </summary>
    public class frmCol2 : baseReportDialog
    {
        //------------------------------------------ 
        #region "Declarations"
        //------------------------------------------ 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;

        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// The page's current selection. UpdateData saves this object, not the box text.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion
        //------------------------------------------ 
        #region "Constructor"
        //------------------------------------------ 
        public frmCol2()
        {
            this.InitializeComponent();
            // Wired after InitializeComponent. Text set by the picker or by Clear also reaches
            // OnUpdate.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
        }
        #endregion
        //------------------------------------------ 
        #region "Overrides"
        //------------------------------------------ 
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // The caption is set on each load, whether or not ReportSource is null.
            this.lblColumn.Text = "Volume of Sewage Treated (MGD)";

            if (ReportSource != null)
            {
                // Suppresses the dirty mark while the box text below is filled from the document.
                this.IsLoadingData = true;

                //-----------------------------
                // Select Input Node
                //-----------------------------
                XmlNode xmlInput = null;

                xmlInput = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                if (xmlInput != null)
                {
                    // Only Column2 is read here. Column3 and Column4 are not consulted and receive
                    // whatever _flp holds on the next UpdateData.
                    _flp = new FLP(xmlInput.SelectNodeTextOrReportError("FacName"), xmlInput.SelectNodeTextOrReportError("LocName"), xmlInput.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();
                }

                this.IsLoadingData = false;

            }

        }
        //------------------------------------------ 
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null)
            {

                XmlNode xmlInputDaily = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column2");
                XmlNode xmlInput = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column3");
                XmlNode xmlInputBMP = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column4");

                // All three column elements must exist. If any one is missing, none is written,
                // Column2 included.
                if (xmlInputDaily != null && xmlInput != null && xmlInputBMP != null)
                {
                    XmlNode xmlFacName = xmlInputDaily.SelectSingleNode("FacName");
                    XmlNode xmlLocName = xmlInputDaily.SelectSingleNode("LocName");
                    XmlNode xmlParName = xmlInputDaily.SelectSingleNode("ParName");
                    // Within each element the three children are checked as a group, so one
                    // element lacking a child is skipped while the others are still written.
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }
                    // The same names go into Column3 and then Column4. For example, a selection
                    // with FacName A, LocName B and ParName C leaves all three elements holding A,
                    // B and C.
                    xmlFacName = xmlInput.SelectSingleNode("FacName");
                    xmlLocName = xmlInput.SelectSingleNode("LocName");
                    xmlParName = xmlInput.SelectSingleNode("ParName");
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }
                    xmlFacName = xmlInputBMP.SelectSingleNode("FacName");
                    xmlLocName = xmlInputBMP.SelectSingleNode("LocName");
                    xmlParName = xmlInputBMP.SelectSingleNode("ParName");
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }
                }

            }

            // The incoming document is returned after being edited in place, or null if null came
            // in.
            return (ReportSource);
        }
        //------------------------------------------ 
        public override void Clear()
        {
            _flp = new FLP();
            // Outside loading, emptying a box that held text fires TextChanged and sets IsDirty.
            this.atbLocationParameter.Text = null;
        }
        #endregion
        //------------------------------------------
        #region "Event Code"
        //------------------------------------------
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // A null result from GetFLP keeps the current selection and box text.
            FLP tmpFLP = this.GetFLP(_flp);
            if (tmpFLP != null)
            {
                // The selection is replaced by a new FLP built from the returned one, and the box
                // shows its ToString text.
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
            // Programmatic loads are ignored. Every other change marks the page dirty.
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
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box is ReadOnly and changes only through code. Its label reads Hourly, and Reset is
        /// skipped by Tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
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
            this.lblLocationParameter.Size = new System.Drawing.Size(179, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter  (Hourly):";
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
            // frmCol2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
