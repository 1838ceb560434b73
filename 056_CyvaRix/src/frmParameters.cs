/*
 * Edits one numbered section of a report XML document. The section holds a
 * facility/location/parameter triple picked through a dialog and an aquifer chosen from a fixed
 * list. LoadData reads Section[ItemID + 1] into the private _flp object and the combo, UpdateData
 * writes _flp and the combo text back into that same section, and Clear resets both. Edits reach
 * the inherited IsDirty flag through OnUpdate, which makes no change while IsLoadingData is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmParameters : ZendeLia.baseReportDialog
    {
        #region Private Data Members
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblAquifer;
        private System.Windows.Forms.ComboBox cmbAquifer;
        /// <summary>
        /// Holds the current triple. The read-only box only shows its ToString, and UpdateData
        /// writes from this object, not from the box. Starts as an empty FLP so UpdateData has a
        /// value before any load.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();
        #endregion

        #region Properties
        /// <summary>
        /// Overridden to return true unconditionally.
        /// </summary>
        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Constructor
        public frmParameters()
        {
            InitializeComponent();
            // Fills the combo before any handler is attached; it must follow InitializeComponent,
            // which creates cmbAquifer.
            LoadAquiferCombo();

            // Wire-up our event handlers
            atbLocationParameter.TextChanged += OnUpdate;
            cmbAquifer.SelectedIndexChanged += OnUpdate;
        }
        #endregion

        #region Virtual Function Overrides
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Set the form active controls
            foreach (Control c in Controls)
            {
                if (c != null)
                {
                    // An ItemID below zero disables every control, while 0 or more enables them
                    // all.
                    c.Enabled = ItemID >= 0;
                }
            }

            // Load the report data
            if (ReportSource != null)
            {
                IsLoadingData = true;

                lblRow.Text = "Treated Water Pumped to Dist. System (Gallons)";

                // XPath positions start at 1, so ItemID 0 selects Section[1]. ItemID -1 gives
                // Section[0], which matches nothing, so the fields keep their previous values.
                XmlNode DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
                if (DataNode != null)
                {
                    _flp = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "FacName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "LocName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    string aquifer = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "Aquifer");
                    // Only the texts "1" to "5" are in the list; any other stored text falls back
                    // to index 0, which is "1".
                    if (cmbAquifer.Items.Contains(aquifer))
                    {
                        cmbAquifer.SelectedItem = aquifer;
                    }
                    else
                    {
                        cmbAquifer.SelectedIndex = 0;
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Uses the same Section[ItemID + 1] lookup as LoadData. Writes only into child elements
        /// that already exist and returns the same document, changed in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
                if (DataNode != null)
                {
                    XmlNode e;
                    e = DataNode.SelectSingleNode("FacName");
                    if (e != null)
                    {
                        e.InnerText = _flp.FacName;
                    }

                    e = DataNode.SelectSingleNode("LocName");
                    if (e != null)
                    {
                        e.InnerText = _flp.LocName;
                    }

                    e = DataNode.SelectSingleNode("ParName");
                    if (e != null)
                    {
                        e.InnerText = _flp.ParName;
                    }

                    e = DataNode.SelectSingleNode("Aquifer");
                    if (e != null)
                    {
                        // The combo is a drop-down list, so once an item is selected its Text is
                        // one of the five listed values.
                        e.InnerText = cmbAquifer.Text;
                    }

                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            // Index 0 exists because the constructor's LoadAquiferCombo call adds five items.
            cmbAquifer.SelectedIndex = 0;
        }
        #endregion

        #region OnClick Handlers
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current triple, and a null result leaves _flp and the box
            // unchanged. A new value's ToString sets the box text, which raises TextChanged; that
            // reaches OnUpdate and marks the form dirty.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }
        #endregion

        private void LoadAquiferCombo()
        {
            // Cleared first so that a repeat call does not duplicate the entries.
            cmbAquifer.Items.Clear();
            cmbAquifer.Items.AddRange(new string[]
            {
                "1",
                "2",
                "3",
                "4",
                "5"
            });
        }
        
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #region Dispose and InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblAquifer = new System.Windows.Forms.Label();
            this.cmbAquifer = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(60, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameters";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblAquifer
            // 
            this.lblAquifer.AutoSize = true;
            this.lblAquifer.Location = new System.Drawing.Point(15, 92);
            this.lblAquifer.Name = "lblAquifer";
            this.lblAquifer.Size = new System.Drawing.Size(43, 13);
            this.lblAquifer.TabIndex = 2;
            this.lblAquifer.Text = "Aquifer:";
            // 
            // cmbAquifer
            // 
            this.cmbAquifer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAquifer.FormattingEnabled = true;
            this.cmbAquifer.Location = new System.Drawing.Point(64, 89);
            this.cmbAquifer.Name = "cmbAquifer";
            this.cmbAquifer.Size = new System.Drawing.Size(62, 21);
            this.cmbAquifer.TabIndex = 2;
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbAquifer);
            this.Controls.Add(this.lblAquifer);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
