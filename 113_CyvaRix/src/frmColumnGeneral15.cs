/*
 * Lets the user edit one report column's facility, location and parameter choice and its header
 * text, and moves them between this form and the CyvaRix/Data/C15 element of a report XmlDocument.
 * LoadData builds _flp from that element and shows it. UpdateData writes _flp and the header back
 * into the element's existing children, and Clear resets both. The picker button replaces _flp
 * through GetFLP. TextChanged on both boxes routes to OnUpdate, which sets IsDirty unless
 * IsLoadingData is set, so LoadData raises that flag around its own text writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for report column C15, which keeps the facility, location and parameter
    /// choice in _flp and reads and writes them under CyvaRix/Data/C15.
    /// </summary>
    public class frmColumnGeneral15 : baseReportDialog
    {
        /// <summary>
        /// Holds the current selection. UpdateData saves these three names, not the text of
        /// atbLocationParameter, which only displays _flp.ToString().
        /// </summary>
        FLP _flp;

        public frmColumnGeneral15()
        {
            // Set first so that UpdateData and GetFLP always have an FLP object, even if LoadData
            // never finds a C15 element.
            this._flp = new FLP();
            InitializeComponent();
            // Must follow InitializeComponent, because the controls whose TextChanged events are
            // hooked here are created there.
            HookupEvents();
        }

        #region baseReportDialog Implementation

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Stops the TextChanged events raised by the assignments below from marking the
                // report dirty.
                IsLoadingData = true;
                this.lblColumn.Text = "Parameter";

                // -------------------------------------------------------------
                // DATA
                // -------------------------------------------------------------

                XmlNode xn = null;

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/C15");

                // With no C15 element, _flp and both boxes keep whatever they held before.
                if (xn != null)
                {
                    _flp = new FLP(xn.SelectNodeTextOrReportError("FacName"), xn.SelectNodeTextOrReportError("LocName"), xn.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = xn.SelectNodeTextOrReportError("Header");
                }
                IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // -------------------------------------------------------------
                // Parameter
                // -------------------------------------------------------------
                XmlNode xnC15 = ReportSource.SelectSingleNode("CyvaRix/Data/C15");

                // Only children that already exist are updated. A missing FacName, LocName,
                // ParName or Header node is not created, so that value is not saved.
                if (xnC15 != null)
                {
                    XmlNode xn = xnC15.SelectSingleNode("FacName");

                    if (xn != null)
                    {
                        xn.InnerText = _flp.FacName;
                    }
                    xn = xnC15.SelectSingleNode("LocName");
                    if (xn != null)
                    {
                        xn.InnerText = _flp.LocName;
                    }
                    xn = xnC15.SelectSingleNode("ParName");
                    if (xn != null)
                    {
                        xn.InnerText = _flp.ParName;
                    }
                    xn = xnC15.SelectSingleNode("Header");
                    if (xn != null)
                    {
                        xn.InnerText = this.txtHeader.Text;
                    }
                }
            }
            // Returns the same document it was given, changed in place. A null input comes back as
            // null.
            return ReportSource;
        }
        /// <summary>
        /// IsLoadingData is not raised here, so emptying a box that held text fires OnUpdate and a
        /// reset marks the report dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
        }
        #endregion

        #region Events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP _newFLP = GetFLP(_flp);

            // A null result from GetFLP leaves the current selection and its display unchanged.
            if (_newFLP == null) return;

            _flp = _newFLP;

            // This text change fires OnUpdate and so marks the report dirty.
            atbLocationParameter.Text = _flp.ToString();
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        #endregion

        #region Private Methods

        private void HookupEvents()
        {
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.txtHeader.TextChanged += new EventHandler(OnUpdate);
        }
        private void OnUpdate(System.Object sender, System.EventArgs e)
        {
            if (!this.IsLoadingData) this.IsDirty = true;
        }

        #endregion

        #region Code from Dispose
        /// <summary>
        /// The location box is read-only, so its text changes only through the picker handler,
        /// LoadData and Clear.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.lblLocationParameter = new Label();
            this.btnReset = new Button();
            this.txtHeader = new TextBox();
            this.lblHeader = new Label();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new Point(20, 140);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new Size(120, 20);
            this.txtHeader.TabIndex = 3;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new Point(12, 124);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(69, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header Text:";
            // 
            // frmColumnGeneral15
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmColumnGeneral15";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral15";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private TextBox txtHeader;
        private Label lblHeader;
        #endregion
    }
}
