/*
 * Edits three parallel entries, A, B and C, of a report XML document, stored under
 * CyvaRix/Data/Waste1, Waste2 and Waste3. Each entry has a Label, a Units value and a three-part
 * FacName/LocName/ParName value. The three-part value is held in an FLP field and shown only
 * through its ToString in a read-only box. LoadData fills the fields and boxes from the document
 * while IsLoadingData is raised, the user edits the text or picks a new three-part value through
 * the box's button, and UpdateData writes the boxes and FLP fields back into the same nodes. Every
 * text change outside a load sets IsDirty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmWasteABC.
    /// </summary>
    public class frmWasteABC : baseReportDialog
    {
        private IContainer components;
        private Label lblColumn;
        private Button btnReset;
        /// <summary>
        /// These three fields, not the text of the read-only boxes, are what UpdateData writes to
        /// FacName, LocName and ParName. They start as default FLP instances so UpdateData has a
        /// value to read even if LoadData found no node.
        /// </summary>
        private FLP _flpA = new FLP();
        private FLP _flpB = new FLP();
        private FLP _flpC = new FLP();
        private GroupBox groupBox3;
        private TextBox txtUnitsC;
        private Label lblUnitsC;
        private TextBox txtLabelC;
        private Label lblLabelC;
        private Label lblLocationParameterC;
        private ZendeLiaTextBox atbLocationParameterC;
        private GroupBox groupBox2;
        private TextBox txtUnitsB;
        private Label lblUnitsB;
        private TextBox txtLabelB;
        private Label lblLabelB;
        private Label lblLocationParameterB;
        private ZendeLiaTextBox atbLocationParameterB;
        private GroupBox groupBox1;
        private TextBox txtUnitsA;
        private Label lblUnitsA;
        private TextBox txtLabelA;
        private Label lblLabelA;
        private Label lblLocationParameterA;
        private ZendeLiaTextBox atbLocationParameterA;

        public frmWasteABC()
        {
            InitializeComponent();

            //Hook up event handlers.
            this.txtLabelA.TextChanged += OnUpdate;
            this.txtUnitsA.TextChanged += OnUpdate;
            this.atbLocationParameterA.TextChanged += OnUpdate;
            this.txtLabelB.TextChanged += OnUpdate;
            this.txtUnitsB.TextChanged += OnUpdate;
            this.atbLocationParameterB.TextChanged += OnUpdate;
            this.txtLabelC.TextChanged += OnUpdate;
            this.txtUnitsC.TextChanged += OnUpdate;
            this.atbLocationParameterC.TextChanged += OnUpdate;
        }

        #region implements interface methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            lblColumn.Text = "Other Solid Wastes: A,B,C";
            // IsLoadingData is raised only when there is a document to read. A null ReportSource
            // leaves every box and FLP field as it was.
            if (ReportSource != null)
            {
                base.IsLoadingData = true;

                XmlNode node;
                // When a WasteN node is missing, that entry keeps its previous FLP and box values
                // instead of being cleared. A later UpdateData then skips that entry as well.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste1");
                if (node != null)
                {
                    // The FLP is built before its box text is set, so the displayed string always
                    // comes from the field that UpdateData will later write.
                    _flpA = new FLP(node.SelectNodeTextOrReportError("FacName"),
                        node.SelectNodeTextOrReportError("LocName"),
                        node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameterA.Text = _flpA.ToString();
                    txtLabelA.Text = node.SelectNodeTextOrReportError("Label");
                    txtUnitsA.Text = node.SelectNodeTextOrReportError("Units");
                }

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste2");
                if (node != null)
                {
                    _flpB = new FLP(node.SelectNodeTextOrReportError("FacName"),
                        node.SelectNodeTextOrReportError("LocName"),
                        node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameterB.Text = _flpB.ToString();
                    txtLabelB.Text = node.SelectNodeTextOrReportError("Label");
                    txtUnitsB.Text = node.SelectNodeTextOrReportError("Units");
                }

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste3");
                if (node != null)
                {
                    _flpC = new FLP(node.SelectNodeTextOrReportError("FacName"),
                        node.SelectNodeTextOrReportError("LocName"),
                        node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameterC.Text = _flpC.ToString();
                    txtLabelC.Text = node.SelectNodeTextOrReportError("Label");
                    txtUnitsC.Text = node.SelectNodeTextOrReportError("Units");
                }

                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;
                XmlNode childNode;
                XmlNode child2Node;
                XmlNode child3Node;

                // Each entry is written independently, and a missing WasteN node skips only that
                // entry. The same document instance is returned, changed in place.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste1");
                if (node != null)
                {
                    childNode = node.SelectSingleNode("FacName");
                    child2Node = node.SelectSingleNode("LocName");
                    child3Node = node.SelectSingleNode("ParName");
                    // The three parts are written all or nothing. If any one of FacName, LocName
                    // or ParName is missing, none of them is updated, while Label and Units below
                    // are still written on their own.
                    if ((childNode != null) && (child2Node != null) && (child3Node != null))
                    {
                        childNode.InnerText = _flpA.FacName;
                        child2Node.InnerText = _flpA.LocName;
                        child3Node.InnerText = _flpA.ParName;
                    }
                    childNode = node.SelectSingleNode("Label");
                    if (childNode != null)
                    {
                        childNode.InnerText = txtLabelA.Text;
                    }
                    childNode = node.SelectSingleNode("Units");
                    if (childNode != null)
                    {
                        childNode.InnerText = txtUnitsA.Text;
                    }
                }
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste2");
                if (node != null)
                {
                    childNode = node.SelectSingleNode("FacName");
                    child2Node = node.SelectSingleNode("LocName");
                    child3Node = node.SelectSingleNode("ParName");
                    if ((childNode != null) && (child2Node != null) && (child3Node != null))
                    {
                        childNode.InnerText = _flpB.FacName;
                        child2Node.InnerText = _flpB.LocName;
                        child3Node.InnerText = _flpB.ParName;
                    }
                    childNode = node.SelectSingleNode("Label");
                    if (childNode != null)
                    {
                        childNode.InnerText = txtLabelB.Text;
                    }
                    childNode = node.SelectSingleNode("Units");
                    if (childNode != null)
                    {
                        childNode.InnerText = txtUnitsB.Text;
                    }
                }
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste3");
                if (node != null)
                {
                    childNode = node.SelectSingleNode("FacName");
                    child2Node = node.SelectSingleNode("LocName");
                    child3Node = node.SelectSingleNode("ParName");
                    if ((childNode != null) && (child2Node != null) && (child3Node != null))
                    {
                        childNode.InnerText = _flpC.FacName;
                        child2Node.InnerText = _flpC.LocName;
                        child3Node.InnerText = _flpC.ParName;
                    }
                    childNode = node.SelectSingleNode("Label");
                    if (childNode != null)
                    {
                        childNode.InnerText = txtLabelC.Text;
                    }
                    childNode = node.SelectSingleNode("Units");
                    if (childNode != null)
                    {
                        childNode.InnerText = txtUnitsC.Text;
                    }

                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // The FLP fields are reset together with the boxes. Otherwise UpdateData would still
            // write the old three-part values after the display had been emptied. Each box set to
            // null raises TextChanged if it held text, which marks the form dirty.
            _flpA = new FLP();
            _flpB = new FLP();
            _flpC = new FLP();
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

        #endregion

        #region event handlers

        /// <summary>
        /// GetFLP receives the current value and returns a new choice, or null to keep the existing
        /// one. On null, neither the field nor the box changes and nothing is marked dirty.
        /// </summary>
        private void atbLocationParameterA_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP(_flpA);
            if (_flp != null)
            {
                // The field is replaced by a new FLP built from the returned one, and the box text
                // is then refreshed from the field. That text change raises TextChanged and marks
                // the form dirty.
                _flpA = new FLP(_flp);
                atbLocationParameterA.Text = _flpA.ToString();
            }
        }
        private void atbLocationParameterB_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP(_flpB);
            if (_flp != null)
            {
                _flpB = new FLP(_flp);
                atbLocationParameterB.Text = _flpB.ToString();
            }
        }
        private void atbLocationParameterC_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP(_flpC);
            if (_flp != null)
            {
                _flpC = new FLP(_flp);
                atbLocationParameterC.Text = _flpC.ToString();
            }
        }

        /// <summary>
        /// Reset empties all three entries through Clear. It changes only the form and the FLP
        /// fields, and the document stays unchanged until UpdateData is called.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// All nine editable boxes share this handler. The IsLoadingData check keeps values filled
        /// in by LoadData from counting as user edits.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {        //Set the dirty flag to true when anything is updated.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
        #region Windows Form Designer generated code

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
        /// Each group box numbers its own tab order: Label is 1, Units is 3, and the location box
        /// is 5. The groups take 103 to 105 so A, B and C are visited in order, and the Reset
        /// button is left out of tabbing.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtUnitsC = new System.Windows.Forms.TextBox();
            this.lblUnitsC = new System.Windows.Forms.Label();
            this.txtLabelC = new System.Windows.Forms.TextBox();
            this.lblLabelC = new System.Windows.Forms.Label();
            this.lblLocationParameterC = new System.Windows.Forms.Label();
            this.atbLocationParameterC = new ZendeLia.ZendeLiaTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtUnitsB = new System.Windows.Forms.TextBox();
            this.lblUnitsB = new System.Windows.Forms.Label();
            this.txtLabelB = new System.Windows.Forms.TextBox();
            this.lblLabelB = new System.Windows.Forms.Label();
            this.lblLocationParameterB = new System.Windows.Forms.Label();
            this.atbLocationParameterB = new ZendeLia.ZendeLiaTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUnitsA = new System.Windows.Forms.TextBox();
            this.lblUnitsA = new System.Windows.Forms.Label();
            this.txtLabelA = new System.Windows.Forms.TextBox();
            this.lblLabelA = new System.Windows.Forms.Label();
            this.lblLocationParameterA = new System.Windows.Forms.Label();
            this.atbLocationParameterA = new ZendeLia.ZendeLiaTextBox();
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
            this.lblColumn.Text = "Other Solid Wastes: A,B,C";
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
            this.groupBox3.Controls.Add(this.txtUnitsC);
            this.groupBox3.Controls.Add(this.lblUnitsC);
            this.groupBox3.Controls.Add(this.txtLabelC);
            this.groupBox3.Controls.Add(this.lblLabelC);
            this.groupBox3.Controls.Add(this.lblLocationParameterC);
            this.groupBox3.Controls.Add(this.atbLocationParameterC);
            this.groupBox3.Location = new System.Drawing.Point(12, 364);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 113);
            this.groupBox3.TabIndex = 105;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "C.";
            //
            // txtUnitsC
            //
            this.txtUnitsC.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsC.Name = "txtUnitsC";
            this.txtUnitsC.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsC.TabIndex = 3;
            //
            // lblUnitsC
            //
            this.lblUnitsC.AutoSize = true;
            this.lblUnitsC.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsC.Name = "lblUnitsC";
            this.lblUnitsC.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsC.TabIndex = 2;
            this.lblUnitsC.Text = "Units:";
            //
            // txtLabelC
            //
            this.txtLabelC.Location = new System.Drawing.Point(9, 37);
            this.txtLabelC.Name = "txtLabelC";
            this.txtLabelC.Size = new System.Drawing.Size(220, 20);
            this.txtLabelC.TabIndex = 1;
            //
            // lblLabelC
            //
            this.lblLabelC.AutoSize = true;
            this.lblLabelC.Location = new System.Drawing.Point(6, 21);
            this.lblLabelC.Name = "lblLabelC";
            this.lblLabelC.Size = new System.Drawing.Size(36, 13);
            this.lblLabelC.TabIndex = 0;
            this.lblLabelC.Text = "Label:";
            //
            // lblLocationParameterC
            //
            this.lblLocationParameterC.AutoSize = true;
            this.lblLocationParameterC.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterC.Name = "lblLocationParameterC";
            this.lblLocationParameterC.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterC.TabIndex = 4;
            this.lblLocationParameterC.Text = "Facility:Location Parameter:";
            //
            // atbLocationParameterC
            //
            this.atbLocationParameterC.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterC.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterC.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterC.Name = "atbLocationParameterC";
            this.atbLocationParameterC.ReadOnly = true;
            this.atbLocationParameterC.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterC.TabIndex = 5;
            this.atbLocationParameterC.OnButtonClick += new System.EventHandler(this.atbLocationParameterC_OnButtonClick);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.txtUnitsB);
            this.groupBox2.Controls.Add(this.lblUnitsB);
            this.groupBox2.Controls.Add(this.txtLabelB);
            this.groupBox2.Controls.Add(this.lblLabelB);
            this.groupBox2.Controls.Add(this.lblLocationParameterB);
            this.groupBox2.Controls.Add(this.atbLocationParameterB);
            this.groupBox2.Location = new System.Drawing.Point(12, 225);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 113);
            this.groupBox2.TabIndex = 104;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "B.";
            //
            // txtUnitsB
            //
            this.txtUnitsB.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsB.Name = "txtUnitsB";
            this.txtUnitsB.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsB.TabIndex = 3;
            //
            // lblUnitsB
            //
            this.lblUnitsB.AutoSize = true;
            this.lblUnitsB.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsB.Name = "lblUnitsB";
            this.lblUnitsB.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsB.TabIndex = 2;
            this.lblUnitsB.Text = "Units:";
            //
            // txtLabelB
            //
            this.txtLabelB.Location = new System.Drawing.Point(9, 37);
            this.txtLabelB.Name = "txtLabelB";
            this.txtLabelB.Size = new System.Drawing.Size(220, 20);
            this.txtLabelB.TabIndex = 1;
            //
            // lblLabelB
            //
            this.lblLabelB.AutoSize = true;
            this.lblLabelB.Location = new System.Drawing.Point(6, 21);
            this.lblLabelB.Name = "lblLabelB";
            this.lblLabelB.Size = new System.Drawing.Size(36, 13);
            this.lblLabelB.TabIndex = 0;
            this.lblLabelB.Text = "Label:";
            //
            // lblLocationParameterB
            //
            this.lblLocationParameterB.AutoSize = true;
            this.lblLocationParameterB.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterB.Name = "lblLocationParameterB";
            this.lblLocationParameterB.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterB.TabIndex = 4;
            this.lblLocationParameterB.Text = "Facility:Location Parameter:";
            //
            // atbLocationParameterB
            //
            this.atbLocationParameterB.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterB.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterB.Name = "atbLocationParameterB";
            this.atbLocationParameterB.ReadOnly = true;
            this.atbLocationParameterB.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterB.TabIndex = 5;
            this.atbLocationParameterB.OnButtonClick += new System.EventHandler(this.atbLocationParameterB_OnButtonClick);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.txtUnitsA);
            this.groupBox1.Controls.Add(this.lblUnitsA);
            this.groupBox1.Controls.Add(this.txtLabelA);
            this.groupBox1.Controls.Add(this.lblLabelA);
            this.groupBox1.Controls.Add(this.lblLocationParameterA);
            this.groupBox1.Controls.Add(this.atbLocationParameterA);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 113);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "A.";
            //
            // txtUnitsA
            //
            this.txtUnitsA.Location = new System.Drawing.Point(237, 37);
            this.txtUnitsA.Name = "txtUnitsA";
            this.txtUnitsA.Size = new System.Drawing.Size(105, 20);
            this.txtUnitsA.TabIndex = 3;
            //
            // lblUnitsA
            //
            this.lblUnitsA.AutoSize = true;
            this.lblUnitsA.Location = new System.Drawing.Point(234, 21);
            this.lblUnitsA.Name = "lblUnitsA";
            this.lblUnitsA.Size = new System.Drawing.Size(34, 13);
            this.lblUnitsA.TabIndex = 2;
            this.lblUnitsA.Text = "Units:";
            //
            // txtLabelA
            //
            this.txtLabelA.Location = new System.Drawing.Point(9, 37);
            this.txtLabelA.Name = "txtLabelA";
            this.txtLabelA.Size = new System.Drawing.Size(220, 20);
            this.txtLabelA.TabIndex = 1;
            //
            // lblLabelA
            //
            this.lblLabelA.AutoSize = true;
            this.lblLabelA.Location = new System.Drawing.Point(6, 21);
            this.lblLabelA.Name = "lblLabelA";
            this.lblLabelA.Size = new System.Drawing.Size(36, 13);
            this.lblLabelA.TabIndex = 0;
            this.lblLabelA.Text = "Label:";
            //
            // lblLocationParameterA
            //
            this.lblLocationParameterA.AutoSize = true;
            this.lblLocationParameterA.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterA.Name = "lblLocationParameterA";
            this.lblLocationParameterA.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterA.TabIndex = 4;
            this.lblLocationParameterA.Text = "Facility:Location Parameter:";
            //
            // atbLocationParameterA
            //
            this.atbLocationParameterA.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterA.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterA.Location = new System.Drawing.Point(9, 81);
            this.atbLocationParameterA.Name = "atbLocationParameterA";
            this.atbLocationParameterA.ReadOnly = true;
            this.atbLocationParameterA.Size = new System.Drawing.Size(333, 20);
            this.atbLocationParameterA.TabIndex = 5;
            this.atbLocationParameterA.OnButtonClick += new System.EventHandler(this.atbLocationParameterA_OnButtonClick);
            //
            // frmWasteABC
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
            this.Name = "frmWasteABC";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmWasteABC";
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
