/*
 * Edits three chemical entries, D, E and F, held under the Chemical4, Chemical5 and Chemical6
 * nodes of a report XML document. LoadData copies each node's FacName, LocName and ParName into an
 * FLP field and its Label and Units into text boxes. UpdateData writes those fields and boxes back
 * into the same nodes and returns the document. The facility/location/parameter box is read-only;
 * its button replaces the FLP through GetFLP. Any text change outside LoadData sets IsDirty
 * through OnUpdate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmChemDEF : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Button btnReset;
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
        /// Each FLP field holds the selection shown in its read-only location box; UpdateData
        /// writes from these fields, never from the box text, so the two must be changed together.
        /// </summary>
        private ZendeLia.FLP _flpD = new FLP();
        private ZendeLia.FLP _flpE = new FLP();
        private ZendeLia.FLP _flpF = new FLP();

        /// <summary>
        /// Handlers are attached only after InitializeComponent, because the controls exist only
        /// after it. The location boxes are hooked too, so picking a new FLP also marks the dialog
        /// dirty.
        /// </summary>
        public frmChemDEF() : base()
        {
            this.InitializeComponent();

            this.txtLabelD.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUnitsD.TextChanged += new EventHandler(this.OnUpdate);
            this.atbLocationParameterD.TextChanged += new EventHandler(this.OnUpdate);

            this.txtLabelE.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUnitsE.TextChanged += new EventHandler(this.OnUpdate);
            this.atbLocationParameterE.TextChanged += new EventHandler(this.OnUpdate);

            this.txtLabelF.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUnitsF.TextChanged += new EventHandler(this.OnUpdate);
            this.atbLocationParameterF.TextChanged += new EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Fills the controls from the document; ItemID is not read here.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            lblColumn.Text = "Chemicals Used In Treatment Process: D,E,F";

            // A null document leaves every control and FLP field as it was.
            if (ReportSource != null)
            {
                // Setting the text boxes below raises TextChanged; with this flag set, OnUpdate
                // does not treat loaded values as user edits.
                this.IsLoadingData = true;

                XmlNode xmlNode = null;

                // A missing node leaves that section's field and boxes unchanged rather than
                // cleared, so values from an earlier load or edit stay visible.
                xmlNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Chemical4");
                if (xmlNode != null)
                {
                    // The three child texts build the FLP, and its ToString form is what the user
                    // sees in the location box.
                    _flpD = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameterD.Text = _flpD.ToString();
                    this.txtLabelD.Text = xmlNode.SelectNodeTextOrReportError("Label");
                    this.txtUnitsD.Text = xmlNode.SelectNodeTextOrReportError("Units");
                }

                xmlNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Chemical5");
                if (xmlNode != null)
                {
                    _flpE = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameterE.Text = _flpE.ToString();
                    this.txtLabelE.Text = xmlNode.SelectNodeTextOrReportError("Label");
                    this.txtUnitsE.Text = xmlNode.SelectNodeTextOrReportError("Units");
                }

                xmlNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Chemical6");
                if (xmlNode != null)
                {
                    _flpF = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameterF.Text = _flpF.ToString();
                    this.txtLabelF.Text = xmlNode.SelectNodeTextOrReportError("Label");
                    this.txtUnitsF.Text = xmlNode.SelectNodeTextOrReportError("Units");
                }

                // Cleared only after all three sections are filled, so later edits mark the dialog
                // dirty again.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the current values into the existing nodes in place; no node is created, so a
        /// section whose node is absent is silently not saved. ItemID is not read.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode xmlNode;
            XmlNode xmlNodeValue;

            if (ReportSource != null)
            {
                xmlNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Chemical4");
                if (xmlNode != null)
                {
                    // Input Parameter
                    XmlNode xmlNodeFacName = xmlNode.SelectSingleNode(@"FacName");
                    XmlNode xmlNodeLocName = xmlNode.SelectSingleNode(@"LocName");
                    XmlNode xmlNodeParName = xmlNode.SelectSingleNode(@"ParName");
                    // The triple is written only when all three child nodes exist; if any is
                    // missing, none of the three is changed.
                    if (xmlNodeFacName != null && xmlNodeLocName != null && xmlNodeParName != null)
                    {
                        xmlNodeFacName.InnerText = _flpD.FacName;
                        xmlNodeLocName.InnerText = _flpD.LocName;
                        xmlNodeParName.InnerText = _flpD.ParName;
                    }

                    // Label and Units are checked separately, so either can be saved when the
                    // other node is absent.
                    xmlNodeValue = xmlNode.SelectSingleNode(@"Label");
                    if (xmlNodeValue != null)
                    {
                        xmlNodeValue.InnerText = txtLabelD.Text;
                    }

                    xmlNodeValue = xmlNode.SelectSingleNode(@"Units");
                    if (xmlNodeValue != null)
                    {
                        xmlNodeValue.InnerText = txtUnitsD.Text;
                    }
                }

                xmlNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Chemical5");
                if (xmlNode != null)
                {
                    // Input Parameter
                    XmlNode xmlNodeFacName = xmlNode.SelectSingleNode(@"FacName");
                    XmlNode xmlNodeLocName = xmlNode.SelectSingleNode(@"LocName");
                    XmlNode xmlNodeParName = xmlNode.SelectSingleNode(@"ParName");
                    if (xmlNodeFacName != null && xmlNodeLocName != null && xmlNodeParName != null)
                    {
                        xmlNodeFacName.InnerText = _flpE.FacName;
                        xmlNodeLocName.InnerText = _flpE.LocName;
                        xmlNodeParName.InnerText = _flpE.ParName;
                    }

                    xmlNodeValue = xmlNode.SelectSingleNode(@"Label");
                    if (xmlNodeValue != null)
                    {
                        xmlNodeValue.InnerText = txtLabelE.Text;
                    }

                    xmlNodeValue = xmlNode.SelectSingleNode(@"Units");
                    if (xmlNodeValue != null)
                    {
                        xmlNodeValue.InnerText = txtUnitsE.Text;
                    }
                }

                xmlNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Chemical6");
                if (xmlNode != null)
                {
                    // Input Parameter
                    XmlNode xmlNodeFacName = xmlNode.SelectSingleNode(@"FacName");
                    XmlNode xmlNodeLocName = xmlNode.SelectSingleNode(@"LocName");
                    XmlNode xmlNodeParName = xmlNode.SelectSingleNode(@"ParName");
                    if (xmlNodeFacName != null && xmlNodeLocName != null && xmlNodeParName != null)
                    {
                        xmlNodeFacName.InnerText = _flpF.FacName;
                        xmlNodeLocName.InnerText = _flpF.LocName;
                        xmlNodeParName.InnerText = _flpF.ParName;
                    }

                    xmlNodeValue = xmlNode.SelectSingleNode(@"Label");
                    if (xmlNodeValue != null)
                    {
                        xmlNodeValue.InnerText = txtLabelF.Text;
                    }

                    xmlNodeValue = xmlNode.SelectSingleNode(@"Units");
                    if (xmlNodeValue != null)
                    {
                        xmlNodeValue.InnerText = txtUnitsF.Text;
                    }
                }
            }
            // Returns the same instance that was passed in, or null when null was passed.
            return ReportSource;
        }

        /// <summary>
        /// Empties all three sections. IsLoadingData is not set here, so any box that held text
        /// raises TextChanged and OnUpdate sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            // Fresh empty FLPs keep the fields in step with the emptied location boxes, so a later
            // UpdateData writes empty values.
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
        /// GetFLP is given the current selection; a null result means no choice was made, and the
        /// old FLP and box text stay as they are.
        /// </summary>
        private void atbLocationParameterD_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flpD); 
            if (flp != null)
            {
                // The field gets a new FLP built from the returned one, and the box text is
                // refreshed from it so the display matches what UpdateData will write.
                _flpD = new FLP(flp);
                atbLocationParameterD.Text = _flpD.ToString();
            }
        }

        private void atbLocationParameterE_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flpE);
            if (flp != null)
            {
                _flpE = new FLP(flp);
                atbLocationParameterE.Text = _flpE.ToString();
            }
        }

        private void atbLocationParameterF_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flpF);
            if (flp != null)
            {
                _flpF = new FLP(flp);
                atbLocationParameterF.Text = _flpF.ToString();
            }
        }

        /// <summary>
        /// Controls for the F section, laid out like the D and E groups.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtUnitsF;
        private System.Windows.Forms.Label lblUnitsF;
        private System.Windows.Forms.TextBox txtLabelF;
        private System.Windows.Forms.Label lblLabelF;
        private System.Windows.Forms.Label lblLocationParameterF;
        private ZendeLia.ZendeLiaTextBox atbLocationParameterF;

        /// <summary>
        /// Same effect as Clear, including marking the dialog dirty when any box had text.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared TextChanged handler for all nine editable boxes; it only ever sets IsDirty to
        /// true and never clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it is disposed only if the base class
            // sets it; base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three group boxes are identical apart from their names and vertical positions (86,
        /// 225 and 364). Each location box is read-only in Modal mode, with its OnButtonClick wired
        /// to the matching handler. The Reset button has TabStop off, so tabbing skips it.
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
            this.lblColumn.Size = new System.Drawing.Size(220, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Chemicals Used In Treatment Process: D,E,F";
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
            this.groupBox3.TabIndex = 105;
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
            this.groupBox2.TabIndex = 104;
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
            this.groupBox1.TabIndex = 103;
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
            // frmChemDEF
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
            this.Name = "frmChemDEF";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
