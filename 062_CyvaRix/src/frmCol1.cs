/*
 * Lets the user pick the facility, location and parameter that feed the daily precipitation
 * column, and keeps that choice in an FLP held by the page. LoadData fills _flp and the read-only
 * box from the document with IsLoadingData raised, so the TextChanged that follows does not mark
 * the page dirty. UpdateData later writes the three names held in _flp back into the same element.
 * The box's button asks the base class's GetFLP for a new selection, and Reset empties both _flp
 * and the box, which does count as an edit.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for column 1, daily precipitation. Its selection is read from and written to
    /// CyvaRix/Data/Column1 only.
    /// </summary>
    public class frmCol1 : baseReportDialog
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
        /// This is the selection UpdateData saves, not the box's text, so every place in this class
        /// that sets one also sets the other.
        /// </summary>
        private FLP _flp = new FLP();
        //Location-Parameter for each column are independent. 

        #endregion
        //------------------------------------------ 
        #region "Constructor"
        //------------------------------------------ 
        public frmCol1()
        {
            this.InitializeComponent();
            // Hooked after InitializeComponent so the control exists. Every text change, whether
            // from loading, the picker or Clear, goes through OnUpdate.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
        }
        #endregion
        //------------------------------------------ 
        #region "Overrides"
        //------------------------------------------ 
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Replaces the designer's placeholder caption on every load, even when ReportSource is
            // null.
            this.lblColumn.Text = "Daily Precipitation (in/day)";

            if (ReportSource != null)
            {
                // Raised before the box's text is set so that OnUpdate ignores the TextChanged it
                // causes, and lowered once loading is done.
                this.IsLoadingData = true;

                //-----------------------------
                // Select Input Node
                //-----------------------------
                XmlNode xmlInput = null;

                xmlInput = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                // When Column1 is absent, the earlier selection and box text stay as they were.
                if (xmlInput != null)
                {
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

                XmlNode xmlInput = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column1");

                if (xmlInput != null)
                {
                    XmlNode xmlFacName = xmlInput.SelectSingleNode("FacName");
                    XmlNode xmlLocName = xmlInput.SelectSingleNode("LocName");
                    XmlNode xmlParName = xmlInput.SelectSingleNode("ParName");
                    // All three children must exist. If any one is missing, nothing is written and
                    // the document comes back unchanged.
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }
                }

            }

            // Returns the same document instance that came in, edited in place, or null if null
            // was passed.
            return (ReportSource);
        }
        //------------------------------------------ 
        public override void Clear()
        {
            _flp = new FLP();
            // A null Text leaves the box empty. Because IsLoadingData is not raised here, a box
            // that held text and is now cleared marks the page dirty.
            this.atbLocationParameter.Text = null;
        }
        #endregion
        //------------------------------------------
        #region "Event Code"
        //------------------------------------------
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // GetFLP is handed the current selection. A null result leaves both _flp and the box
            // untouched.
            FLP tmpFLP = this.GetFLP(_flp);
            if (tmpFLP != null)
            {
                // _flp becomes a new FLP built from the returned one, and the box shows its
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
            // Only changes made outside LoadData count as edits.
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
            // components is released only when disposing is true, that is on an explicit Dispose
            // and not from a finalizer, before the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box is ReadOnly, so its text changes only through this class's code, and the Reset
        /// button is left out of the Tab order.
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
            // frmCol1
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
            this.Name = "frmCol1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
