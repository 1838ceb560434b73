/*
 * Edits one report column's settings in the XML report definition: a facility/location/parameter
 * selection and a count of decimal places. LoadData reads C2.FacName, C2.LocName, C2.ParName and
 * C2.Decimal from CyvaRix/Data/Sections into the _flp field and the spinner, and UpdateData writes
 * the same four nodes back. The _flp field is the state shared by LoadData, the picker button
 * handler, Clear and UpdateData, while the read-only text box only shows its ToString. Edits to
 * the text box or spinner set IsDirty, except while LoadData holds IsLoadingData true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmColumn2 : baseReportDialog
    {
        #region Private Members
        private IContainer components;
        private Label lblRow;
        private Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblDecimal;
        private Label lblDescription;
        private NumericUpDown nupdnDecimal;
        private Button btnReset;
        /// <summary>
        /// Current selection; UpdateData writes from this object, not from the text box, so the box
        /// is display only.
        /// </summary>
        private FLP _flp = new FLP();
        
        #endregion

        #region Events
        #endregion

        #region Constructors
        public frmColumn2()
        {
            InitializeComponent();

            // Hooked after InitializeComponent, so setting up the controls raises no change events
            // through OnUpdate.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Loads all data fields so that the dialog can display the contents of the ReportSource that is passed into this method
        /// </summary>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so that the Text and Value assignments below reach OnUpdate without
                // marking the dialog dirty.
                IsLoadingData = true;
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (Node != null)
                {
                    _flp = new FLP
                    (
                        Node.SelectNodeTextOrReportError("C2.FacName"),
                        Node.SelectNodeTextOrReportError("C2.LocName"),
                        Node.SelectNodeTextOrReportError("C2.ParName")
                    );
                    atbLocationParameter.Text = _flp.ToString();
                    int iDecimal;
                    // A missing or non-numeric value falls back to 0, e.g. "3" gives 3 and ""
                    // gives 0; the spinner accepts 0 to 10.
                    if (int.TryParse(Node.SelectNodeTextOrReportError("C2.Decimal"), out iDecimal))
                    {
                        nupdnDecimal.Value = iDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// This method is called to allow the dialog to replace the Data/Sections data defined in the ReportSource.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (Node != null)
                {
                    // Only nodes that already exist are overwritten; a missing node is not
                    // created, so its value is not stored.
                    XmlNode ValueNode = Node.SelectSingleNode("C2.FacName");
                    if (ValueNode != null)
                        ValueNode.InnerText = _flp.FacName;
                    ValueNode = Node.SelectSingleNode("C2.LocName");
                    if (ValueNode != null)
                        ValueNode.InnerText = _flp.LocName;
                    ValueNode = Node.SelectSingleNode("C2.ParName");
                    if (ValueNode != null)
                        ValueNode.InnerText = _flp.ParName;
                    ValueNode = Node.SelectSingleNode("C2.Decimal");
                    if (ValueNode != null)
                        ValueNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }
            // The same document is returned, changed in place; a null document comes back as null.
            return ReportSource;
        }

        /// <summary>
        /// Clears all data fields.  Called after resetting to default values.
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not raised here, so a reset that changes the text or the value
            // marks the dialog dirty through OnUpdate.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }
        #endregion

        #region Event Handlers
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection; a null result leaves _flp and the displayed
            // text unchanged.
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
        /// The decimal built from {10, 0, 0, 0} is the low, middle and high integer words plus a
        /// flags word, giving a spinner maximum of 10.
        /// </summary>
        private void InitializeComponent()
        {
            lblRow = new System.Windows.Forms.Label();
            lblLocationParameter = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            lblDecimal = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
            SuspendLayout();
            // 
            // lblRow
            // 
            lblRow.AutoSize = true;
            lblRow.Location = new System.Drawing.Point(12, 9);
            lblRow.Name = "lblRow";
            lblRow.Size = new System.Drawing.Size(70, 13);
            lblRow.TabIndex = 0;
            lblRow.Text = "Water Usage";
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 1;
            lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            atbLocationParameter.TabIndex = 1;
            atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 104);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 2;
            lblDecimal.Text = "Decimal:";
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Location = new System.Drawing.Point(12, 27);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(183, 13);
            lblDescription.TabIndex = 4;
            lblDescription.Text = "Processed or Treated thru Plant (MG)";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 120);
            nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 2;
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 13;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // frmColumn2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(btnReset);
            Controls.Add(nupdnDecimal);
            Controls.Add(lblDescription);
            Controls.Add(lblDecimal);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblLocationParameter);
            Controls.Add(lblRow);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmColumn2";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
