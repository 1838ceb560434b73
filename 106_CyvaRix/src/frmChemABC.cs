/*
 * Edits three chemical entries, A, B and C, in a report's XML document, each stored under
 * CyvaRix/Data/Chemical1, Chemical2 or Chemical3. Each entry is a facility/location/parameter
 * triple plus free-text Label and Units. LoadData fills the three FLP fields and the text boxes
 * with IsLoadingData set, so the TextChanged handlers do not mark the form dirty. UpdateData
 * writes the FLP fields and text boxes back into the same nodes. The read-only boxes only display
 * FLP.ToString(); the triple changes through each box's button, which calls base.GetFLP.
 */
#region using

using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace CyvaRix
{
    public class frmChemABC : baseReportDialog
    {
        #region Constructor

        /// <summary>
        /// Holds chemical A's facility/location/parameter triple. UpdateData writes from this
        /// field, never from atbLocationParameterA's text. It starts as an empty FLP, so UpdateData
        /// has a value to write even when LoadData found no Chemical1 node.
        /// </summary>
        FLP _flpA = new FLP();
        FLP _flpB = new FLP();
        FLP _flpC = new FLP();

        public frmChemABC()
        {
            // The handlers below must be attached after InitializeComponent, because that method
            // creates the controls they hang on.
            InitializeComponent();

            // certain controls require special events to trigger updates
            this.txtLabelA.TextChanged += new EventHandler(OnUpdate);
            this.txtUnitsA.TextChanged += new EventHandler(OnUpdate);
            // The location box is read-only, so its TextChanged fires only when code sets its
            // text: LoadData, Clear or a button pick. Outside loading, a pick therefore marks the
            // form dirty.
            this.atbLocationParameterA.TextChanged += new EventHandler(OnUpdate);
            this.txtLabelB.TextChanged += new EventHandler(OnUpdate);
            this.txtUnitsB.TextChanged += new EventHandler(OnUpdate);
            this.atbLocationParameterB.TextChanged += new EventHandler(OnUpdate);
            this.txtLabelC.TextChanged += new EventHandler(OnUpdate);
            this.txtUnitsC.TextChanged += new EventHandler(OnUpdate);
            this.atbLocationParameterC.TextChanged += new EventHandler(OnUpdate);
        }

        #endregion

        #region baseReportDialog overrides

        /// <summary>
        /// ItemID is not used here; only ReportSource drives what is shown. A null document leaves
        /// every field and control as it was.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            //*****************************************
            // Load Subject Item Information Panel
            //*****************************************
            lblColumn.Text = "Chemicals Used In Treatment Process: A,B,C";

            // load Report Parameter Information
            if (ReportSource != null)
            {
                // This is set before any Text assignment, so the TextChanged events raised by
                // these programmatic writes reach OnUpdate while loading and are ignored.
                this.IsLoadingData = true;

                XmlNode nd = null;

                // get node for chemical A
                nd = ReportSource.SelectSingleNode("CyvaRix/Data/Chemical1");
                // When the Chemical1 node is absent, _flpA and the A controls keep whatever they
                // held before, rather than being cleared.
                if (nd != null)
                {
                    _flpA = new FLP(
                        nd.SelectNodeTextOrReportError("FacName"),
                        nd.SelectNodeTextOrReportError("LocName"),
                        nd.SelectNodeTextOrReportError("ParName"));

                    // The box only displays the triple; editing it here or elsewhere has no effect
                    // on what UpdateData saves.
                    atbLocationParameterA.Text = _flpA.ToString();
                    txtLabelA.Text = nd.SelectNodeTextOrReportError("Label");
                    txtUnitsA.Text = nd.SelectNodeTextOrReportError("Units");
                }

                // get node for chemical B
                nd = ReportSource.SelectSingleNode("CyvaRix/Data/Chemical2");
                if (nd != null)
                {
                    _flpB = new FLP(
                        nd.SelectNodeTextOrReportError("FacName"),
                        nd.SelectNodeTextOrReportError("LocName"),
                        nd.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameterB.Text = _flpB.ToString();
                    txtLabelB.Text = nd.SelectNodeTextOrReportError("Label");
                    txtUnitsB.Text = nd.SelectNodeTextOrReportError("Units");
                }

                // get node for chemical C
                nd = ReportSource.SelectSingleNode("CyvaRix/Data/Chemical3");
                if (nd != null)
                {
                    _flpC = new FLP(
                        nd.SelectNodeTextOrReportError("FacName"),
                        nd.SelectNodeTextOrReportError("LocName"),
                        nd.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameterC.Text = _flpC.ToString();
                    txtLabelC.Text = nd.SelectNodeTextOrReportError("Label");
                    txtUnitsC.Text = nd.SelectNodeTextOrReportError("Units");
                }

                // The flag is cleared only after all three chemicals are loaded, so user edits
                // from here on set IsDirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// The passed document is changed in place and the same instance is returned. A null
        /// document is returned unchanged as null, and ItemID is not used.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // update the Chemical nodes
                XmlNode nd;

                // A
                XmlNode ndChemical = ReportSource.SelectSingleNode("CyvaRix/Data/Chemical1");
                if (ndChemical != null)
                {
                    XmlNode ndFacName = ndChemical.SelectSingleNode("FacName");
                    XmlNode ndLocName = ndChemical.SelectSingleNode("LocName");
                    XmlNode ndParName = ndChemical.SelectSingleNode("ParName");
                    // The triple is written only when all three child nodes exist. For example, a
                    // Chemical1 with FacName and LocName but no ParName keeps its old values for
                    // all three.
                    if (ndFacName != null && ndLocName != null && ndParName != null)
                    {
                        ndFacName.InnerText = _flpA.FacName;
                        ndLocName.InnerText = _flpA.LocName;
                        ndParName.InnerText = _flpA.ParName;
                    }

                    // Label and Units are handled independently of the triple. A missing node is
                    // not created, so the text box value is simply not saved.
                    nd = ndChemical.SelectSingleNode("Label");
                    if (nd != null)
                    {
                        nd.InnerText = txtLabelA.Text;
                    }

                    nd = ndChemical.SelectSingleNode("Units");
                    if (nd != null)
                    {
                        nd.InnerText = txtUnitsA.Text;
                    }
                }

                // B
                ndChemical = ReportSource.SelectSingleNode("CyvaRix/Data/Chemical2");
                if (ndChemical != null)
                {
                    // Same rule as for A: all three of FacName, LocName and ParName must be
                    // present before _flpB is written.
                    XmlNode ndFacName = ndChemical.SelectSingleNode("FacName");
                    XmlNode ndLocName = ndChemical.SelectSingleNode("LocName");
                    XmlNode ndParName = ndChemical.SelectSingleNode("ParName");
                    if (ndFacName != null && ndLocName != null && ndParName != null)
                    {
                        ndFacName.InnerText = _flpB.FacName;
                        ndLocName.InnerText = _flpB.LocName;
                        ndParName.InnerText = _flpB.ParName;
                    }

                    nd = ndChemical.SelectSingleNode("Label");
                    if (nd != null)
                    {
                        nd.InnerText = txtLabelB.Text;
                    }

                    nd = ndChemical.SelectSingleNode("Units");
                    if (nd != null)
                    {
                        nd.InnerText = txtUnitsB.Text;
                    }
                }

                // C
                ndChemical = ReportSource.SelectSingleNode("CyvaRix/Data/Chemical3");
                if (ndChemical != null)
                {
                    // Same rule as for A, applied to _flpC and the Chemical3 node.
                    XmlNode ndFacName = ndChemical.SelectSingleNode("FacName");
                    XmlNode ndLocName = ndChemical.SelectSingleNode("LocName");
                    XmlNode ndParName = ndChemical.SelectSingleNode("ParName");
                    if (ndFacName != null && ndLocName != null && ndParName != null)
                    {
                        ndFacName.InnerText = _flpC.FacName;
                        ndLocName.InnerText = _flpC.LocName;
                        ndParName.InnerText = _flpC.ParName;
                    }

                    nd = ndChemical.SelectSingleNode("Label");
                    if (nd != null)
                    {
                        nd.InnerText = txtLabelC.Text;
                    }

                    nd = ndChemical.SelectSingleNode("Units");
                    if (nd != null)
                    {
                        nd.InnerText = txtUnitsC.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Replaces the three triples with empty FLPs and blanks all nine boxes. Setting Text to
        /// null fires TextChanged on any box that had text, so outside loading a Clear marks the
        /// form dirty.
        /// </summary>
        public override void Clear()
        {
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

        #region Control Events

        /// <summary>
        /// The current triple is passed to GetFLP. A null return leaves _flpA and the box as they
        /// were. Otherwise the field is set to a new FLP built from the returned one, and the box
        /// text is refreshed, which raises TextChanged and so sets IsDirty.
        /// </summary>
        private void atbLocationParameterA_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = base.GetFLP(_flpA);

            if (flp != null)
            {
                _flpA = new FLP(flp);
                atbLocationParameterA.Text = _flpA.ToString();
            }
        }

        private void atbLocationParameterB_OnButtonClick(object sender, EventArgs e)
        {
            // Same flow as the A button, for _flpB and atbLocationParameterB.
            FLP flp = base.GetFLP(_flpB);

            if (flp != null)
            {
                _flpB = new FLP(flp);
                atbLocationParameterB.Text = _flpB.ToString();
            }
        }

        private void atbLocationParameterC_OnButtonClick(object sender, EventArgs e)
        {
            // Same flow as the A button, for _flpC and atbLocationParameterC.
            FLP flp = base.GetFLP(_flpC);

            if (flp != null)
            {
                _flpC = new FLP(flp);
                atbLocationParameterC.Text = _flpC.ToString();
            }
        }

        /// <summary>
        /// Reset only changes the form's fields and controls; the XML document is not touched until
        /// UpdateData runs.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// This is the shared TextChanged handler for all nine boxes. It only ever sets IsDirty to
        /// true, never back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // properties are loading, don't toggle dirty
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblColumn;
        /// <summary>
        /// Displays _flpA.ToString(). It is read-only and set up in Modal mode, and its
        /// OnButtonClick is wired to atbLocationParameterA_OnButtonClick.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameterA;
        private System.Windows.Forms.Label lblLocationParameterA;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtUnitsA;
        private System.Windows.Forms.Label lblUnitsA;
        private System.Windows.Forms.TextBox txtLabelA;
        private System.Windows.Forms.Label lblLabelA;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtUnitsB;
        private System.Windows.Forms.Label lblUnitsB;
        private System.Windows.Forms.TextBox txtLabelB;
        private System.Windows.Forms.Label lblLabelB;
        private System.Windows.Forms.Label lblLocationParameterB;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtUnitsC;
        private System.Windows.Forms.Label lblUnitsC;
        private System.Windows.Forms.TextBox txtLabelC;
        private System.Windows.Forms.Label lblLabelC;
        private System.Windows.Forms.Label lblLocationParameterC;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterC;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources held in components are released only on an explicit Dispose, not
            // from a finalizer call.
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
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameterA = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameterA = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUnitsA = new System.Windows.Forms.TextBox();
            this.lblUnitsA = new System.Windows.Forms.Label();
            this.txtLabelA = new System.Windows.Forms.TextBox();
            this.lblLabelA = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtUnitsB = new System.Windows.Forms.TextBox();
            this.lblUnitsB = new System.Windows.Forms.Label();
            this.txtLabelB = new System.Windows.Forms.TextBox();
            this.lblLabelB = new System.Windows.Forms.Label();
            this.lblLocationParameterB = new System.Windows.Forms.Label();
            this.atbLocationParameterB = new ZendeLia.ZendeLiaTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtUnitsC = new System.Windows.Forms.TextBox();
            this.lblUnitsC = new System.Windows.Forms.Label();
            this.txtLabelC = new System.Windows.Forms.TextBox();
            this.lblLabelC = new System.Windows.Forms.Label();
            this.lblLocationParameterC = new System.Windows.Forms.Label();
            this.atbLocationParameterC = new ZendeLia.ZendeLiaTextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            //
            // lblColumn
            //
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(220, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Chemicals Used In Treatment Process: A,B,C";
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
            // lblLocationParameterA
            //
            this.lblLocationParameterA.AutoSize = true;
            this.lblLocationParameterA.Location = new System.Drawing.Point(6, 65);
            this.lblLocationParameterA.Name = "lblLocationParameterA";
            this.lblLocationParameterA.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameterA.TabIndex = 4;
            this.lblLocationParameterA.Text = "Facility:Location Parameter:";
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
            this.groupBox1.TabIndex = 100;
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
            this.groupBox2.TabIndex = 101;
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
            this.groupBox3.TabIndex = 102;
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
            // frmChemABC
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
            this.Name = "frmChemABC";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
