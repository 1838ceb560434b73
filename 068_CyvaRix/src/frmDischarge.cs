/*
 * Binds the discharge settings page to the CyvaRix/Data/Discharge node. LoadData reads the permit
 * number into the controls, along with three name parts and a decimal count for each of suspended
 * solids, flow and pH, and UpdateData writes them back. No separate selection object is kept: each
 * facility/location/parameter choice exists only as the text of its read-only box, so UpdateData
 * recovers the three names by splitting that text on ':'. The three boxes share one picker
 * handler, which rebuilds a selection from the clicked box's text. Every control event feeds
 * OnUpdate, which marks the page dirty except while IsLoadingData is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for the discharge section: the permit number plus a
    /// facility/location/parameter selection and a decimal-place count for each of suspended
    /// solids, flow and pH, kept in the CyvaRix/Data/Discharge node.
    /// </summary>
    public class frmDischarge : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDischarge;
        private TextBox txtPermitNumber;
        private Label lblPermitNumber;
        private GroupBox groupBox1;
        private Label lblPHDecimal;
        private ZendeLia.ZendeLiaTextBox atbPHFLP;
        private Label lblPHFLP;
        private Label lblFlowDecimal;
        private ZendeLia.ZendeLiaTextBox atbFlowFLP;
        private Label lblFlowFLP;
        private Label lblSSDecimal;
        private ZendeLia.ZendeLiaTextBox atbSSFLP;
        private Label lblSSFLP;
        private NumericUpDown nupdnPhDecimal;
        private NumericUpDown nupdnFlowDecimal;
        private NumericUpDown nupdnSSDecimal;
        private Button btnReset;

        public frmDischarge()
        {
            this.InitializeComponent();
            this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            this.atbSSFLP.TextChanged += new EventHandler(OnUpdate);
            this.nupdnSSDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.atbFlowFLP.TextChanged += new EventHandler(OnUpdate);
            this.nupdnFlowDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.atbPHFLP.TextChanged += new EventHandler(OnUpdate);
            this.nupdnPhDecimal.ValueChanged += new EventHandler(OnUpdate);
        }


        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before the controls are filled so the events they fire do not set IsDirty.
                // It is reset after the block even when the Discharge node is missing, in which
                // case the controls keep their previous contents.
                base.IsLoadingData = true;

                XmlNode dischargeNode =
                    ReportSource.SelectSingleNode("CyvaRix/Data/Discharge");
                if (dischargeNode != null)
                {
                    this.txtPermitNumber.Text =
                        dischargeNode.SelectNodeTextOrReportError("NPDESPermitNumber");

                    String FacName = dischargeNode.SelectNodeTextOrReportError("SSFacName");
                    String LocName = dischargeNode.SelectNodeTextOrReportError("SSLocName");
                    String ParName = dischargeNode.SelectNodeTextOrReportError("SSParName");
                    
                    // The box text in FLP string form is the only copy of this selection, so
                    // UpdateData has to split it back into the three names.
                    ZendeLia.FLP flp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbSSFLP.Text = flp.ToString();

                    Int32 outInt32;
                    // outInt32 is shared by all three counts. A missing or non-numeric entry sets
                    // the spinner to 0, so "" or "two" gives 0, while "3" gives 3.
                    if (Int32.TryParse(dischargeNode.SelectNodeTextOrReportError("SSDecimal"), out outInt32))
                    {
                        this.nupdnSSDecimal.Value = outInt32;
                    }
                    else
                    {
                        this.nupdnSSDecimal.Value = 0;
                    }
                    // The same read of three names plus a decimal count repeats for flow and then
                    // pH, reusing the name variables and flp.
                    FacName = dischargeNode.SelectNodeTextOrReportError("FlowFacName");
                    LocName = dischargeNode.SelectNodeTextOrReportError("FlowLocName");
                    ParName = dischargeNode.SelectNodeTextOrReportError("FlowParName");

                    flp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbFlowFLP.Text = flp.ToString();

                    if (Int32.TryParse(dischargeNode.SelectNodeTextOrReportError("FlowDecimal"), out outInt32))
                    {
                        this.nupdnFlowDecimal.Value = outInt32;
                    }
                    else
                    {
                        this.nupdnFlowDecimal.Value = 0;
                    }
                    
                    FacName = dischargeNode.SelectNodeTextOrReportError("PHFacName");
                    LocName = dischargeNode.SelectNodeTextOrReportError("PHLocName");
                    ParName = dischargeNode.SelectNodeTextOrReportError("PHParName");

                    flp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbPHFLP.Text = flp.ToString();

                    if (Int32.TryParse(dischargeNode.SelectNodeTextOrReportError("PHDecimal"), out outInt32))
                    {
                        this.nupdnPhDecimal.Value = outInt32;
                    }
                    else
                    {
                        this.nupdnPhDecimal.Value = 0;
                    }
                }
                
                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node =
                    ReportSource.SelectSingleNode("CyvaRix/Data/Discharge");
                if (node != null)
                {
                    String[] stringArray;
                    XmlNode subNode;

                    // Each target node is written only if it is already present. Missing nodes are
                    // neither created nor reported, so that value is just not stored.
                    subNode = node.SelectSingleNode("NPDESPermitNumber");
                    if (subNode != null)
                    {
                        subNode.InnerText = this.txtPermitNumber.Text;
                    }

                    // Splits the displayed text on ':'. For example, "Plant:Outfall:TSS" gives
                    // Plant, Outfall and TSS, and "Plant" gives Plant with an empty location and
                    // parameter. Empty text gives [""], so all three become empty. Parts past the
                    // third are not written.
                    stringArray = this.atbSSFLP.Text.Split(':');
                    subNode = node.SelectSingleNode("SSFacName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray[0];
                    }
                    subNode = node.SelectSingleNode("SSLocName");
                    if (subNode != null)
                    {
                        // The length checks stop text with fewer than three parts from indexing
                        // past the array. Index 0 always exists because Split returns at least one
                        // element.
                        subNode.InnerText = stringArray.Length > 1 ? stringArray[1] : "";
                    }
                    subNode = node.SelectSingleNode("SSParName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray.Length > 2 ? stringArray[2] : "";
                    }
                    subNode = node.SelectSingleNode("SSDecimal");
                    if (subNode != null)
                    {
                        // The spinner value is written with its ToString, so a count of 3 is
                        // stored as "3", which the Int32.TryParse in LoadData reads back.
                        subNode.InnerText = this.nupdnSSDecimal.Value.ToString();
                    }

                    // Same split-and-write as for suspended solids, applied to the flow box and
                    // then, below, to the pH box.
                    stringArray = this.atbFlowFLP.Text.Split(':');
                    subNode = node.SelectSingleNode("FlowFacName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray[0];
                    }
                    subNode = node.SelectSingleNode("FlowLocName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray.Length > 1 ? stringArray[1] : "";
                    }
                    subNode = node.SelectSingleNode("FlowParName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray.Length > 2 ? stringArray[2] : "";
                    }
                    subNode = node.SelectSingleNode("FlowDecimal");
                    if (subNode != null)
                    {
                        subNode.InnerText = this.nupdnFlowDecimal.Value.ToString();
                    }

                    stringArray = this.atbPHFLP.Text.Split(':');
                    subNode = node.SelectSingleNode("PHFacName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray[0];
                    }
                    subNode = node.SelectSingleNode("PHLocName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray.Length > 1 ? stringArray[1] : "";
                    }
                    subNode = node.SelectSingleNode("PHParName");
                    if (subNode != null)
                    {
                        subNode.InnerText = stringArray.Length > 2 ? stringArray[2] : "";
                    }
                    subNode = node.SelectSingleNode("PHDecimal");
                    if (subNode != null)
                    {
                        subNode.InnerText = this.nupdnPhDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear runs without IsLoadingData, so each control that actually changes fires its
            // event and OnUpdate marks the page dirty. The Reset button therefore counts as an
            // edit.
            this.txtPermitNumber.Text = null;

            this.atbSSFLP.Text = null;
            this.nupdnSSDecimal.Value = 0;
            this.atbFlowFLP.Text = null;
            this.nupdnFlowDecimal.Value = 0;
            this.atbPHFLP.Text = null;
            this.nupdnPhDecimal.Value = 0;

        }

        private void zendeliaTextBox_OnButtonClick(object sender, EventArgs e)
        {
            // Handles the picker button for all three FLP boxes, and sender identifies which box
            // was clicked. That box's current text is parsed into an FLP and passed to GetFLP. A
            // null result leaves the text as it was; otherwise the new string form replaces it,
            // and TextChanged marks the page dirty.
            ZendeLia.FLP flp = base.GetFLP((new ZendeLia.FLP(((ZendeLia.ZendeLiaTextBox)sender).Text)));
            if (flp != null)
            {
                ((ZendeLia.ZendeLiaTextBox)sender).Text = flp.ToString();
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            // While LoadData is filling the controls, their events are ignored here, so loading
            // never counts as a change.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The three FLP boxes are read-only, so their text changes only through LoadData, Clear or
        /// the picker handler. Each spinner keeps the default Minimum of 0, with a Maximum of 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDischarge = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nupdnPhDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnFlowDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnSSDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblPHDecimal = new System.Windows.Forms.Label();
            this.atbPHFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblPHFLP = new System.Windows.Forms.Label();
            this.lblFlowDecimal = new System.Windows.Forms.Label();
            this.atbFlowFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblFlowFLP = new System.Windows.Forms.Label();
            this.lblSSDecimal = new System.Windows.Forms.Label();
            this.atbSSFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblSSFLP = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnPhDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnFlowDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnSSDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDischarge
            // 
            this.lblDischarge.AutoSize = true;
            this.lblDischarge.Location = new System.Drawing.Point(12, 9);
            this.lblDischarge.Name = "lblDischarge";
            this.lblDischarge.Size = new System.Drawing.Size(55, 13);
            this.lblDischarge.TabIndex = 0;
            this.lblDischarge.Text = "Discharge";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.AcceptsReturn = true;
            this.txtPermitNumber.Location = new System.Drawing.Point(26, 65);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(166, 20);
            this.txtPermitNumber.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(18, 49);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(119, 13);
            this.lblPermitNumber.TabIndex = 1;
            this.lblPermitNumber.Text = "NPDES Permit Number:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nupdnPhDecimal);
            this.groupBox1.Controls.Add(this.nupdnFlowDecimal);
            this.groupBox1.Controls.Add(this.nupdnSSDecimal);
            this.groupBox1.Controls.Add(this.lblPHDecimal);
            this.groupBox1.Controls.Add(this.atbPHFLP);
            this.groupBox1.Controls.Add(this.lblPHFLP);
            this.groupBox1.Controls.Add(this.lblFlowDecimal);
            this.groupBox1.Controls.Add(this.atbFlowFLP);
            this.groupBox1.Controls.Add(this.lblFlowFLP);
            this.groupBox1.Controls.Add(this.lblSSDecimal);
            this.groupBox1.Controls.Add(this.atbSSFLP);
            this.groupBox1.Controls.Add(this.lblSSFLP);
            this.groupBox1.Location = new System.Drawing.Point(12, 122);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 317);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Facility:Location:Parameter:";
            // 
            // nupdnPhDecimal
            // 
            this.nupdnPhDecimal.Location = new System.Drawing.Point(15, 282);
            this.nupdnPhDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnPhDecimal.Name = "nupdnPhDecimal";
            this.nupdnPhDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnPhDecimal.TabIndex = 17;
            // 
            // nupdnFlowDecimal
            // 
            this.nupdnFlowDecimal.Location = new System.Drawing.Point(15, 190);
            this.nupdnFlowDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnFlowDecimal.Name = "nupdnFlowDecimal";
            this.nupdnFlowDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnFlowDecimal.TabIndex = 16;
            // 
            // nupdnSSDecimal
            // 
            this.nupdnSSDecimal.Location = new System.Drawing.Point(15, 97);
            this.nupdnSSDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnSSDecimal.Name = "nupdnSSDecimal";
            this.nupdnSSDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnSSDecimal.TabIndex = 5;
            // 
            // lblPHDecimal
            // 
            this.lblPHDecimal.AutoSize = true;
            this.lblPHDecimal.Location = new System.Drawing.Point(6, 266);
            this.lblPHDecimal.Name = "lblPHDecimal";
            this.lblPHDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblPHDecimal.TabIndex = 14;
            this.lblPHDecimal.Text = "Decimal:";
            // 
            // atbPHFLP
            // 
            this.atbPHFLP.ZendeLia_Mode = ((ZendeLia.ZendeLiaTextBoxMode)((ZendeLia.ZendeLiaTextBoxMode.Modal | ZendeLia.ZendeLiaTextBoxMode.Modal)));
            this.atbPHFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbPHFLP.Location = new System.Drawing.Point(14, 238);
            this.atbPHFLP.Name = "atbPHFLP";
            this.atbPHFLP.ReadOnly = true;
            this.atbPHFLP.Size = new System.Drawing.Size(320, 20);
            this.atbPHFLP.TabIndex = 11;
            this.atbPHFLP.OnButtonClick += new System.EventHandler(this.zendeliaTextBox_OnButtonClick);
            // 
            // lblPHFLP
            // 
            this.lblPHFLP.AutoSize = true;
            this.lblPHFLP.Location = new System.Drawing.Point(6, 222);
            this.lblPHFLP.Name = "lblPHFLP";
            this.lblPHFLP.Size = new System.Drawing.Size(21, 13);
            this.lblPHFLP.TabIndex = 12;
            this.lblPHFLP.Text = "pH";
            // 
            // lblFlowDecimal
            // 
            this.lblFlowDecimal.AutoSize = true;
            this.lblFlowDecimal.Location = new System.Drawing.Point(6, 173);
            this.lblFlowDecimal.Name = "lblFlowDecimal";
            this.lblFlowDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblFlowDecimal.TabIndex = 10;
            this.lblFlowDecimal.Text = "Decimal:";
            // 
            // atbFlowFLP
            // 
            this.atbFlowFLP.ZendeLia_Mode = ((ZendeLia.ZendeLiaTextBoxMode)((ZendeLia.ZendeLiaTextBoxMode.Modal | ZendeLia.ZendeLiaTextBoxMode.Modal)));
            this.atbFlowFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFlowFLP.Location = new System.Drawing.Point(14, 145);
            this.atbFlowFLP.Name = "atbFlowFLP";
            this.atbFlowFLP.ReadOnly = true;
            this.atbFlowFLP.Size = new System.Drawing.Size(320, 20);
            this.atbFlowFLP.TabIndex = 7;
            this.atbFlowFLP.OnButtonClick += new System.EventHandler(this.zendeliaTextBox_OnButtonClick);
            // 
            // lblFlowFLP
            // 
            this.lblFlowFLP.AutoSize = true;
            this.lblFlowFLP.Location = new System.Drawing.Point(6, 129);
            this.lblFlowFLP.Name = "lblFlowFLP";
            this.lblFlowFLP.Size = new System.Drawing.Size(29, 13);
            this.lblFlowFLP.TabIndex = 8;
            this.lblFlowFLP.Text = "Flow";
            // 
            // lblSSDecimal
            // 
            this.lblSSDecimal.AutoSize = true;
            this.lblSSDecimal.Location = new System.Drawing.Point(6, 80);
            this.lblSSDecimal.Name = "lblSSDecimal";
            this.lblSSDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblSSDecimal.TabIndex = 6;
            this.lblSSDecimal.Text = "Decimal:";
            // 
            // atbSSFLP
            // 
            this.atbSSFLP.ZendeLia_Mode = ((ZendeLia.ZendeLiaTextBoxMode)((ZendeLia.ZendeLiaTextBoxMode.Modal | ZendeLia.ZendeLiaTextBoxMode.Modal)));
            this.atbSSFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbSSFLP.Location = new System.Drawing.Point(14, 52);
            this.atbSSFLP.Name = "atbSSFLP";
            this.atbSSFLP.ReadOnly = true;
            this.atbSSFLP.Size = new System.Drawing.Size(320, 20);
            this.atbSSFLP.TabIndex = 3;
            this.atbSSFLP.OnButtonClick += new System.EventHandler(this.zendeliaTextBox_OnButtonClick);
            // 
            // lblSSFLP
            // 
            this.lblSSFLP.AutoSize = true;
            this.lblSSFLP.Location = new System.Drawing.Point(6, 36);
            this.lblSSFLP.Name = "lblSSFLP";
            this.lblSSFLP.Size = new System.Drawing.Size(92, 13);
            this.lblSSFLP.TabIndex = 4;
            this.lblSSFLP.Text = "Suspended Solids";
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
            // frmDischarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.lblDischarge);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDischarge";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnPhDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnFlowDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnSSDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
