using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    using ZendeLia;
    using System.ComponentModel;
    using System.Globalization;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Security.Principal;

    /// <summary>
    /// Class represents the Report Site dialog for selecting the application sites of the report.
    /// It is a sub class of baseReportDialog which is the base class for all Report Setup dialogs
    /// with a few common methods and properties.
    /// </summary>
    public partial class frmSite : baseReportDialog
    {
        /// <summary>
        /// The sites shown in the list box. Because this is a BindingList, every Add, Remove and
        /// Clear here shows up in listBoxItems with no manual refresh. An empty list is written
        /// back as an empty Sections node, which the label presents as "all Application Sites".
        /// </summary>
        BindingList<FLP> _sites = new BindingList<FLP>();

        /// <summary>
        /// Constructor
        /// </summary>
        public frmSite()
        {
            InitializeComponent();
            // This fills the combo before LoadData runs, so a saved LessThanType can be matched to
            // an index. It also leaves index 0 as the starting choice.
            LoadTreatLessThanAsCombo();
            
            // List Box Event
            this.listBoxItems.SelectedIndexChanged += new EventHandler(listBoxItems_SelectedIndexChanged);
            
            // Events that will cause updates to the dataset and the report
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            // Click is raised by user action and not by setting Checked in code, so these handlers
            // stay quiet while LoadData or Clear set the boxes. ValueChanged on nupdnDecimal does
            // fire from code, and it relies on IsLoadingData instead.
            chkbxAccumSum.Click += new EventHandler(OnUpdate);
            chkbxYearSum.Click += new EventHandler(OnUpdate);
            chkbxMonthSum.Click += new EventHandler(OnUpdate);
            chkbxSoilSample.Click += new EventHandler(OnUpdate);
            chkbxQuarterSum.Click += new EventHandler(OnUpdate);
            rdoInclude.Click += new EventHandler(OnUpdate);
            rdoStatusOnly.Click += new EventHandler(OnUpdate);
            rdoIgnore.Click += new EventHandler(OnUpdate);
            // SelectionChangeCommitted fires only when the user commits a choice, not when
            // SelectedIndex is set in code.
            cmbLessThanType.SelectionChangeCommitted += new EventHandler(OnUpdate);

            // Button receivers
            this.btnAddItem.Click += new EventHandler(btnAddItem_Click);
            this.btnDeleteItem.Click += new EventHandler(btnDeleteItem_Click);
        }

        /// <summary>
        /// A Setup form always has the same LoadData method with the same parameters and behavior.
        ///   *  This method loads data from the ReportSource XML document into the ReportSource DataSet.
        /// </summary>
        /// <param name="ReportSource">XmlDocument with the current report settings</param>
        /// <param name="ItemID">An integer identifying the current report</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // This flag stops OnUpdate from marking the report dirty while controls are filled
                // from the document. It must be cleared at the end, or later user edits will never
                // set IsDirty.
                IsLoadingData = true;

                XmlNode parent = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if(parent != null)
                {
                    int num;
                    string str = parent.SelectNodeTextOrReportError("DecimalPrecision");
                    if (int.TryParse(str, out num))
                    {
                        // The NumericUpDown range is 0 to 10 from the designer. Assigning a stored
                        // value outside that range throws ArgumentOutOfRangeException.
                        nupdnDecimal.Value = num;
                    }
                    else
                    {
                        // Text that is empty or not an integer falls back to 0 decimal places.
                        nupdnDecimal.Value = 0;
                    }

                    // Limit Type
                    str = parent.SelectNodeTextOrReportError("AccumSum");
                    // Only the exact text "1" checks a box. Anything else, including an empty
                    // value, leaves it unchecked.
                    chkbxAccumSum.Checked = str.Equals("1");

                    str = parent.SelectNodeTextOrReportError("YearSum");
                    chkbxYearSum.Checked = str.Equals("1");

                    str = parent.SelectNodeTextOrReportError("MonthSum");
                    chkbxMonthSum.Checked = str.Equals("1");

                    str = parent.SelectNodeTextOrReportError("SoilSample");
                    chkbxSoilSample.Checked = str.Equals("1");

                    str = parent.SelectNodeTextOrReportError("QuarterSum");
                    chkbxQuarterSum.Checked = str.Equals("1");

                    // Not In Service
                    str = parent.SelectNodeTextOrReportError("NotInService");
                    // Include is set first as the default. Radio buttons in the same group uncheck
                    // each other, so "1" switches to Status Only, "2" to Ignore, and any other
                    // value keeps Include.
                    rdoInclude.Checked = true;
                    
                    if (str.Equals("1"))        rdoStatusOnly.Checked = true;
                    else if (str.Equals("2"))   rdoIgnore.Checked = true;

                    // Less Than Type
                    str = parent.SelectNodeTextOrReportError("LessThanType");
                    // The combo items come from ReportLessThanType, so each index matches the same
                    // position in ReportLessThanCode. A code that is not in the array gives -1,
                    // and the combo keeps its current selection.
                    num = Array.IndexOf(ReportingFormula.ReportLessThanCode, str);

                    if (num >= 0)
                        cmbLessThanType.SelectedIndex = num;
                }

                // Sites are reloaded even when the Reporting node is missing, because they live
                // under Data/Sections.
                LoadLists(ReportSource);

                // The list is bound only after LoadLists has filled it. Rebinding the same
                // BindingList on a later load is harmless.
                this.listBoxItems.DataSource = _sites;

                IsLoadingData = false;
            }
        }
        #region Methods

        /// <summary>
        /// The UpdateData behaves the same way for all Setup dialogs. 
        /// This method updates the ReportSource XML document with any user made modifications.
        /// </summary>
        /// <param name="ReportSource">XmlDocument with the current report settings</param>
        /// <param name="ItemID">An integer identifying the current report</param>
        /// <returns>ReportSource with any report modifications the user has made</returns>
        public override System.Xml.XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode topNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

                if (topNode != null)
                {
                    XmlNode tempNode = topNode.SelectSingleNode("DecimalPrecision");
                    if (tempNode != null)
                    {
                        // The control has no decimal places, so this writes a whole number, for
                        // example "3".
                        tempNode.InnerText = nupdnDecimal.Value.ToString();
                    }

                    tempNode = topNode.SelectSingleNode("AccumSum");
                    // Flags are stored as "1" or "0", the same form LoadData reads. A missing node
                    // is not created, so that setting is simply not saved.
                    if (tempNode != null)   tempNode.InnerText = chkbxAccumSum.Checked ? "1" : "0";

                    tempNode = topNode.SelectSingleNode("YearSum");
                    if (tempNode != null)   tempNode.InnerText = chkbxYearSum.Checked ? "1" : "0";

                    tempNode = topNode.SelectSingleNode("MonthSum");
                    if (tempNode != null)   tempNode.InnerText = chkbxMonthSum.Checked ? "1" : "0";

                    tempNode = topNode.SelectSingleNode("SoilSample");
                    if (tempNode != null)   tempNode.InnerText = chkbxSoilSample.Checked ? "1" : "0";

                    tempNode = topNode.SelectSingleNode("QuarterSum");
                    if (tempNode != null)   tempNode.InnerText = chkbxQuarterSum.Checked ? "1" : "0";

                    tempNode = topNode.SelectSingleNode("NotInService");
                    if (tempNode != null)
                    {
                        // These are the same codes LoadData reads: 1 for Status Only, 2 for
                        // Ignore, 0 for Include.
                        if (rdoStatusOnly.Checked)
                            tempNode.InnerText = "1";
                        else if (rdoIgnore.Checked)
                            tempNode.InnerText = "2";
                        else
                            tempNode.InnerText = "0";
                    }

                    tempNode = topNode.SelectSingleNode("LessThanType");
                    // Index 0 and an unselected combo (-1) both store ReportLessThanCode[0]. For
                    // example, index 2 stores ReportLessThanCode[2].
                    if (tempNode != null)
                        tempNode.InnerText = cmbLessThanType.SelectedIndex > 0 ? ReportingFormula.ReportLessThanCode[cmbLessThanType.SelectedIndex] : ReportingFormula.ReportLessThanCode[0];
                }

                XmlNode SectionNode = ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
                if (SectionNode != null)
                {
                    // All existing Section children are dropped and rebuilt from _sites, so the
                    // saved order follows the list order. Sites deleted in the dialog disappear
                    // from the document.
                    SectionNode.RemoveAll();

                    foreach (FLP rec in _sites)
                    {
                        XmlNode element = ReportSource.CreateElement("Section");
                        XmlNode child = ReportSource.CreateElement("FacName");
                        child.InnerText = rec.FacName;
                        element.AppendChild(child);

                        child = ReportSource.CreateElement("LocName");
                        child.InnerText = rec.LocName;
                        element.AppendChild(child);

                        SectionNode.AppendChild(element);
                    }
                }

            }

            return ReportSource;
        }

        #endregion

        #region Private Support Methods
        
        /// <summary>
        /// Load the Sites listbox items
        /// </summary>
        /// <param name="reportSource">The xml document that is the data source for the report</param>
        private void LoadLists(XmlDocument reportSource)
        {
            // Clearing first keeps repeated loads from adding the same sites again.
            _sites.Clear();

            string xpath = "CyvaRix/Data/Sections/Section";
            foreach (XmlNode node in reportSource.SelectNodes(xpath))
            {
                if (node != null)
                {
                    XmlNode sub = node.SelectSingleNode("FacName");
                    if (sub != null)
                    {
                        string fac = sub.InnerText;
                        sub = node.SelectSingleNode("LocName");
                        // A section missing either name, or with an empty name, is skipped and
                        // will not be written back on the next save.
                        if (sub != null && !string.IsNullOrEmpty(fac) && !string.IsNullOrEmpty(sub.InnerText))
                        {
                            _sites.Add(new FLP(fac, sub.InnerText, ""));
                        }
                    }
                }
            }
        }
        #endregion

        #region Event Listener
        void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is only enabled while something is selected.
            if (listBoxItems.SelectedIndex >= 0)
                this.btnDeleteItem.Enabled = true;
            else
                this.btnDeleteItem.Enabled = false;
        }

        /// <summary>
        /// Gathers selected items from dataLocation dialog and then prepare for update to the Listbox
        /// </summary>
        /// <param name="sender">The button sending the event</param>
        /// <param name="e">Handle to magic goodies</param>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // The picker may return null, for example when the user cancels, and then nothing is
            // added.
            DataRow[] selectedRows = new dataLocation("", dataLocation.LocType.BioSite).GetSelectedItems(this, null);
            if (selectedRows != null)
            {
                foreach (DataRow row in selectedRows) 
                {
                    string fac = row["FacName"] as string;
                    string loc = row["LocName"] as string;

                    // A pair already in the list is not added a second time. The match needs both
                    // FacName and LocName to be equal.
                    if (dataLocation.IsValidLocation(fac, loc))
                    {
                        var list = _sites.Where(x => x.FacName == fac && x.LocName == loc);
                        if (list == null || list.Count() <= 0)
                        {
                            _sites.Add(new FLP(fac, loc, ""));
                        }
                    }
                }
            }

            OnUpdate(sender, e);
        }

        /// <summary>
        /// Event receiver for listBoxItems delete button click
        /// </summary>
        /// <param name="sender">The Button control sending the event</param>
        /// <param name="e">Handle to magic goodies</param>
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (this.listBoxItems.SelectedItems.Count > 0)
            {
                // Selected items are copied first, because removing from the bound list while
                // looping over SelectedItems would change that collection mid-enumeration.
                List<FLP> deleteItems = new List<FLP>();
                foreach (FLP item in this.listBoxItems.SelectedItems)
                {
                    if (this.listBoxItems.Items.IndexOf(item) >= 0)
                    {
                        deleteItems.Add(item);
                    }
                }

                foreach (FLP item in deleteItems)
                {
                    _sites.Remove(item);
                }

                OnUpdate(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Clears all the settings to the report's default settings (mostly unchecked and blank)
        /// </summary>
        public override void Clear()
        {
            // Clear resets the controls to the same defaults LoadData uses for missing values. It
            // does not touch IsDirty.
            nupdnDecimal.Value = 0;
            
            // Limit Type
            chkbxAccumSum.Checked = false;
            chkbxYearSum.Checked = false;
            chkbxMonthSum.Checked = false;
            chkbxSoilSample.Checked = false;
            chkbxQuarterSum.Checked = false;

            // Not In Service
            rdoInclude.Checked = true;
            rdoStatusOnly.Checked = false;
            rdoIgnore.Checked = false;

            // Less Than Type
            cmbLessThanType.SelectedIndex = 0;

            // Emptying the sites means the report covers all application sites.
            _sites.Clear();
        }

        /// <summary>
        /// Populates the combobox which allows the user to treat less than values as 0 (zero) or 1/2.
        /// Which exist under the Report Option tab
        /// </summary>
        private void LoadTreatLessThanAsCombo()
        {
            cmbLessThanType.Items.Clear();

            cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
            // Index 0 is the default and is also the value UpdateData falls back to.
            cmbLessThanType.SelectedIndex = 0;
        }

        /// <summary>
        /// Event receiver to handle an update
        /// </summary>
        /// <param name="sender">Object sending the event (Button usually)</param>
        /// <param name="e">handle to our magic boxes</param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Only changes made after loading count as user edits.
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}

namespace CyvaRix.Properties
{
    /// <summary>
    /// Class that represents the report's Resources.
    /// Resource files always exist in a Properties Folder and by default have this name structure
    /// "Resources.Designer.cs".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first use and then cached for later lookups.
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyvaRix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // While this is null, lookups use the current thread's CurrentUICulture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Guidance {
            get {
                // GetObject returns null for a missing resource, so this property can return null.
                object obj = ResourceManager.GetObject("Guidance", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NavImage {
            get {
                object obj = ResourceManager.GetObject("NavImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
