/*
 * Three borderless WinForms panels derived from baseReportDialog, each editing part of a report
 * definition held in an XmlDocument under CyvaRix/Data. LoadData copies node text into the
 * controls while IsLoadingData is raised, so the change handlers wired in each constructor leave
 * IsDirty alone. Later edits, picker choices and resets fire those same handlers and mark the
 * panel dirty. UpdateData writes control values back into child nodes that already exist and
 * returns the same document. Both column panels keep one facility/location/parameter selection in
 * an FLP field and write it, with one decimal count, into a pair of column nodes that differ only
 * in header text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Security.Principal;
using System.Security.AccessControl;

using combit.ListLabel20;

using ZendeLia;

namespace CyvaRix
{
    #region Facility to Location to Parameter Dialog Control

    /// <summary>
    /// Edits the column pair C3 and C4. C3 supplies the FLP, first header and decimal count on
    /// load. On save, both nodes receive the same FLP and decimal count, and each gets its own
    /// header.
    /// </summary>
    public class frmColumnGeneral2 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblColumnDesc;
        private System.Windows.Forms.TextBox txtHeader2;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.TextBox txtHeader1;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// Current facility/location/parameter selection. It is replaced by LoadData, the picker
        /// button and Clear, and UpdateData reads it for both column nodes. It starts as an empty
        /// FLP so UpdateData has something to write before any load.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls do not exist before
        /// it runs. They are attached once per instance, so repeated loads do not stack handlers.
        /// </summary>
        public frmColumnGeneral2()
        {
            InitializeComponent();

            //Dialog Event Handlers
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader1.TextChanged += new EventHandler(OnUpdate);
            txtHeader2.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// With a null document nothing changes, not even the labels. A missing C3 or C4 node
        /// leaves the matching controls holding their previous values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                // Replaces the designer text of both labels at load time. What shows before the
                // first load differs from what shows after it.
                lblColumn.Text = "Parameter, BOD"; ;

                lblColumnDesc.Text = "\"CBOD5 - mg/l\"";

                XmlNode ndata = null;

                ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
                if (ndata != null)
                {
                    _flp = new FLP(
                        ndata.SelectNodeTextOrReportError("FacName"),
                        ndata.SelectNodeTextOrReportError("LocName"),
                        ndata.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();

                    txtHeader1.Text = ndata.SelectNodeTextOrReportError("Header");

                    // For example, a stored Decimal of "12" loads as 10 and "-3" loads as 0. The
                    // next UpdateData then writes "10" or "0" back.
                    int iDecimal;
                    // A missing or non-numeric Decimal falls back to 0. The spinner's Maximum is
                    // 10 and its Minimum stays at the default 0, so a stored number outside 0 to
                    // 10 is held to that range.
                    if (int.TryParse(ndata.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iDecimal));
                    else
                        nupdnDecimal.Value = 0;
                }

                // Only Header is read from C4. Its FLP and Decimal children are ignored here and
                // are overwritten with the shared values when UpdateData runs.
                ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C4");
                if (ndata != null)
                {
                    txtHeader2.Text = ndata.SelectNodeTextOrReportError("Header");
                }

                // Lowered only after every control is filled, so none of the assignments above set
                // IsDirty.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the same values into both column nodes. A child element that is absent is skipped
        /// rather than created, so the document's shape never changes. The Decimal text comes from
        /// the spinner's decimal Value, which holds whole numbers from 0 to 10.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C3");

                XmlNode nInfo = null;
                if (ndata != null)
                {
                    nInfo = ndata.SelectSingleNode("FacName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.FacName;

                    nInfo = ndata.SelectSingleNode("LocName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.LocName;

                    nInfo = ndata.SelectSingleNode("ParName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.ParName;

                    nInfo = ndata.SelectSingleNode("Header");
                    if (nInfo != null)
                        nInfo.InnerText = txtHeader1.Text;

                    nInfo = ndata.SelectSingleNode("Decimal");
                    if (nInfo != null)
                        nInfo.InnerText = nupdnDecimal.Value.ToString();
                }

                // C4 gets the same FLP names and decimal count as C3. Only its Header differs,
                // taken from the second header box.
                ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C4");
                if (ndata != null)
                {
                    nInfo = ndata.SelectSingleNode("FacName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.FacName;

                    nInfo = ndata.SelectSingleNode("LocName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.LocName;

                    nInfo = ndata.SelectSingleNode("ParName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.ParName;

                    nInfo = ndata.SelectSingleNode("Header");
                    if (nInfo != null)
                        nInfo.InnerText = txtHeader2.Text;

                    nInfo = ndata.SelectSingleNode("Decimal");
                    if (nInfo != null)
                        nInfo.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            // Returns the instance it was given, edited in place; callers holding the same
            // reference already see the changes.
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so clearing text or moving the spinner to 0 fires the
        /// change handlers and marks the panel dirty. Fields that were already empty or 0 raise no
        /// event.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();

            atbLocationParameter.Text = null;
            txtHeader1.Text = null;
            txtHeader2.Text = null;
            nupdnDecimal.Value = 0;
        }

        /// <summary>
        /// base.GetFLP is given the current selection. A null result leaves the selection, the text
        /// box and the decimal count untouched.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flpUsed = base.GetFLP(_flp);

            if (flpUsed != null)
            {
                _flp = flpUsed;
                atbLocationParameter.Text = _flp.ToString();

                // The picked selection's Decimal replaces any value typed into the spinner. Unlike
                // the clamped load path, it is assigned directly, so it must lie within the
                // spinner's 0 to 10 range.
                nupdnDecimal.Value = _flp.Decimal;
            }

        }

        /// <summary>
        /// Reset is the same as Clear, including marking the panel dirty.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared by every wired control. Changes made while LoadData fills the controls are
        /// ignored; all others flag unsaved edits.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        /// <summary>
        /// Disposes the designer container if one was created, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. BeginInit and EndInit bracket the spinner so its Maximum of 10 is in
        /// place when initialisation ends. The selection box is read-only, so it changes only
        /// through its button handler. Both header boxes accept Enter, so headers may carry line
        /// breaks into the XML text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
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
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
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
            this.lblColumnDesc.Size = new System.Drawing.Size(68, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"PH UNITS\"";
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
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmColumnGeneral2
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
            this.Name = "frmColumnGeneral2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral2";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Counterpart of frmColumnGeneral2 for the column pair C1 and C2, with the flow column's
    /// labels. Loading, saving, picking and resetting follow the same steps.
    /// </summary>
    public class frmColumnGeneral1 : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblColumnDesc;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.TextBox txtHeader1;
        private System.Windows.Forms.TextBox txtHeader2;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        private FLP _flp = new FLP();

        public frmColumnGeneral1()
        {
            InitializeComponent();

            //Dialog Event Handlers
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader1.TextChanged += new EventHandler(OnUpdate);
            txtHeader2.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                // Overrides the designer label text, as in the other column panel.
                lblColumn.Text = "Parameter, Flow";

                lblColumnDesc.Text = "\"Effluent Flow Rate\"";

                XmlNode ndata = null;

                //////////////C1 ///////////////////////////

                ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
                if (ndata != null)
                {


                    _flp = new FLP(
                        ndata.SelectNodeTextOrReportError("FacName"),
                        ndata.SelectNodeTextOrReportError("LocName"),
                        ndata.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();

                    txtHeader1.Text = ndata.SelectNodeTextOrReportError("Header");

                    int iDecimal;
                    // A missing or non-numeric Decimal falls back to 0. The spinner's Maximum is
                    // 10 and its Minimum stays at the default 0, so a stored number outside 0 to
                    // 10 is held to that range.
                    if (int.TryParse(ndata.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iDecimal));
                    else
                        nupdnDecimal.Value = 0;
                }

                //////////////C2 ///////////////////////////
                ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
                // As with C4 in the other panel, only Header is read here. The FLP and Decimal
                // stored in C2 are overwritten from C1's values on save.
                if (ndata != null)
                {
                    txtHeader2.Text = ndata.SelectNodeTextOrReportError("Header");

                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C1");

                XmlNode nInfo = null;
                if (ndata != null)
                {
                    nInfo = ndata.SelectSingleNode("FacName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.FacName;

                    nInfo = ndata.SelectSingleNode("LocName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.LocName;

                    nInfo = ndata.SelectSingleNode("ParName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.ParName;

                    nInfo = ndata.SelectSingleNode("Header");
                    if (nInfo != null)
                        nInfo.InnerText = txtHeader1.Text;

                    nInfo = ndata.SelectSingleNode("Decimal");
                    if (nInfo != null)
                        nInfo.InnerText = nupdnDecimal.Value.ToString();
                }

                //////// C2 //////////////////////////////////////

                ndata = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
                // C2 receives C1's FLP and decimal count, with the second header box as its only
                // distinct value.
                if (ndata != null)
                {
                    nInfo = ndata.SelectSingleNode("FacName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.FacName;

                    nInfo = ndata.SelectSingleNode("LocName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.LocName;

                    nInfo = ndata.SelectSingleNode("ParName");
                    if (nInfo != null)
                        nInfo.InnerText = _flp.ParName;

                    nInfo = ndata.SelectSingleNode("Header");
                    if (nInfo != null)
                        nInfo.InnerText = txtHeader2.Text;

                    nInfo = ndata.SelectSingleNode("Decimal");
                    if (nInfo != null)
                        nInfo.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();

            atbLocationParameter.Text = null;
            txtHeader1.Text = null;
            txtHeader2.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flpUsed = base.GetFLP(_flp);

            if (flpUsed != null)
            {
                _flp = flpUsed;
                atbLocationParameter.Text = _flp.ToString();

                // Must lie within 0 to 10, since this path does not clamp the way LoadData does.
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
                IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumnDesc = new System.Windows.Forms.Label();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.lblHeader2 = new System.Windows.Forms.Label();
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
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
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
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 252);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblColumnDesc
            // 
            this.lblColumnDesc.AutoSize = true;
            this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
            this.lblColumnDesc.Name = "lblColumnDesc";
            this.lblColumnDesc.Size = new System.Drawing.Size(48, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"FLOW\"";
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
            // txtHeader1
            // 
            this.txtHeader1.AcceptsReturn = true;
            this.txtHeader1.Location = new System.Drawing.Point(20, 140);
            this.txtHeader1.Multiline = true;
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(200, 35);
            this.txtHeader1.TabIndex = 2;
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
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 268);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmColumnGeneral1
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
            this.Controls.Add(this.lblColumnDesc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #endregion

    #region General Information Dialog Control

    /// <summary>
    /// Edits the GeneralInformation node: facility name, permit number and the page "x of y" pair.
    /// All four are kept and stored as plain text with no numeric checks, so a page field may hold
    /// any string.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.TextBox txtFacilityName;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblPermitNum;
        private System.Windows.Forms.TextBox txtPageNumOf;
        private System.Windows.Forms.Label lblPageNumOf;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.Label lblPageNum;

        public frmGeneralInformation()
        {
            InitializeComponent();

            //Dialog Event Handlers
            txtFacilityName.TextChanged += new EventHandler(OnUpdate);
            txtPermitNumber.TextChanged += new EventHandler(OnUpdate);

            txtPageNum.TextChanged += new EventHandler(OnUpdate);
            txtPageNumOf.TextChanged += new EventHandler(OnUpdate);

        }

        /// <summary>
        /// Unlike the column panels, the document is used without a null check. IsLoadingData is
        /// raised only when the node exists; otherwise the text boxes keep their current contents.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode ndata = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (ndata != null)
            {
                IsLoadingData = true;

                txtFacilityName.Text = ndata.SelectNodeTextOrReportError("FacilityName");
                txtPermitNumber.Text = ndata.SelectNodeTextOrReportError("PermitNumber");
                txtPageNum.Text = ndata.SelectNodeTextOrReportError("NumPage");
                txtPageNumOf.Text = ndata.SelectNodeTextOrReportError("NumPageOf");

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Each of the four child nodes is written only if it already exists. The box text is
        /// stored exactly as typed, including an empty string.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ndata = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (ndata != null)
                {
                    XmlNode nInfo = ndata.SelectSingleNode("FacilityName");
                    if (nInfo != null)
                        nInfo.InnerText = txtFacilityName.Text;

                    nInfo = ndata.SelectSingleNode("PermitNumber");
                    if (nInfo != null)
                        nInfo.InnerText = txtPermitNumber.Text;

                    nInfo = ndata.SelectSingleNode("NumPage");
                    if (nInfo != null)
                        nInfo.InnerText = txtPageNum.Text;

                    nInfo = ndata.SelectSingleNode("NumPageOf");
                    if (nInfo != null)
                        nInfo.InnerText = txtPageNumOf.Text;


                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Nothing guards this with IsLoadingData, so clearing a non-empty box marks the panel
        /// dirty through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            txtFacilityName.Text = null;
            txtPermitNumber.Text = null;
            txtPageNum.Text = null;
            txtPageNumOf.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same borderless, control-box-free frame size as the column panels. Each label shares its
        /// text box's TabIndex, and the page fields use 10 and 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNum = new System.Windows.Forms.Label();
            this.txtPageNumOf = new System.Windows.Forms.TextBox();
            this.lblPageNumOf = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblPageNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(15, 40);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(85, 13);
            this.lblFacilityName.TabIndex = 1;
            this.lblFacilityName.Text = "Name of Facility:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(23, 56);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(200, 20);
            this.txtFacilityName.TabIndex = 1;
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(23, 105);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(120, 20);
            this.txtPermitNumber.TabIndex = 2;
            // 
            // lblPermitNum
            // 
            this.lblPermitNum.AutoSize = true;
            this.lblPermitNum.Location = new System.Drawing.Point(15, 89);
            this.lblPermitNum.Name = "lblPermitNum";
            this.lblPermitNum.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNum.TabIndex = 2;
            this.lblPermitNum.Text = "Permit Number:";
            // 
            // txtPageNumOf
            // 
            this.txtPageNumOf.Location = new System.Drawing.Point(130, 143);
            this.txtPageNumOf.Name = "txtPageNumOf";
            this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            this.txtPageNumOf.TabIndex = 11;
            // 
            // lblPageNumOf
            // 
            this.lblPageNumOf.AutoSize = true;
            this.lblPageNumOf.Location = new System.Drawing.Point(102, 143);
            this.lblPageNumOf.Name = "lblPageNumOf";
            this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            this.lblPageNumOf.TabIndex = 11;
            this.lblPageNumOf.Text = "of:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(66, 141);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 10;
            // 
            // lblPageNum
            // 
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(15, 143);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(45, 13);
            this.lblPageNum.TabIndex = 10;
            this.lblPageNum.Text = "Page #:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtPageNumOf);
            this.Controls.Add(this.lblPageNumOf);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNum);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNum);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #endregion

}
