/*
 * Keeps one report section's general settings in sync between an XML report document and a
 * borderless dialog: a group-by choice, a months-reported count, a decimal precision and one of
 * three item lists. LoadData reads the GeneralInformation node and the Facilities, BioSolids and
 * Sites lists into the controls and the in-memory lists, and UpdateData writes them back. The
 * group-by combo decides which list the ListBox shows and which list the Add and Delete buttons
 * change. Every user change goes through OnUpdate, which sets IsDirty only while IsLoadingData is
 * false, so LoadData's own control updates do not count as edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// BindingList is used so that Add, Remove and Clear on a list that is the ListBox's
        /// DataSource show up in the box without rebinding; the same holds for the two lists below.
        /// </summary>
        private BindingList<ZendeLia.FLP> _bioSolids = new BindingList<ZendeLia.FLP>();
        private BindingList<ZendeLia.FLP> _sites = new BindingList<ZendeLia.FLP>();
        private BindingList<string> _facilities = new BindingList<string>();

        /// <summary>
        /// Tells LoadLists which of the three lists to clear and fill and which XPath to read.
        /// </summary>
        private enum ListType { Facilities, BioSolids, Sites }

        public frmGeneralInformation()
        {
            this.InitializeComponent();

            // The combos are filled and set to index 0 before any handler is attached, so that
            // first selection neither rebinds the list nor marks the form dirty.
            this.LoadGroupByCombo();
            this.LoadMonthsReportedCombo();

            this.listBoxItems.SelectedIndexChanged += this.listBoxItems_SelectedIndexChanged;
            // Attached before OnUpdate, so a group change rebinds the ListBox and then marks the
            // form dirty.
            this.cmbGroupBy.SelectedIndexChanged += this.CmbGroupBy_SelectedIndexChanged;
            this.cmbGroupBy.SelectedIndexChanged += this.OnUpdate;
            // Both events go to OnUpdate, so a value picked from the list and a value typed into
            // the editable combo each mark the form dirty.
            this.cmbMonthsReported.SelectionChangeCommitted += this.OnUpdate;
            this.cmbMonthsReported.TextChanged += this.OnUpdate;
            this.nupdnDecimal.ValueChanged += this.OnUpdate;
            this.btnAddItem.Click += this.btnAddItem_Click;
            this.btnDeleteItem.Click += this.btnDeleteItem_Click;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Setting the controls below raises their change events, and this flag keeps OnUpdate
            // from treating those events as user edits.
            this.IsLoadingData = true;

            // note: only the BioApp report uses this form, so all of the nodes here will exist
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                int val;
                // A GroupBy value that does not parse, or is not below the item count (3), leaves
                // the current selection unchanged.
                if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "GroupBy"), out val))
                {
                    if (val < this.cmbGroupBy.Items.Count)
                        this.cmbGroupBy.SelectedIndex = val;
                }

                if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "MonthsReported"), out val))
                {
                    // The combo items are boxed ints, so a parsed 6 matches an item and is
                    // selected. A value like 4 matches no item and is shown as typed text instead.
                    if (this.cmbMonthsReported.Items.Contains(val))
                        this.cmbMonthsReported.SelectedItem = val;
                    else
                        this.cmbMonthsReported.Text = val.ToString();
                }

                // The designer limits the spinner to 0 through 10. A value that does not parse
                // resets it to 0.
                if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "DecimalPrecision"), out val))
                    this.nupdnDecimal.Value = val;
                else
                    this.nupdnDecimal.Value = 0;
            }

            LoadLists(ReportSource, ListType.Facilities);
            LoadLists(ReportSource, ListType.BioSolids);
            LoadLists(ReportSource, ListType.Sites);

            // Setting SelectedIndex to the value it already has raises no event, so this call
            // makes sure the ListBox is bound to the list that matches the group choice.
            this.GroupByChanged();
            this.IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // note: only the BioApp report uses this form, so all of the nodes here will exist
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (node != null)
                {
                    XmlNode childNode = node.SelectSingleNode("GroupBy");
                    if (childNode != null)
                        childNode.InnerText = this.cmbGroupBy.SelectedIndex.ToString();

                    childNode = node.SelectSingleNode("MonthsReported");
                    if (childNode != null)
                    {
                        // Text that is not an integer, such as an empty box, is saved as 1.
                        if (int.TryParse(this.cmbMonthsReported.Text, out int val))
                            childNode.InnerText = val.ToString();
                        else
                            childNode.InnerText = "1";
                    }

                    childNode = node.SelectSingleNode("DecimalPrecision");
                    if (childNode != null)
                        childNode.InnerText = this.nupdnDecimal.Value.ToString();
                }

                // Facilities list
                node = ReportSource.SelectSingleNode("//CyvaRix/Data/Facilities");
                // RemoveAll drops every child and attribute of the list node, so the loop rebuilds
                // it from _facilities alone. Each name becomes a Facility element with one FacName
                // child.
                if (node != null)
                    node.RemoveAll();

                foreach (string facility in this._facilities)
                {
                    XmlNode facNode = ReportSource.CreateElement("Facility");
                    XmlNode childNode = ReportSource.CreateElement("FacName");
                    childNode.InnerText = facility;
                    facNode.AppendChild(childNode);
                    node.AppendChild(facNode);
                }

                // BioSolid list
                node = ReportSource.SelectSingleNode("//CyvaRix/Data/BioSolids");
                if (node != null)
                    node.RemoveAll();

                // Each entry is written as a BioSolid element holding FacName and LocName
                // children, in list order.
                foreach (ZendeLia.FLP bioSolid in this._bioSolids)
                {
                    XmlNode facNode = ReportSource.CreateElement("BioSolid");
                    XmlNode childNode = ReportSource.CreateElement("FacName");
                    childNode.InnerText = bioSolid.FacName;
                    facNode.AppendChild(childNode);
                    childNode = ReportSource.CreateElement("LocName");
                    childNode.InnerText = bioSolid.LocName;
                    facNode.AppendChild(childNode);
                    node.AppendChild(facNode);
                }

                // Site list
                node = ReportSource.SelectSingleNode("//CyvaRix/Data/Sites");
                if (node != null)
                    node.RemoveAll();

                // Written the same way as the BioSolid list, using Site elements.
                foreach (ZendeLia.FLP site in this._sites)
                {
                    XmlNode facNode = ReportSource.CreateElement("Site");
                    XmlNode childNode = ReportSource.CreateElement("FacName");
                    childNode.InnerText = site.FacName;
                    facNode.AppendChild(childNode);
                    childNode = ReportSource.CreateElement("LocName");
                    childNode.InnerText = site.LocName;
                    facNode.AppendChild(childNode);
                    node.AppendChild(facNode);
                }
            }

            return ReportSource;
        }

        private void LoadLists(XmlDocument reportSource, ListType listType)
        {
            // The target list is emptied first, so loading the same document twice does not
            // duplicate entries.
            if (listType == ListType.BioSolids)
                this._bioSolids.Clear();
            else if (listType == ListType.Sites)
                this._sites.Clear();
            else
                this._facilities.Clear();

            string nodePath = "CyvaRix/Data/Facilities/Facility";
            if (listType == ListType.BioSolids)
                nodePath = "CyvaRix/Data/BioSolids/BioSolid";
            else if (listType == ListType.Sites)
                nodePath = "CyvaRix/Data/Sites/Site";

            // Facilities need only a non-empty FacName. BioSolid and Site entries need both
            // FacName and LocName to be non-empty, or they are skipped.
            foreach (XmlNode fnode in reportSource.SelectNodes(nodePath))
            {
                if (fnode != null)
                {
                    XmlNode node = fnode.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        string facName = node.InnerText;

                        // A Facility with an empty FacName falls into the else branch, where
                        // neither list-type test matches, so it is dropped.
                        if (listType == ListType.Facilities && !string.IsNullOrEmpty(facName))
                            this._facilities.Add(facName);
                        else
                        {
                            node = fnode.SelectSingleNode("LocName");
                            if (node != null && !string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(node.InnerText))
                            {
                                if (listType == ListType.BioSolids)
                                    this._bioSolids.Add(new ZendeLia.FLP(facName, node.InnerText, ""));
                                else if (listType == ListType.Sites)
                                    this._sites.Add(new ZendeLia.FLP(facName, node.InnerText, ""));
                            }
                        }
                    }
                }
            }
        }

        private void GroupByChanged()
        {
            // Index 1 shows BioSolids and index 2 shows sites. Index 0, or -1 when nothing is
            // selected, shows the facility list.
            if (this.cmbGroupBy.SelectedIndex == 1)
            {
                this.grpbxList.Text = "Selected BioSolids";
                this.lblSelectedItems.Text = "(Blank for all BioSolids)";
                this.listBoxItems.DataSource = this._bioSolids;
            }
            else if (this.cmbGroupBy.SelectedIndex == 2)
            {
                this.grpbxList.Text = "Selected Application Sites";
                this.lblSelectedItems.Text = "(Blank for all Application Sites)";
                this.listBoxItems.DataSource = this._sites;
            }
            else
            {
                this.grpbxList.Text = "Selected Facility";
                this.lblSelectedItems.Text = "(Blank for all Facilities)";
                this.listBoxItems.DataSource = this._facilities;
            }
        }

        private void CmbGroupBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GroupByChanged();
        }

        private void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is only available while the ListBox has a selection.
            if (this.listBoxItems.SelectedIndex >= 0)
                this.btnDeleteItem.Enabled = true;
            else
                this.btnDeleteItem.Enabled = false;
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // The branch follows the same index-to-list mapping as GroupByChanged, so Add always
            // changes the list that is currently shown.
            if (this.cmbGroupBy.SelectedIndex == 1)
            {
                // BioSolid
                var loc = new ZendeLia.dataLocation("", ZendeLia.dataLocation.LocType.BioSolid);
                // Rows come from the selection dialog that GetSelectedItems opens with this form
                // as owner. A null result adds nothing.
                var rows = (loc as ZendeLia.dataBaseClass).GetSelectedItems(this, null);
                if (rows != null)
                {
                    foreach (DataRow row in rows)
                    {
                        string fac = row["FacName"] as string;
                        string l = row["LocName"] as string;

                        if (ZendeLia.dataLocation.IsValidLocation(fac, l))
                        {
                            // A pair already in the list is skipped. For example, with (A, X)
                            // already present, choosing (A, X) and (A, Y) adds only (A, Y).
                            var found = this._bioSolids.Where(x => x.FacName == fac && x.LocName == l);
                            if (found == null || found.Count() <= 0)
                                this._bioSolids.Add(new ZendeLia.FLP(fac, l, ""));
                        }
                    }
                }
            }
            else if (this.cmbGroupBy.SelectedIndex == 2)
            {
                // site
                var loc = new ZendeLia.dataLocation("", ZendeLia.dataLocation.LocType.BioSite);
                var rows = (loc as ZendeLia.dataBaseClass).GetSelectedItems(this, null);
                if (rows != null)
                {
                    foreach (DataRow row in rows)
                    {
                        string fac = row["FacName"] as string;
                        string l = row["LocName"] as string;

                        if (ZendeLia.dataLocation.IsValidLocation(fac, l))
                        {
                            var found = this._sites.Where(x => x.FacName == fac && x.LocName == l);
                            if (found == null || found.Count() <= 0)
                                this._sites.Add(new ZendeLia.FLP(fac, l, ""));
                        }
                    }
                }
            }
            else
            {
                // facility
                var fac = new ZendeLia.dataFacility("");
                var rows = (fac as ZendeLia.dataBaseClass).GetSelectedItems(this, null);
                if (rows != null)
                {
                    foreach (DataRow row in rows)
                    {
                        string f = row["FacName"] as string;
                        // Facilities are matched by name alone, so each name appears at most once.
                        var found = this._facilities.Where(x => x.Equals(f));
                        if (found == null || found.Count() <= 0)
                            this._facilities.Add(f);
                    }
                }
            }

            // Routed through OnUpdate so the add marks the form dirty, because BindingList changes
            // raise none of the wired control events.
            this.OnUpdate(sender, e);
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (this.listBoxItems.SelectedItems.Count > 0)
            {
                if (this.cmbGroupBy.SelectedIndex == 0)
                {
                    // The selection is copied first because removing items from the bound list
                    // changes SelectedItems while it is being enumerated.
                    List<string> strings = new List<string>();
                    foreach (string s in this.listBoxItems.SelectedItems)
                    {
                        if (this.listBoxItems.Items.IndexOf(s) >= 0)
                            strings.Add(s);
                    }

                    foreach (string s in strings)
                        this._facilities.Remove(s);
                }
                else
                {
                    List<ZendeLia.FLP> bs = new List<ZendeLia.FLP>();

                    // Entries are removed by reference from whichever list matches the group
                    // index, so only the objects that are actually selected are removed.
                    foreach (ZendeLia.FLP b in this.listBoxItems.SelectedItems)
                    {
                        if (this.listBoxItems.Items.IndexOf(b) >= 0)
                            bs.Add(b);
                    }

                    foreach (ZendeLia.FLP b in bs)
                    {
                        if (this.cmbGroupBy.SelectedIndex == 1)
                            this._bioSolids.Remove(b);
                        else if (this.cmbGroupBy.SelectedIndex == 2)
                            this._sites.Remove(b);
                    }
                }

                // OnUpdate runs only when something was selected, so clicking Delete with an empty
                // selection leaves IsDirty unchanged.
                this.OnUpdate(sender, e);
            }
        }

        public override void Clear()
        {
            // Each reset below raises the handlers wired in the constructor when it changes a
            // value, so GroupByChanged and OnUpdate run unless IsLoadingData is set.
            this.nupdnDecimal.Value = 0;

            this.cmbGroupBy.SelectedIndex = 0;
            this.cmbMonthsReported.SelectedIndex = 0;
            this._facilities.Clear();
            this._bioSolids.Clear();
            this._sites.Clear();
        }

        private void LoadGroupByCombo()
        {
            this.cmbGroupBy.Items.Clear();
            // The item order matters: LoadData and UpdateData store the position (0, 1 or 2), not
            // the text.
            this.cmbGroupBy.Items.AddRange(new object[] {"Date", "BioSolids", "Application Sites"});
            this.cmbGroupBy.SelectedIndex = 0;
        }

        private void LoadMonthsReportedCombo()
        {
            this.cmbMonthsReported.Items.Clear();
            // These are boxed ints, which is why LoadData's Contains test matches a parsed int.
            this.cmbMonthsReported.Items.AddRange(new object[] { 1, 2, 3, 6, 12 });
            this.cmbMonthsReported.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared handler for the settings controls; the add and delete handlers of the lists
        /// also call it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }
    }
}
