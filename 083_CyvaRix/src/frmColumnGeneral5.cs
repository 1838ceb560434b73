/*
 * Edits the settings of one report column kept in the XML node CyvaRix/Data/Column5. The settings
 * are three name parts (FacName, LocName, ParName) and a decimal count. LoadData fills a read-only
 * selector box and a 0 to 10 spinner from that node. The box's button takes a new selection
 * through GetFLP, and UpdateData writes the box text and spinner value back into the same node.
 * IsLoadingData keeps loading from setting IsDirty.
 */
using ZendeLia;
using System;
using System.Xml;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmColumnGeneral5 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblColumn1;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblDecimal;
        private Label lblColumn1Desc;
        private NumericUpDown nupdnDecimal;

        /// <summary>
        /// Holds the current selection. LoadData, Clear and the selector button replace it, and
        /// GetFLP receives it as the starting point.
        /// </summary>
        private FLP _flp = new FLP();

        //Constructor for Class frmColumnGeneral5......................................
        public frmColumnGeneral5(
            )
        {
            InitializeComponent();
            // Both edit events are hooked after InitializeComponent, so the designer's initial
            // values do not count as user edits.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
        }

        //Public level's functions start here.........................................
        public override void LoadData(
            XmlDocument ReportSource,
            int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the controls are set, so their change events below do not mark the
                // dialog dirty.
                IsLoadingData = true;

                XmlNode xnParameter = null;
                // If the Column5 node is missing, the controls and _flp keep their current
                // contents.
                xnParameter = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
                if (xnParameter != null)
                {
                    _flp = new FLP
                    (
                        xnParameter.SelectNodeTextOrReportError("FacName"), 
                        xnParameter.SelectNodeTextOrReportError("LocName"), 
                        xnParameter.SelectNodeTextOrReportError("ParName")
                    );
                    this.atbLocationParameter.Text = _flp.ToString();
                    int Decimal;
                    // A Decimal value that fails int.TryParse, such as "" or "1.5", shows as 0. A
                    // parsed value must lie within the spinner's range of 0 to 10.
                    if (int.TryParse(xnParameter.SelectNodeTextOrReportError("Decimal"), out Decimal))
                    {
                        this.nupdnDecimal.Value = (decimal)Decimal;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = (decimal)0;
                    }
                }

                // Lowered once the controls hold the loaded values, so user edits after this point
                // mark the dialog dirty.
                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Writes the edits into the Column5 node of the given document and returns that document.
        /// Absent child elements are skipped, not created, and a null document is returned
        /// unchanged.
        /// </summary>
        public override XmlDocument UpdateData(
            XmlDocument ReportSource,
            int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnParameter = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
                if (xnParameter != null)
                {
                    XmlNode xn;
                    // The selection comes from the box text, not from _flp. "A:B:C" yields FacName
                    // A, LocName B and ParName C. "A" leaves LocName and ParName empty, and parts
                    // after the third are dropped.
                    string[] FLP = this.atbLocationParameter.Text.Split(new Char[] { ':' });
                    xn = xnParameter.SelectSingleNode("FacName");
                    if (xn != null)
                    {
                        xn.InnerText = FLP[0];
                    }
                    xn = xnParameter.SelectSingleNode("LocName");
                    if (xn != null)
                    {
                        xn.InnerText = FLP.Length > 1 ? FLP[1] : "";
                    }
                    xn = xnParameter.SelectSingleNode("ParName");
                    if (xn != null)
                    {
                        xn.InnerText = FLP.Length > 2 ? FLP[2] : "";
                    }
                    xn = xnParameter.SelectSingleNode("Decimal");
                    if (xn != null)
                    {
                        // A spinner at 4 writes "4", which LoadData parses back as an integer.
                        xn.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Empties the selection and zeroes the decimal count. Any actual change to the text or
        /// value outside a load marks the dialog dirty through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            // When the box reads empty, UpdateData stores empty FacName, LocName and ParName,
            // because splitting an empty text yields one empty part.
            this.atbLocationParameter.Text = null;
            nupdnDecimal.Value = (decimal)0;
        }

        //Private level's functions start here........................................
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves the selection and
            // text as they were. Otherwise both are replaced, and the text change marks the dialog
            // dirty.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset reuses Clear, so it also marks the dialog dirty.
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made during LoadData are ignored, and any other change sets IsDirty. Nothing
            // in this class clears it.
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }

        //Dispose and InitializeComponent region goes here............................
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nothing in this class assigns components, so this check lets Dispose reach the
                // base call.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the read-only modal selector box, whose button raises OnButtonClick, along with
        /// the Reset button, the labels, and a spinner with a maximum of 10 and the default minimum
        /// of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumn1Desc = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(96, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Parameter. Influent";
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
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 123);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblColumn1Desc
            // 
            this.lblColumn1Desc.AutoSize = true;
            this.lblColumn1Desc.Location = new System.Drawing.Point(47, 22);
            this.lblColumn1Desc.Name = "lblColumn1Desc";
            this.lblColumn1Desc.Size = new System.Drawing.Size(80, 13);
            this.lblColumn1Desc.TabIndex = 0;
            this.lblColumn1Desc.Text = "\"TEMP °F - °C\"";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumn1Desc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
