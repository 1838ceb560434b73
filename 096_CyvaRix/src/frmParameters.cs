/*
 * Edits one entry of the CyvaRix/Data/Sections list in a report XML document, chosen by a
 * zero-based ItemID. The facility, location and parameter names live in the _flp field, set from
 * XML by LoadData or by the picker opened from the read-only atbLocationParameter box, while the
 * descriptions, process, inventory, treatment, units and decimal-places fields live in their own
 * controls. UpdateData writes both the _flp names and the control values back into the same
 * Section element. Every edit control reports changes to OnUpdate, which sets IsDirty except while
 * IsLoadingData is raised during a load.
 */
namespace CyvaRix
{
    using System;
    using System.Windows.Forms;
    using System.Xml;

    using ZendeLia;

    public partial class frmParameters : baseReportDialog
    {
        /// <summary>
        /// Overridden to return true; neither of the other two dialogs here overrides it.
        /// </summary>
        public override bool IsListAnchor
        {
            get { return true; }
        }

        /// <summary>
        /// Source of the FacName, LocName and ParName values that UpdateData saves; the location
        /// box only shows this object's ToString and is read-only, so these names change only
        /// through LoadData, the picker or Clear.
        /// </summary>
        private FLP _flp = new FLP();

        public frmParameters()
        {
            InitializeComponent();

            // Subscribed so that text set by the picker handler also marks the dialog dirty.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLocDesc.TextChanged += new EventHandler(this.OnUpdate);
            this.txtParDesc.TextChanged += new EventHandler(this.OnUpdate);

            this.txtProcessName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtInventoryID.TextChanged += new EventHandler(this.OnUpdate);
            this.txtInventoryName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtTreatmentNum.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUnits.TextChanged += new EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every control and loads nothing, leaving the previous
            // values on screen; any ItemID of 0 or more enables them.
            foreach (Control ctrl in this.Controls)
            {
                ctrl.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                this.IsLoadingData = true;

                // XPath positions are 1-based, so ItemID 0 selects Section[1] and ItemID 2 selects
                // Section[3].
                XmlNode info = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (info != null)
                {
                    // The three names are kept together in _flp so that UpdateData can save them
                    // even though the location box cannot be typed into.
                    this._flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(info, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(info, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(info, "ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    this.txtLocDesc.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "LocDesc");
                    this.txtParDesc.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "ParDesc");

                    this.txtProcessName.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "ProcessName");
                    this.txtInventoryID.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "InventoryID");
                    this.txtInventoryName.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "InventoryName");
                    this.txtTreatmentNum.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "TreatmentNum");
                    this.txtUnits.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "Units");

                    int decimals;
                    // Any Decimal text that does not parse as an integer, such as "2.5" or empty,
                    // falls to 0. A parsed value outside the 0 to 10 range set in the designer
                    // makes the NumericUpDown setter throw.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(info, "Decimal"), out decimals))
                    {
                        this.nupdnDecimal.Value = (decimal)decimals;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = (decimal)0;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Mirrors LoadData's selection: ItemID 1 writes into Section[2]; a negative ItemID or
            // a missing section leaves the document untouched.
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode infoNode = ReportSource.SelectSingleNode("/CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (infoNode != null)
                {
                    XmlNode node = null;

                    // Saved from _flp rather than from the location box text, which holds only the
                    // combined display string.
                    node = infoNode.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = this._flp.FacName;
                    }

                    node = infoNode.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = this._flp.LocName;
                    }

                    node = infoNode.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = this._flp.ParName;
                    }

                    node = infoNode.SelectSingleNode("LocDesc");
                    if (node != null)
                    {
                        node.InnerText = this.txtLocDesc.Text;
                    }

                    node = infoNode.SelectSingleNode("ParDesc");
                    if (node != null)
                    {
                        node.InnerText = this.txtParDesc.Text;
                    }

                    node = infoNode.SelectSingleNode("ProcessName");
                    if (node != null)
                    {
                        node.InnerText = this.txtProcessName.Text;
                    }

                    node = infoNode.SelectSingleNode("InventoryID");
                    if (node != null)
                    {
                        node.InnerText = this.txtInventoryID.Text;
                    }

                    node = infoNode.SelectSingleNode("InventoryName");
                    if (node != null)
                    {
                        node.InnerText = this.txtInventoryName.Text;
                    }

                    node = infoNode.SelectSingleNode("TreatmentNum");
                    if (node != null)
                    {
                        node.InnerText = this.txtTreatmentNum.Text;
                    }

                    node = infoNode.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = this.txtUnits.Text;
                    }

                    node = infoNode.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // A decimal with no fraction prints as a plain integer, so a control value
                        // of 3 is stored as "3".
                        node.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }

            // The same document instance is returned after the in-place edits.
            return ReportSource;
        }

        public override void Clear()
        {
            // A fresh FLP replaces the picked one, so a later UpdateData saves the empty object's
            // names rather than stale ones.
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.txtLocDesc.Text = null;
            this.txtParDesc.Text = null;

            this.txtProcessName.Text = null;
            this.txtInventoryID.Text = null;
            this.txtInventoryName.Text = null;
            this.txtTreatmentNum.Text = null;
            this.txtUnits.Text = null;
            this.nupdnDecimal.Value = (decimal)0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed to the base picker; a null result leaves every field
            // unchanged.
            FLP result = base.GetFLP(this._flp);
            if (result != null)
            {
                this._flp = result;
                // Overwrites any typed location description with three lines: location name,
                // parameter name and units, separated by CRLF.
                this.txtLocDesc.Text = string.Format("{0}\r\n{1}\r\n{2}", this._flp.LocName, this._flp.ParName, this._flp.Units);
                this.atbLocationParameter.Text = this._flp.ToString();
                // Takes the decimal-places count from the picked entry; as in LoadData, a value
                // outside 0 to 10 makes the setter throw.
                this.nupdnDecimal.Value = (decimal)this._flp.Decimal;
            }
        }

        /// <summary>
        /// Shared by all edit controls; the sender is ignored because any change just marks the
        /// whole dialog dirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
