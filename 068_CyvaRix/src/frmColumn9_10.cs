/*
 * Two nearly identical setup dialogs, frmColumn9 and frmColumn10, each edit one report column. The
 * column is held as the FacName, LocName, ParName and Decimal child elements, prefixed C9. or
 * C10., of the CyvaRix/Data/Sections node. LoadData copies those elements into a private FLP
 * selection and a 0 to 10 decimal spinner. The button on the location text box replaces the
 * selection through GetFLP, and UpdateData writes the selection and the spinner back into the same
 * elements. Change events set IsDirty, but LoadData raises IsLoadingData around its own writes so
 * that loading a report does not count as an edit.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    #region frmColumn9
    /// <summary>
    /// Setup dialog for column 9, the maximum turbidity column, stored as the C9.* elements under
    /// CyvaRix/Data/Sections.
    /// </summary>
    public class frmColumn9 : baseReportDialog
    {
        #region Form Definition

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// This is the stored selection. The read-only text box only shows its ToString(), and
        /// UpdateData writes FacName, LocName and ParName from this object, never from the box
        /// text.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumn9()
        : base()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent, so the designer's initial
            // property values never reach OnUpdate.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        #endregion

        #region Data Handling

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag is set before any control is written. The TextChanged and ValueChanged
                // events raised below then reach OnUpdate while it is up and leave IsDirty
                // untouched. It is cleared again even when the Sections node is missing.
                IsLoadingData = true;
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (xnode != null)
                {

                    _flp = new FLP(xnode.SelectNodeTextOrReportError("C9.FacName"),
                               xnode.SelectNodeTextOrReportError("C9.LocName"),
                               xnode.SelectNodeTextOrReportError("C9.ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int i;
                    // Text that does not parse as an integer, such as "abc", sets the spinner to
                    // 0. Text "3" parses to 3 and sets the spinner to 3. The spinner's range is 0
                    // to 10.
                    if (int.TryParse(xnode.SelectNodeTextOrReportError("C9.Decimal"), out i))
                    {
                        nupdnDecimal.Value = i;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (xnode != null)
                {
                    #region Facility Name
                    XmlNode firstLocationNode;
                    // Each element is written only if it already exists. A missing element is
                    // skipped and not created, so that part of the selection is not saved.
                    firstLocationNode = xnode.SelectSingleNode("C9.FacName");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = _flp.FacName;

                    firstLocationNode = xnode.SelectSingleNode("C9.LocName");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = _flp.LocName;

                    firstLocationNode = xnode.SelectSingleNode("C9.ParName");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = _flp.ParName;

                    firstLocationNode = xnode.SelectSingleNode("C9.Decimal");
                    // A spinner value of 3 is written as "3", which int.TryParse in LoadData reads
                    // back as 3.
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = nupdnDecimal.Value.ToString();

                    #endregion
                }
            }
            // The same document instance is returned, changed in place. A null ReportSource is
            // returned as null without any work.
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear resets the selection, the box and the spinner. Writing the box and the spinner
            // raises their change events whenever the value actually changes, so a Reset outside a
            // load marks the dialog dirty.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        #endregion

        #region Event Handlers

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection. A null result leaves both the selection and
            // the displayed text unchanged. A non-null result replaces the selection and refreshes
            // the box.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Any control change outside LoadData marks the dialog as edited. During LoadData the
            // IsLoadingData flag suppresses this.
            if (!IsLoadingData) { IsDirty = true; }
        }
        #endregion
        #region Class Clean-up and Handling

        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not from the
            // finalizer. The base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated Code

        /// <summary>
        /// The location box is read-only, so the user cannot type a selection and sets it through
        /// the OnButtonClick handler. The spinner's Maximum is the decimal 10 (low word 10, no
        /// scale, positive), with the default Minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(96, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Raw Water Quality";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 104);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(126, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Maximum Turbidity (NTU)";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 120);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumn9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn9";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
    #endregion
    #region frmColumn10
    /// <summary>
    /// This class behaves the same as frmColumn9 but reads and writes the C10.* elements instead of
    /// C9.*. Its description label reads minimum rather than maximum turbidity. The two classes
    /// share no code, so a change to one must be repeated in the other.
    /// </summary>
    public class frmColumn10 : baseReportDialog
    {
        #region Form Definition

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

        private FLP _flp = new FLP();

        public frmColumn10()
        : base()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        #endregion

        #region Data Handling

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (xnode != null)
                {

                    // The three name elements are read with the C10. prefix. Here and in
                    // UpdateData they must stay matched to the same element names.
                    _flp = new FLP(xnode.SelectNodeTextOrReportError("C10.FacName"),
                               xnode.SelectNodeTextOrReportError("C10.LocName"),
                               xnode.SelectNodeTextOrReportError("C10.ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    int i;
                    if (int.TryParse(xnode.SelectNodeTextOrReportError("C10.Decimal"), out i))
                    {
                        nupdnDecimal.Value = i;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (xnode != null)
                {
                    #region Facility Name
                    XmlNode firstLocationNode;
                    firstLocationNode = xnode.SelectSingleNode("C10.FacName");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = _flp.FacName;

                    firstLocationNode = xnode.SelectSingleNode("C10.LocName");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = _flp.LocName;

                    firstLocationNode = xnode.SelectSingleNode("C10.ParName");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = _flp.ParName;

                    firstLocationNode = xnode.SelectSingleNode("C10.Decimal");
                    if (firstLocationNode != null)
                        firstLocationNode.InnerText = nupdnDecimal.Value.ToString();

                    #endregion
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        #endregion

        #region Event Handlers

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // As in frmColumn9, a null result from GetFLP keeps the current selection and text.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData) { IsDirty = true; }
        }
        #endregion
        #region Class Clean-up and Handling

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated Code

        private void InitializeComponent()
        {
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(96, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Raw Water Quality";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 104);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(123, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Minimum Turbidity (NTU)";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 120);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumn10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn10";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
    #endregion
}
