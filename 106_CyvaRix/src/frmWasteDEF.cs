/*
 * Edits three parallel sets of waste report settings, D, E and F, kept in the Waste4, Waste5 and
 * Waste6 nodes under CyvaRix/Data of an XML report document. LoadData reads each node's FacName,
 * LocName and ParName into an FLP field and its Label and Units into text boxes, and UpdateData
 * later writes those fields and boxes back into the same nodes. The FLP fields, not the read-only
 * boxes that display them, are the values saved; they change only through LoadData, Clear or the
 * GetFLP button handlers. Text changes feed OnUpdate, which uses the inherited IsLoadingData and
 * IsDirty flags to track unsaved edits.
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
    /// Report dialog for the other solid wastes D, E and F.
    /// </summary>
    public class frmWasteDEF : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The controls form three identical groups, suffixed D, E and F, each with a label box, a
        /// units box and a facility/location/parameter box; every method below handles them in D,
        /// E, F order, mapped to Waste4, Waste5 and Waste6.
        /// </summary>
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtUnitsF;
        private System.Windows.Forms.Label lblUnitsF;
        private System.Windows.Forms.TextBox txtLabelF;
        private System.Windows.Forms.Label lblLabelF;
        private System.Windows.Forms.Label lblLocationParameterF;
        /// <summary>
        /// Read-only in the designer, so its text is set only by code; its button raises
        /// OnButtonClick, handled below.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameterF;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtUnitsE;
        private System.Windows.Forms.Label lblUnitsE;
        private System.Windows.Forms.TextBox txtLabelE;
        private System.Windows.Forms.Label lblLabelE;
        private System.Windows.Forms.Label lblLocationParameterE;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterE;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtUnitsD;
        private System.Windows.Forms.Label lblUnitsD;
        private System.Windows.Forms.TextBox txtLabelD;
        private System.Windows.Forms.Label lblLabelD;
        private System.Windows.Forms.Label lblLocationParameterD;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterD;

        /// <summary>
        /// Each FLP starts as a default instance, so UpdateData and GetFLP always get a value even
        /// when LoadData finds no matching node.
        /// </summary>
        private FLP _flpD = new FLP();        // Module level FLP
        private FLP _flpE = new FLP();        // Module level FLP
        private FLP _flpF = new FLP();        // Module level FLP

        /// <summary>
        /// The TextChanged handlers are attached after InitializeComponent, so only later text
        /// changes reach OnUpdate; all nine edit boxes share that one handler.
        /// </summary>
        public frmWasteDEF()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            txtLabelD.TextChanged += new System.EventHandler(OnUpdate);
            txtUnitsD.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameterD.TextChanged += new System.EventHandler(OnUpdate);

            txtLabelE.TextChanged += new System.EventHandler(OnUpdate);
            txtUnitsE.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameterE.TextChanged += new System.EventHandler(OnUpdate);

            txtLabelF.TextChanged += new System.EventHandler(OnUpdate);
            txtUnitsF.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameterF.TextChanged += new System.EventHandler(OnUpdate);
        }

        /// <summary>
        /// A null document does nothing, and a missing Waste node leaves that group's FLP field and
        /// boxes exactly as they were before the call.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode root;

            lblColumn.Text = "Other Solid Wastes: D,E,F";

            if (ReportSource != null)
            {
                root = ReportSource.SelectSingleNode("CyvaRix/Data/Waste4");
                if (root != null)
                {
                    // The FLP is built from the three child texts and the box shows only its
                    // ToString form; that display text is never parsed back, so the field must
                    // stay in step with it.
                    _flpD = new FLP(root.SelectNodeTextOrReportError("FacName"), root.SelectNodeTextOrReportError("LocName"), root.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameterD.Text = _flpD.ToString();

                    txtLabelD.Text = root.SelectNodeTextOrReportError("Label");
                    txtUnitsD.Text = root.SelectNodeTextOrReportError("Units");
                }

                root = ReportSource.SelectSingleNode("CyvaRix/Data/Waste5");
                if (root != null)
                {
                    _flpE = new FLP(root.SelectNodeTextOrReportError("FacName"), root.SelectNodeTextOrReportError("LocName"), root.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameterE.Text = _flpE.ToString();

                    txtLabelE.Text = root.SelectNodeTextOrReportError("Label");
                    txtUnitsE.Text = root.SelectNodeTextOrReportError("Units");
                }

                root = ReportSource.SelectSingleNode("CyvaRix/Data/Waste6");
                if (root != null)
                {
                    _flpF = new FLP(root.SelectNodeTextOrReportError("FacName"), root.SelectNodeTextOrReportError("LocName"), root.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameterF.Text = _flpF.ToString();

                    txtLabelF.Text = root.SelectNodeTextOrReportError("Label");
                    txtUnitsF.Text = root.SelectNodeTextOrReportError("Units");
                }
            }
        }

        /// <summary>
        /// Changes are made in place on the given document, which is also returned; a null document
        /// comes back as null untouched. Only nodes that already exist are written, none are
        /// created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode root;
            XmlNode node;

            if (ReportSource != null)
            {
                // Update the D info
                root = ReportSource.SelectSingleNode("CyvaRix/Data/Waste4");
                if (root != null)
                {
                    XmlNode xnFac = root.SelectSingleNode("FacName");
                    XmlNode xnLoc = root.SelectSingleNode("LocName");
                    XmlNode xnPar = root.SelectSingleNode("ParName");
                    // The three FLP parts are written together or not at all: if any of FacName,
                    // LocName or ParName is missing, none is changed, while Label and Units below
                    // are still written on their own.
                    if (xnFac != null && xnLoc != null && xnPar != null)
                    {
                        xnFac.InnerText = _flpD.FacName;
                        xnLoc.InnerText = _flpD.LocName;
                        xnPar.InnerText = _flpD.ParName;
                    }

                    node = root.SelectSingleNode("Label");
                    if (node != null)
                    {
                        node.InnerText = txtLabelD.Text;
                    }

                    node = root.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnitsD.Text;
                    }
                }

                // Update the E info
                root = ReportSource.SelectSingleNode("CyvaRix/Data/Waste5");
                if (root != null)
                {
                    XmlNode xnFac = root.SelectSingleNode("FacName");
                    XmlNode xnLoc = root.SelectSingleNode("LocName");
                    XmlNode xnPar = root.SelectSingleNode("ParName");
                    if (xnFac != null && xnLoc != null && xnPar != null)
                    {
                        xnFac.InnerText = _flpE.FacName;
                        xnLoc.InnerText = _flpE.LocName;
                        xnPar.InnerText = _flpE.ParName;
                    }

                    node = root.SelectSingleNode("Label");
                    if (node != null)
                    {
                        node.InnerText = txtLabelE.Text;
                    }

                    node = root.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnitsE.Text;
                    }
                }

                // Update the F info
                root = ReportSource.SelectSingleNode("CyvaRix/Data/Waste6");
                if (root != null)
                {
                    XmlNode xnFac = root.SelectSingleNode("FacName");
                    XmlNode xnLoc = root.SelectSingleNode("LocName");
                    XmlNode xnPar = root.SelectSingleNode("ParName");
                    if (xnFac != null && xnLoc != null && xnPar != null)
                    {
                        xnFac.InnerText = _flpF.FacName;
                        xnLoc.InnerText = _flpF.LocName;
                        xnPar.InnerText = _flpF.ParName;
                    }

                    node = root.SelectSingleNode("Label");
                    if (node != null)
                    {
                        node.InnerText = txtLabelF.Text;
                    }

                    node = root.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnitsF.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// TextBox treats a null Text as empty, so each box ends up blank. Any box whose text
        /// actually changes raises TextChanged, so OnUpdate marks the dialog dirty unless
        /// IsLoadingData is set.
        /// </summary>
        public override void Clear()
        {
            _flpD = new FLP();
            _flpE = new FLP();
            _flpF = new FLP();

            this.txtLabelD.Text = null;
            this.txtUnitsD.Text = null;
            this.atbLocationParameterD.Text = null;

            this.txtLabelE.Text = null;
            this.txtUnitsE.Text = null;
            this.atbLocationParameterE.Text = null;

            this.txtLabelF.Text = null;
            this.txtUnitsF.Text = null;
            this.atbLocationParameterF.Text = null;
        }

        /// <summary>
        /// GetFLP is given the current FLP; a null result means the choice was cancelled and
        /// nothing changes. A new FLP built from the result is stored rather than the returned
        /// object itself.
        /// </summary>
        private void atbLocationParameterD_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flpTemp = GetFLP(_flpD);
            if (flpTemp != null)     // Not Cancelled
            {
                // IsLoadingData is raised while the box text is set so OnUpdate ignores that
                // TextChanged, and IsDirty is then set directly, once.
                IsLoadingData = true;
                _flpD = new FLP(flpTemp);
                this.atbLocationParameterD.Text = _flpD.ToString();
                IsLoadingData = false;
                IsDirty = true;
            }
        }

        private void atbLocationParameterE_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flpTemp = GetFLP(_flpE);
            if (flpTemp != null)     // Not Cancelled
            {
                // This handler leaves IsLoadingData as it is, so the text assignment below reaches
                // OnUpdate, which sets IsDirty only if IsLoadingData is false at that moment.
                _flpE = new FLP(flpTemp);
                this.atbLocationParameterE.Text = _flpE.ToString();
            }
        }

        private void atbLocationParameterF_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flpTemp = GetFLP(_flpF);
            if (flpTemp != null) // Not Cancelled
            {
                // Same flow as the E handler: the new FLP is stored first, then its ToString form
                // is shown, and the dirty flag comes only from OnUpdate.
                _flpF = new FLP(flpTemp);
                this.atbLocationParameterF.Text = _flpF.ToString();
            }
        }

        /// <summary>
        /// Reset goes through Clear, so it empties all three groups at once, FLP fields included,
        /// not only the group nearest the button.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // IsLoadingData lets code fill boxes without the change counting as a user edit; once
            // IsDirty is set here it is never cleared in this class.
            if (!IsLoadingData) { IsDirty = true; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not from a
            // finalizer, and the base class is always disposed afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtUnitsF = new System.Windows.Forms.TextBox();
            this.lblUnitsF = new System.Windows.Forms.Label();
            this.txtLabelF = new System.Windows.Forms.TextBox();
            this.lblLabelF = new System.Windows.Forms.Label();
            this.lblLocationParameterF = new System.Windows.Forms.Label();
            this.atbLocationParameterF = new ZendeLia.ZendeLiaTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtUnitsE = new System.Windows.Forms.TextBox();
            this.lblUnitsE = new System.Windows.Forms.Label();
            this.txtLabelE = new System.Windows.Forms.TextBox();
            this.lblLabelE = new System.Windows.Forms.Label();
            this.lblLocationParameterE = new System.Windows.Forms.Label();
            this.atbLocationParameterE = new ZendeLia.ZendeLiaTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUnitsD = new System.Windows.Forms.TextBox();
            this.lblUnitsD = new System.Windows.Forms.Label();
            this.txtLabelD = new System.Windows.Forms.TextBox();
            this.lblLabelD = new System.Windows.Forms.Label();
            this.lblLocationParameterD = new System.Windows.Forms.Label();
            this.atbLocationParameterD = new ZendeLia.ZendeLiaTextBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(131, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Other Solid Wastes: D,E,F";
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtUnitsF);
            this.groupBox3.Controls.Add(this.lblUnitsF);
            this.groupBox3.Controls.Add(this.txtLabelF);
            this.groupBox3.Controls.Add(this.lblLabelF);
            this.groupBox3.Controls.Add(this.lblLocationParameterF);
            this.groupBox3.Controls.Add(this.atbLocationParameterF);
            this.groupBox3.Location = new System.Drawing.Point(12, 364);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 113);
            this.groupBox3.TabIndex = 108;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "F.";
            // 
            // txtUnitsF
            // 
            this.txtUnitsF.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsF.Name = "txtUnitsF";
            this.txtUnitsF.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsF.TabIndex = 3;
            // 
            // lblUnitsF
            // 
            this.lblUnitsF.AutoSize = true;
            this.lblUnitsF.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsF.Name = "lblUnitsF";
            this.lblUnitsF.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsF.TabIndex = 2;
            this.lblUnitsF.Text = "Units:";
            // 
            // txtLabelF
            // 
            this.txtLabelF.Location = new System.Drawing.Point(9, 37);
            this.txtLabelF.Name = "txtLabelF";
            this.txtLabelF.Size = new System.Drawing.Size(220, 20);
            this.txtLabelF.TabIndex = 1;
            // 
            // lblLabelF
            // 
            this.lblLabelF.AutoSize = true;
            this.lblLabelF.Location = new System.Drawing.Point(6, 21);
            this.lblLabelF.Name = "lblLabelF";
            this.lblLabelF.Size = new System.Drawing.Size(36, 13);
            this.lblLabelF.TabIndex = 0;
            this.lblLabelF.Text = "Label:";
            // 
            // lblLocationParameterF
            // 
            this.lblLocationParameterF.AutoSize = true;
            this.lblLocationParameterF.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterF.Name = "lblLocationParameterF";
            this.lblLocationParameterF.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterF.TabIndex = 4;
            this.lblLocationParameterF.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterF
            // 
            this.atbLocationParameterF.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterF.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterF.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterF.Name = "atbLocationParameterF";
            this.atbLocationParameterF.ReadOnly = true;
            this.atbLocationParameterF.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterF.TabIndex = 5;
            this.atbLocationParameterF.OnButtonClick += new System.EventHandler(this.atbLocationParameterF_OnButtonClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtUnitsE);
            this.groupBox2.Controls.Add(this.lblUnitsE);
            this.groupBox2.Controls.Add(this.txtLabelE);
            this.groupBox2.Controls.Add(this.lblLabelE);
            this.groupBox2.Controls.Add(this.lblLocationParameterE);
            this.groupBox2.Controls.Add(this.atbLocationParameterE);
            this.groupBox2.Location = new System.Drawing.Point(12, 225);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 113);
            this.groupBox2.TabIndex = 107;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "E.";
            // 
            // txtUnitsE
            // 
            this.txtUnitsE.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsE.Name = "txtUnitsE";
            this.txtUnitsE.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsE.TabIndex = 3;
            // 
            // lblUnitsE
            // 
            this.lblUnitsE.AutoSize = true;
            this.lblUnitsE.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsE.Name = "lblUnitsE";
            this.lblUnitsE.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsE.TabIndex = 2;
            this.lblUnitsE.Text = "Units:";
            // 
            // txtLabelE
            // 
            this.txtLabelE.Location = new System.Drawing.Point(9, 37);
            this.txtLabelE.Name = "txtLabelE";
            this.txtLabelE.Size = new System.Drawing.Size(220, 20);
            this.txtLabelE.TabIndex = 1;
            // 
            // lblLabelE
            // 
            this.lblLabelE.AutoSize = true;
            this.lblLabelE.Location = new System.Drawing.Point(6, 21);
            this.lblLabelE.Name = "lblLabelE";
            this.lblLabelE.Size = new System.Drawing.Size(36, 13);
            this.lblLabelE.TabIndex = 0;
            this.lblLabelE.Text = "Label:";
            // 
            // lblLocationParameterE
            // 
            this.lblLocationParameterE.AutoSize = true;
            this.lblLocationParameterE.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterE.Name = "lblLocationParameterE";
            this.lblLocationParameterE.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterE.TabIndex = 4;
            this.lblLocationParameterE.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterE
            // 
            this.atbLocationParameterE.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterE.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterE.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterE.Name = "atbLocationParameterE";
            this.atbLocationParameterE.ReadOnly = true;
            this.atbLocationParameterE.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterE.TabIndex = 5;
            this.atbLocationParameterE.OnButtonClick += new System.EventHandler(this.atbLocationParameterE_OnButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUnitsD);
            this.groupBox1.Controls.Add(this.lblUnitsD);
            this.groupBox1.Controls.Add(this.txtLabelD);
            this.groupBox1.Controls.Add(this.lblLabelD);
            this.groupBox1.Controls.Add(this.lblLocationParameterD);
            this.groupBox1.Controls.Add(this.atbLocationParameterD);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 113);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "D.";
            // 
            // txtUnitsD
            // 
            this.txtUnitsD.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsD.Name = "txtUnitsD";
            this.txtUnitsD.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsD.TabIndex = 3;
            // 
            // lblUnitsD
            // 
            this.lblUnitsD.AutoSize = true;
            this.lblUnitsD.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsD.Name = "lblUnitsD";
            this.lblUnitsD.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsD.TabIndex = 2;
            this.lblUnitsD.Text = "Units:";
            // 
            // txtLabelD
            // 
            this.txtLabelD.Location = new System.Drawing.Point(9, 37);
            this.txtLabelD.Name = "txtLabelD";
            this.txtLabelD.Size = new System.Drawing.Size(220, 20);
            this.txtLabelD.TabIndex = 1;
            // 
            // lblLabelD
            // 
            this.lblLabelD.AutoSize = true;
            this.lblLabelD.Location = new System.Drawing.Point(6, 21);
            this.lblLabelD.Name = "lblLabelD";
            this.lblLabelD.Size = new System.Drawing.Size(36, 13);
            this.lblLabelD.TabIndex = 0;
            this.lblLabelD.Text = "Label:";
            // 
            // lblLocationParameterD
            // 
            this.lblLocationParameterD.AutoSize = true;
            this.lblLocationParameterD.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterD.Name = "lblLocationParameterD";
            this.lblLocationParameterD.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterD.TabIndex = 4;
            this.lblLocationParameterD.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterD
            // 
            this.atbLocationParameterD.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterD.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterD.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterD.Name = "atbLocationParameterD";
            this.atbLocationParameterD.ReadOnly = true;
            this.atbLocationParameterD.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterD.TabIndex = 5;
            this.atbLocationParameterD.OnButtonClick += new System.EventHandler(this.atbLocationParameterD_OnButtonClick);
            // 
            // frmWasteDEF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWasteDEF";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmWasteDEF";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
