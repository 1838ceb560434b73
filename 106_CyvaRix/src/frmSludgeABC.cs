/*
 * Edits three parallel entries, A, B and C, stored under CyvaRix/Data/Sludge1, Sludge2 and Sludge3
 * of an XML report. Each entry has a FacName/LocName/ParName triple, kept in an FLP field and
 * shown read-only, plus a Label and a Units value edited in text boxes. LoadData copies the XML
 * into the fields and boxes while IsLoadingData is raised, so OnUpdate does not set IsDirty for
 * those changes. UpdateData later writes the fields and box text back into the nodes that already
 * exist. Clear, which the Reset button calls, empties all of it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmSludgeABC : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtUnitsC;
        private System.Windows.Forms.Label lblUnitsC;
        private System.Windows.Forms.TextBox txtLabelC;
        private System.Windows.Forms.Label lblLabelC;
        private System.Windows.Forms.Label lblLocationParameterC;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterC;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtUnitsB;
        private System.Windows.Forms.Label lblUnitsB;
        private System.Windows.Forms.TextBox txtLabelB;
        private System.Windows.Forms.Label lblLabelB;
        private System.Windows.Forms.Label lblLocationParameterB;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtUnitsA;
        private System.Windows.Forms.Label lblUnitsA;
        private System.Windows.Forms.TextBox txtLabelA;
        private System.Windows.Forms.Label lblLabelA;
        private System.Windows.Forms.Label lblLocationParameterA;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterA;
        /// <summary>
        /// These fields are set only from new expressions, so they are never null. UpdateData can
        /// read FacName, LocName and ParName from them even when LoadData found no matching node.
        /// </summary>
        private ZendeLia.FLP _flpA = new ZendeLia.FLP();
        private ZendeLia.FLP _flpB = new ZendeLia.FLP();
        private ZendeLia.FLP _flpC = new ZendeLia.FLP();

        /// <summary>
        /// Every Label, Units and location box shares the single OnUpdate handler for change
        /// tracking.
        /// </summary>
        public frmSludgeABC()
        {
            // Handlers can be attached only after InitializeComponent, because the controls are
            // created there.
            InitializeComponent();
            txtLabelA.TextChanged += new System.EventHandler(OnUpdate);
            txtUnitsA.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameterA.TextChanged += new System.EventHandler(OnUpdate);
            txtLabelB.TextChanged += new System.EventHandler(OnUpdate);
            txtUnitsB.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameterB.TextChanged += new System.EventHandler(OnUpdate);
            txtLabelC.TextChanged += new System.EventHandler(OnUpdate);
            txtUnitsC.TextChanged += new System.EventHandler(OnUpdate);
            atbLocationParameterC.TextChanged += new System.EventHandler(OnUpdate);
        }

        #region Loading and Updating Data
        /// <summary>
        /// ItemID is not read. The three entries are handled the same way, and each one
        /// independently. A missing SludgeN node leaves that entry's field and boxes as they were,
        /// so stale values from an earlier load survive unless Clear ran first.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // This runs even when ReportSource is null. In that case it is the only change made.
            lblColumn.Text = "Sludge Removed From Plant: A,B,C";

            if (ReportSource != null)
            {
                // Setting the box texts below fires TextChanged. The flag makes OnUpdate skip
                // marking the dialog dirty, so loading alone never counts as an edit.
                IsLoadingData = true;
                XmlNode xn = null;

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge1");
                if (xn != null)
                {
                    // The triple is read into the field. The read-only box only shows its ToString
                    // form, and UpdateData writes from the field rather than from the box text.
                    _flpA = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "FacName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "LocName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "ParName"));
                    atbLocationParameterA.Text = _flpA.ToString();
                    txtLabelA.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "Label");
                    txtUnitsA.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "Units");
                }

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge2");
                if (xn != null)
                {
                    _flpB = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "FacName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "LocName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "ParName"));
                    atbLocationParameterB.Text = _flpB.ToString();
                    txtLabelB.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "Label");
                    txtUnitsB.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "Units");
                }

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge3");
                if (xn != null)
                {
                    _flpC = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "FacName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "LocName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "ParName"));
                    atbLocationParameterC.Text = _flpC.ToString();
                    txtLabelC.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "Label");
                    txtUnitsC.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xn, "Units");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// The document is changed in place and the same reference is returned; a null input
        /// returns null. No nodes are created, so values for a missing SludgeN node or a missing
        /// child are dropped without notice.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xn;
                XmlNode xnTest = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge1");
                if (xnTest != null)
                {
                    XmlNode xnFacName = xnTest.SelectSingleNode("FacName");
                    XmlNode xnLocName = xnTest.SelectSingleNode("LocName");
                    XmlNode xnParName = xnTest.SelectSingleNode("ParName");
                    // The triple is written only if all three child nodes exist. If only LocName
                    // is missing, for example, FacName and ParName are left untouched too.
                    if (xnFacName != null && xnLocName != null && xnParName != null)
                    {
                        xnFacName.InnerText = _flpA.FacName;
                        xnLocName.InnerText = _flpA.LocName;
                        xnParName.InnerText = _flpA.ParName;
                    }

                    // Label and Units are each checked on their own, so either one can be written
                    // when the other is absent.
                    xn = xnTest.SelectSingleNode("Label");
                    if (xn != null)
                    {
                        xn.InnerText = txtLabelA.Text;
                    }

                    xn = xnTest.SelectSingleNode("Units");
                    if (xn != null)
                    {
                        xn.InnerText = txtUnitsA.Text;
                    }
                }

                xnTest = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge2");
                if (xnTest != null)
                {
                    XmlNode xnFacName = xnTest.SelectSingleNode("FacName");
                    XmlNode xnLocName = xnTest.SelectSingleNode("LocName");
                    XmlNode xnParName = xnTest.SelectSingleNode("ParName");
                    if (xnFacName != null && xnLocName != null && xnParName != null)
                    {
                        xnFacName.InnerText = _flpB.FacName;
                        xnLocName.InnerText = _flpB.LocName;
                        xnParName.InnerText = _flpB.ParName;
                    }

                    xn = xnTest.SelectSingleNode("Label");
                    if (xn != null)
                    {
                        xn.InnerText = txtLabelB.Text;
                    }

                    xn = xnTest.SelectSingleNode("Units");
                    if (xn != null)
                    {
                        xn.InnerText = txtUnitsB.Text;
                    }
                }


                xnTest = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge3");
                if (xnTest != null)
                {
                    XmlNode xnFacName = xnTest.SelectSingleNode("FacName");
                    XmlNode xnLocName = xnTest.SelectSingleNode("LocName");
                    XmlNode xnParName = xnTest.SelectSingleNode("ParName");
                    if (xnFacName != null && xnLocName != null && xnParName != null)
                    {
                        xnFacName.InnerText = _flpC.FacName;
                        xnLocName.InnerText = _flpC.LocName;
                        xnParName.InnerText = _flpC.ParName;
                    }

                    xn = xnTest.SelectSingleNode("Label");
                    if (xn != null)
                    {
                        xn.InnerText = txtLabelC.Text;
                    }

                    xn = xnTest.SelectSingleNode("Units");
                    if (xn != null)
                    {
                        xn.InnerText = txtUnitsC.Text;
                    }
                }
            }
            // The caller receives the same object it passed in.
            return ReportSource;
        }
        #endregion

        /// <summary>
        /// The fields go back to default FLP instances, matching their initial state. Any box that
        /// held text raises TextChanged when emptied, so Clear called outside a load sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            _flpA = new ZendeLia.FLP();
            _flpB = new ZendeLia.FLP();
            _flpC = new ZendeLia.FLP();
            txtLabelA.Text = null;
            txtUnitsA.Text = null;
            atbLocationParameterA.Text = null;
            txtLabelB.Text = null;
            txtUnitsB.Text = null;
            atbLocationParameterB.Text = null;
            txtLabelC.Text = null;
            txtUnitsC.Text = null;
            atbLocationParameterC.Text = null;
        }

        /// <summary>
        /// GetFLP receives the current selection. A null result means no new choice, and the field
        /// and box keep their values.
        /// </summary>
        private void atbLocationParameterA_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flpurl = GetFLP(_flpA);
            if (flpurl != null)
            {
                // A new FLP is built from the returned one rather than being stored directly, and
                // then the read-only box is refreshed to show it.
                _flpA = new ZendeLia.FLP(flpurl);
                atbLocationParameterA.Text = _flpA.ToString();
            }
        }

        private void atbLocationParameterB_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flpurl = GetFLP(_flpB);
            if (flpurl != null)
            {
                _flpB = new ZendeLia.FLP(flpurl);
                atbLocationParameterB.Text = _flpB.ToString();
            }
        }

        private void atbLocationParameterC_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flpurl = GetFLP(_flpC);
            if (flpurl != null)
            {
                _flpC = new ZendeLia.FLP(flpurl);
                atbLocationParameterC.Text = _flpC.ToString();
            }
        }

        #region Event Handling
        /// <summary>
        /// Reset reuses Clear, so it also sets IsDirty whenever any box had content.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // This flag alone separates user edits from LoadData's own assignments.
            if (!IsLoadingData) IsDirty = true;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing is false, only the base class runs its cleanup.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Groups A, B and C are stacked at y 86, 225 and 364 with identical inner layouts. The
        /// location boxes are read-only in Modal mode and are changed only through their button
        /// handlers. Reset has TabStop off, so keyboard tabbing skips it.
        /// </summary>
        private void InitializeComponent() {
            lblColumn = new Label();
            btnReset = new Button();
            groupBox3 = new GroupBox();
            txtUnitsC = new TextBox();
            lblUnitsC = new Label();
            txtLabelC = new TextBox();
            lblLabelC = new Label();
            lblLocationParameterC = new Label();
            atbLocationParameterC = new ZendeLia.ZendeLiaTextBox();
            groupBox2 = new GroupBox();
            txtUnitsB = new TextBox();
            lblUnitsB = new Label();
            txtLabelB = new TextBox();
            lblLabelB = new Label();
            lblLocationParameterB = new Label();
            atbLocationParameterB = new ZendeLia.ZendeLiaTextBox();
            groupBox1 = new GroupBox();
            txtUnitsA = new TextBox();
            lblUnitsA = new Label();
            txtLabelA = new TextBox();
            lblLabelA = new Label();
            lblLocationParameterA = new Label();
            atbLocationParameterA = new ZendeLia.ZendeLiaTextBox();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new Size(175, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Sludge Removed From Plant: A,B,C";
            // 
            // btnReset
            // 
            btnReset.Location = new Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(55, 23);
            btnReset.TabIndex = 99;
            btnReset.TabStop = false;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new EventHandler(btnReset_Click);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(txtUnitsC);
            groupBox3.Controls.Add(lblUnitsC);
            groupBox3.Controls.Add(txtLabelC);
            groupBox3.Controls.Add(lblLabelC);
            groupBox3.Controls.Add(lblLocationParameterC);
            groupBox3.Controls.Add(atbLocationParameterC);
            groupBox3.Location = new Point(12, 364);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(348, 113);
            groupBox3.TabIndex = 105;
            groupBox3.TabStop = false;
            groupBox3.Text = "C.";
            // 
            // txtUnitsC
            // 
            txtUnitsC.Location = new Point(237, 37);
            txtUnitsC.Name = "txtUnitsC";
            txtUnitsC.Size = new Size(105, 20);
            txtUnitsC.TabIndex = 3;
            // 
            // lblUnitsC
            // 
            lblUnitsC.AutoSize = true;
            lblUnitsC.Location = new Point(234, 21);
            lblUnitsC.Name = "lblUnitsC";
            lblUnitsC.Size = new Size(34, 13);
            lblUnitsC.TabIndex = 2;
            lblUnitsC.Text = "Units:";
            // 
            // txtLabelC
            // 
            txtLabelC.Location = new Point(9, 37);
            txtLabelC.Name = "txtLabelC";
            txtLabelC.Size = new Size(220, 20);
            txtLabelC.TabIndex = 1;
            // 
            // lblLabelC
            // 
            lblLabelC.AutoSize = true;
            lblLabelC.Location = new Point(6, 21);
            lblLabelC.Name = "lblLabelC";
            lblLabelC.Size = new Size(36, 13);
            lblLabelC.TabIndex = 0;
            lblLabelC.Text = "Label:";
            // 
            // lblLocationParameterC
            // 
            lblLocationParameterC.AutoSize = true;
            lblLocationParameterC.Location = new Point(6, 65);
            lblLocationParameterC.Name = "lblLocationParameterC";
            lblLocationParameterC.Size = new Size(137, 13);
            lblLocationParameterC.TabIndex = 4;
            lblLocationParameterC.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterC
            // 
            atbLocationParameterC.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameterC.BackColor = SystemColors.ButtonFace;
            atbLocationParameterC.Location = new Point(9, 81);
            atbLocationParameterC.Name = "atbLocationParameterC";
            atbLocationParameterC.ReadOnly = true;
            atbLocationParameterC.Size = new Size(333, 20);
            atbLocationParameterC.TabIndex = 5;
            atbLocationParameterC.OnButtonClick += new EventHandler(atbLocationParameterC_OnButtonClick);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(txtUnitsB);
            groupBox2.Controls.Add(lblUnitsB);
            groupBox2.Controls.Add(txtLabelB);
            groupBox2.Controls.Add(lblLabelB);
            groupBox2.Controls.Add(lblLocationParameterB);
            groupBox2.Controls.Add(atbLocationParameterB);
            groupBox2.Location = new Point(12, 225);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(348, 113);
            groupBox2.TabIndex = 104;
            groupBox2.TabStop = false;
            groupBox2.Text = "B.";
            // 
            // txtUnitsB
            // 
            txtUnitsB.Location = new Point(237, 37);
            txtUnitsB.Name = "txtUnitsB";
            txtUnitsB.Size = new Size(105, 20);
            txtUnitsB.TabIndex = 3;
            // 
            // lblUnitsB
            // 
            lblUnitsB.AutoSize = true;
            lblUnitsB.Location = new Point(234, 21);
            lblUnitsB.Name = "lblUnitsB";
            lblUnitsB.Size = new Size(34, 13);
            lblUnitsB.TabIndex = 2;
            lblUnitsB.Text = "Units:";
            // 
            // txtLabelB
            // 
            txtLabelB.Location = new Point(9, 37);
            txtLabelB.Name = "txtLabelB";
            txtLabelB.Size = new Size(220, 20);
            txtLabelB.TabIndex = 1;
            // 
            // lblLabelB
            // 
            lblLabelB.AutoSize = true;
            lblLabelB.Location = new Point(6, 21);
            lblLabelB.Name = "lblLabelB";
            lblLabelB.Size = new Size(36, 13);
            lblLabelB.TabIndex = 0;
            lblLabelB.Text = "Label:";
            // 
            // lblLocationParameterB
            // 
            lblLocationParameterB.AutoSize = true;
            lblLocationParameterB.Location = new Point(6, 65);
            lblLocationParameterB.Name = "lblLocationParameterB";
            lblLocationParameterB.Size = new Size(137, 13);
            lblLocationParameterB.TabIndex = 4;
            lblLocationParameterB.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterB
            // 
            atbLocationParameterB.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameterB.BackColor = SystemColors.ButtonFace;
            atbLocationParameterB.Location = new Point(9, 81);
            atbLocationParameterB.Name = "atbLocationParameterB";
            atbLocationParameterB.ReadOnly = true;
            atbLocationParameterB.Size = new Size(333, 20);
            atbLocationParameterB.TabIndex = 5;
            atbLocationParameterB.OnButtonClick += new EventHandler(atbLocationParameterB_OnButtonClick);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtUnitsA);
            groupBox1.Controls.Add(lblUnitsA);
            groupBox1.Controls.Add(txtLabelA);
            groupBox1.Controls.Add(lblLabelA);
            groupBox1.Controls.Add(lblLocationParameterA);
            groupBox1.Controls.Add(atbLocationParameterA);
            groupBox1.Location = new Point(12, 86);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(348, 113);
            groupBox1.TabIndex = 103;
            groupBox1.TabStop = false;
            groupBox1.Text = "A.";
            // 
            // txtUnitsA
            // 
            txtUnitsA.Location = new Point(237, 37);
            txtUnitsA.Name = "txtUnitsA";
            txtUnitsA.Size = new Size(105, 20);
            txtUnitsA.TabIndex = 3;
            // 
            // lblUnitsA
            // 
            lblUnitsA.AutoSize = true;
            lblUnitsA.Location = new Point(234, 21);
            lblUnitsA.Name = "lblUnitsA";
            lblUnitsA.Size = new Size(34, 13);
            lblUnitsA.TabIndex = 2;
            lblUnitsA.Text = "Units:";
            // 
            // txtLabelA
            // 
            txtLabelA.Location = new Point(9, 37);
            txtLabelA.Name = "txtLabelA";
            txtLabelA.Size = new Size(220, 20);
            txtLabelA.TabIndex = 1;
            // 
            // lblLabelA
            // 
            lblLabelA.AutoSize = true;
            lblLabelA.Location = new Point(6, 21);
            lblLabelA.Name = "lblLabelA";
            lblLabelA.Size = new Size(36, 13);
            lblLabelA.TabIndex = 0;
            lblLabelA.Text = "Label:";
            // 
            // lblLocationParameterA
            // 
            lblLocationParameterA.AutoSize = true;
            lblLocationParameterA.Location = new Point(6, 65);
            lblLocationParameterA.Name = "lblLocationParameterA";
            lblLocationParameterA.Size = new Size(137, 13);
            lblLocationParameterA.TabIndex = 4;
            lblLocationParameterA.Text = "Facility:Location Parameter:";
            // 
            // atbLocationParameterA
            // 
            atbLocationParameterA.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameterA.BackColor = SystemColors.ButtonFace;
            atbLocationParameterA.Location = new Point(9, 81);
            atbLocationParameterA.Name = "atbLocationParameterA";
            atbLocationParameterA.ReadOnly = true;
            atbLocationParameterA.Size = new Size(333, 20);
            atbLocationParameterA.TabIndex = 5;
            atbLocationParameterA.OnButtonClick += new EventHandler(atbLocationParameterA_OnButtonClick);
            // 
            // frmSludgeABC
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(372, 535);
            ControlBox = false;
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btnReset);
            Controls.Add(lblColumn);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmSludgeABC";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmSludgeABC";
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
