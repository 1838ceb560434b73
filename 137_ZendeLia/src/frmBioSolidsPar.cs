/*
 * Edits location/parameter rows of the BioSolid location type for one facility, with a grid on top
 * and a detail pane below. Load builds the grid through dataLP for `_facName`, fills the two combo
 * boxes and binds the detail editors to the grid's selected binding source. Shown restores the
 * saved layout and FormClosed saves it again. Each grid selection change refills the read-only
 * fields from the selected DataRowView and enables the editors from the row's Security value; it
 * also rebuilds the usage HTML when that page is showing. The tabs are hidden, so the tree on the
 * left is the only way to switch pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZendeLia
{
    public partial class frmBioSolidsPar : ZendeLiaForm
    {
        /// <summary>
        /// Facility used by dataLP in Load and by the formula picker, so it must be set before the
        /// form loads; FormClosing may overwrite it with the grid's current facility.
        /// </summary>
        private string _facName;
        public string FacName
        {
            get { return _facName; }
            set { _facName = value; }
        }

        /// <summary>
        /// Created in Load and placed on the usage page; UpdateLPUsage writes its HTML here, so it
        /// is null until Load has run.
        /// </summary>
        private HtmlPanel htmlPanel;
        private static frmBioSolidsPar _instance;
        /// <summary>
        /// The constructor is private, so this is the only way to get the form: the first read
        /// creates it, and later reads return that same form until OnClosed clears the reference.
        /// </summary>
        public static frmBioSolidsPar Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmBioSolidsPar();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Clearing the static reference makes the next Instance read build a new form instead of
        /// handing back the closed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Fixed first line of the status text; SetInfoText puts the grid's record count on a
        /// second line.
        /// </summary>
        private string _tsText1 = "Add new or edit existing BioSolids";

        private frmBioSolidsPar()
        {
            InitializeComponent();

            // With the tab headers hidden, tree_Detail_AfterSelect is what switches between the
            // General and usage pages.
            tabControl.HideTabs = true;
        }

        /// <summary>
        /// Raised from Shown and FormClosed through the two icon helpers; if nobody has subscribed,
        /// nothing happens.
        /// </summary>
        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        private void frmBioSolidsPar_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.Biosolids_16x);

            help.SetHelpKeyword(this, "dataLP_BioSolid.htm");
            help.SetHelpKeyword(tabPageGeneral, "dataLP_BioSolid.htm");
            // The usage page gets its own help topic, while the form and the General page share
            // one.
            help.SetHelpKeyword(tabPageLPUsage, "Usage_LocationParameter_BioSolid.htm");

            // The panel is built in code, not in the designer; its KeyUp handler supplies F1 help
            // while it has focus.
            htmlPanel = new HtmlPanel();
            htmlPanel.AvoidImagesLateLoading = true;
            htmlPanel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            htmlPanel.Text = "";
            htmlPanel.Dock = DockStyle.Fill;
            htmlPanel.KeyUp += htmlPanel_KeyUp;
            tabPageLPUsage.Controls.Add(htmlPanel);

            // The data class is limited to BioSolid locations of `_facName`; the grid must be
            // assigned before InitGrid so the grid is the one set up.
            dataLP dtLP = new dataLP(_facName, dataLocation.LocType.BioSolid);
            dtLP.grid = grid;
            dtLP.InitGrid(true);
            cmbUnits.Items.Clear();
            // Splitting on both "\r" and "\n" with empty entries removed turns "a\r\nb" into just
            // "a" and "b", so CRLF line ends leave no blank items.
            cmbUnits.Items.AddRange(Resources.dataPar_Units.Split(new string[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries));

            cmbCalcOption.Items.Clear();
            // The index of each item here is bound to the UseAsType column in SetDataBindings, so
            // item position must match the stored value.
            foreach (Enum s in Enum.GetValues(typeof(dataLP.UseAsType)))
            {
                cmbCalcOption.Items.Add(s.ToString());
            }

            // Must follow InitGrid, because the bindings attach to the grid's selected binding
            // source.
            SetDataBindings();
        }

        private void frmBioSolidsPar_Shown(object sender, EventArgs e)
        {
            try
            {
                LoadLayout(this.Name);

                SplitContainerEx.LoadPosition(splitContainer1);
                SplitContainerEx.LoadPosition(splitContainer2);

                // The top panel is grown only when the three header rows need more room than it
                // has; e.g. a preferred height of 96 against a panel of 88 gives a splitter
                // distance of 101.
                if (tlpFLP.PreferredSize.Height > splitContainer3.Panel1.Height)
                {
                    splitContainer3.SplitterDistance = tlpFLP.PreferredSize.Height + 5;
                }

                grid.LoadLayout();
            }
            catch
            {
                // Layout failures are only logged; the status bar icon step below runs in its own
                // try, so it still runs after a failure here.
                ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", this.Name,ZendeLiaLicense.UserName));
            }

            try
            {
                AddFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", this.Name,ZendeLiaLicense.UserName));
            }
        }

        private void frmBioSolidsPar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The facility is copied back only when the grid's data class exists and allows the
            // facility to change.
            if (grid.DataClass != null && grid.DataClass.AllowFacChange)
            {
                _facName = grid.DataClass.FacName;
            }
        }

        private void frmBioSolidsPar_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Saves the same items that Shown restores: the form layout, both outer splitters
                // and the grid layout.
                SaveLayout(this.Name);

                SplitContainerEx.SavePosition(splitContainer1);
                SplitContainerEx.SavePosition(splitContainer2);

                grid.SaveLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", this.Name,ZendeLiaLicense.UserName));
            }

            try
            {
                RemoveFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", this.Name,ZendeLiaLicense.UserName));
            }
        }

        /// <summary>
        /// The text boxes, calc option and checkbox write on every change, while the two limits
        /// write on validation and go through bindParse. Units has no binding; the Units combo box
        /// is written by hand in its two handlers.
        /// </summary>
        private void SetDataBindings()
        {
            txtDecimals.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "ParDecimal", false, DataSourceUpdateMode.OnPropertyChanged);
            atbFormula.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "FormulaName", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUpperLimit.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "UpperLimit", false, DataSourceUpdateMode.OnValidation).Parse += bindParse;
            txtLowerLimit.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "LowerLimit", false, DataSourceUpdateMode.OnValidation).Parse += bindParse;
            cmbCalcOption.DataBindings.Add("SelectedIndex", grid.ZendeLia_SelectedBindingSource, "UseAsType", false, DataSourceUpdateMode.OnPropertyChanged);
            chkProtected.DataBindings.Add("Checked", grid.ZendeLia_SelectedBindingSource, "Protected", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #region Events
        /// <summary>
        /// Clears every read-only field first, so a selection that is empty, multiple or unnamed
        /// leaves them blank.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // fill in details for ancilary parameter attributes
            txtFacility.Text = null;
            txtBioSolid.Text = null;
            txtParameter.Text = null;
            txtBioSolidType.Text = null;
            cmbUnits.SelectedIndex = -1;
            cmbUnits.Text = null;
            // Editing is disabled for no row, for several rows, or for one row whose ParName is
            // empty.
            if (grid.ZendeLia_SelectedRows.Count == 0 || grid.ZendeLia_SelectedRows.Count > 1 || (grid.ZendeLia_SelectedRows.Count == 1 && string.IsNullOrEmpty((grid.ZendeLia_SelectedRows[0] as DataRowView)["ParName"] as string)))
            {
                SetDetailControlsEnabled(false);
            }
            else if (grid.ZendeLia_SelectedRows.Count == 1)
            {
                // For a single named row, the editors are enabled only when Security is 3 or
                // higher; the read-only fields below are filled either way.
                if ((int)(grid.ZendeLia_SelectedRows[0] as DataRowView)["Security"] >= 3)
                {
                    SetDetailControlsEnabled(true);
                }
                else
                {
                    SetDetailControlsEnabled(false);
                }
                // get parameter attributes
                txtFacility.Text = (grid.ZendeLia_SelectedRows[0] as DataRowView)["FacName"] as string;
                string buffer = (grid.ZendeLia_SelectedRows[0] as DataRowView)["LocName"] as string;
                string desc = (grid.ZendeLia_SelectedRows[0] as DataRowView)["LocDesc"] as string;
                // Shows "Name - Desc", or just "Name" when the description is null or empty.
                txtBioSolid.Text = string.Format("{0}{1}", buffer, string.IsNullOrEmpty(desc) ? string.Empty : " - " + desc);
                buffer = (grid.ZendeLia_SelectedRows[0] as DataRowView)["ParName"] as string;
                desc = (grid.ZendeLia_SelectedRows[0] as DataRowView)["Description"] as string;
                txtParameter.Text = string.Format("{0}{1}", buffer, string.IsNullOrEmpty(desc) ? string.Empty : " - " + desc);
                // The BioType column must hold a ushort for this unboxing cast to work; the value
                // is shown as its LocBioType name.
                var bioType = (ushort)(grid.ZendeLia_SelectedRows[0] as DataRowView)["BioType"];
                txtBioSolidType.Text = ((dataLocation.LocBioType)bioType).ToString();
                cmbUnits.Text = (grid.ZendeLia_SelectedRows[0] as DataRowView)["Units"] as string;
            }
            // Usage HTML is rebuilt only while its page is showing; switching to that page through
            // the tree rebuilds it there.
            if (tabControl.SelectedTab == tabPageLPUsage)
            {
                UpdateLPUsage();
            }

            SetInfoText();
        }

        private void SetInfoText()
        {
            // For example, "Add new or edit existing BioSolids" followed by a line with the grid's
            // record count.
            toolStrip.ZendeLia_StatusText = _tsText1 + "\r\n" + grid.ZendeLia_CountItem;
        }

        /// <summary>
        /// Only Units and Description edits in the grid are copied into the detail pane, because
        /// those two fields are filled by hand rather than through bindings.
        /// </summary>
        private void grid_AfterColUpdate(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            switch (e.Column.DataColumn.DataField)
            {
                case "Units":
                    cmbUnits.Text = (grid.ZendeLia_SelectedRows[0] as DataRowView)[e.Column.DataColumn.DataField] as string;
                    break;
                case "Description":
                    string buffer = (grid.ZendeLia_SelectedRows[0] as DataRowView)["ParName"] as string;
                    string desc = (grid.ZendeLia_SelectedRows[0] as DataRowView)["Description"] as string;
                    txtParameter.Text = string.Format("{0}{1}", buffer, string.IsNullOrEmpty(desc) ? "" : " - " + desc);
                    break;
            }
        }

        private void tree_Detail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Name)
            {
                case "nodeGeneral":
                    tabControl.SelectTab(tabPageGeneral);
                    break;
                case "nodeLPUsage":
                    tabControl.SelectTab(tabPageLPUsage);
                    UpdateLPUsage();
                    break;
            }
        }


        private void cmbUnits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Each selected row gets the text before the first " - ": "kg - kilograms" stores
            // "kg", and an item with no separator is stored whole.
            foreach (var item in grid.ZendeLia_SelectedRows)
            {
                (item as DataRowView)["Units"] = cmbUnits.SelectedItem.ToString().Split(new string[] { " - " }, StringSplitOptions.None)[0];
            }
        }

        /// <summary>
        /// Covers typed text: the value is cut at the first " - ", then trimmed to the column's
        /// MaxLength, so with a MaxLength of 10, "milligrams/L" is stored as "milligrams".
        /// </summary>
        private void cmbUnits_Validated(object sender, EventArgs e)
        {
            int maxLen = (grid.ZendeLia_SelectedBindingSource.DataSource as DataTable).Columns["Units"].MaxLength;

            foreach (DataRowView item in grid.ZendeLia_SelectedRows)
            {
                string val = cmbUnits.Text.Split(new string[] { " - " }, StringSplitOptions.None)[0];
                item["Units"] = val.Length > maxLen ? val.Substring(0, maxLen) : val;
            }
        }

        private void atbFormula_OnButtonClick(object sender, EventArgs e)
        {
            // Opens the formula picker for this facility; the text box changes only when a row
            // comes back, and the binding then writes FormulaName.
            DataRow dr = new dataFormula(_facName).GetSelectedItem(this, null);
            if (dr != null)
            {
                atbFormula.Text = dr["FormulaName"] as string;
            }
        }

        private void chkProtected_Click(object sender, EventArgs e)
        {
            lblProtected.Focus();
        }

        /// <summary>
        /// A null, empty or whitespace-only limit is stored as DBNull, so clearing the box clears
        /// the column.
        /// </summary>
        private void bindParse(object sender, ConvertEventArgs e)
        {
            if (e.Value == null || string.IsNullOrEmpty(e.Value as string) || string.IsNullOrEmpty((e.Value as string).Trim()))
            {
                e.Value = DBNull.Value;
            }
        }

        private void AddFormStatusBarIcon()
        {
            if (ZendeLiaForm_AddToStatusBar != null)
            {
                ZendeLiaForm_AddToStatusBar(this, new EventArgs());
            }
        }

        private void RemoveFormStatusBarIcon()
        {
            if (ZendeLiaForm_RemoveFromStatusBar != null)
            {
                ZendeLiaForm_RemoveFromStatusBar(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Each label is switched along with its control, so disabled fields look greyed out as a
        /// whole.
        /// </summary>
        private void SetDetailControlsEnabled(bool enable)
        {
            lblFacility.Enabled = enable;
            txtFacility.Enabled = enable;
            lblBioSolid.Enabled = enable;
            txtBioSolid.Enabled = enable;
            lblParameter.Enabled = enable;
            txtParameter.Enabled = enable;
            lblBioSolidType.Enabled = enable;
            txtBioSolidType.Enabled = enable;
            lblCalcOption.Enabled = enable;
            cmbCalcOption.Enabled = enable;
            lblUnits.Enabled = enable;
            cmbUnits.Enabled = enable;
            lblDecimals.Enabled = enable;
            txtDecimals.Enabled = enable;
            lblFormula.Enabled = enable;
            atbFormula.Enabled = enable;
            lblUpperLimit.Enabled = enable;
            txtUpperLimit.Enabled = enable;
            lblLowerLimit.Enabled = enable;
            txtLowerLimit.Enabled = enable;
            lblProtected.Enabled = enable;
            chkProtected.Enabled = enable;
        }

        /// <summary>
        /// F1 inside the HTML panel opens the usage help topic; every other key is passed on to the
        /// base OnKeyDown.
        /// </summary>
        private void htmlPanel_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "Usage_LocationParameter.htm");
                    e.Handled = true;
                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        #region LPUSage HTML
        /// <summary>
        /// Builds the usage page as HTML for the single selected row; any other selection count
        /// shows the fixed message instead. The braces in the style block are doubled because the
        /// template goes through string.Format.
        /// </summary>
        private void UpdateLPUsage()
        {
            string htmlContentFormat = "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><style type=\"text/CSS\">p {{ margin: 0 0 0 0; }}" +
                "ul {{ margin: 0 0 0 20; list-style-type: none;}}</style></head><body style=\"font-size:12px;\">{0}</body></html>";
            StringBuilder sb = new StringBuilder();
            if (grid.ZendeLia_SelectedRows.Count == 1)
            {
                string locName = (grid.ZendeLia_SelectedRows[0] as DataRowView)["LocName"] as string;
                string parName = (grid.ZendeLia_SelectedRows[0] as DataRowView)["ParName"] as string;
                // All sections come from the LPUsageInfo loaded for the row's facility, location
                // and parameter; an empty field shows the None resource text.
                LPUsageInfo usages = dataLP.GetLPUsageClass((grid.ZendeLia_SelectedRows[0] as DataRowView)["FacName"] as string, locName, parName);
                sb.Append("<p><i>" + Resources.pkl_LP_LPUsage_Disclaimer + "</i></p><br/>");

                // Location/parameter section
                switch (usages.LocationType)
                {
                    // Each location type has its own heading and its own label for the group
                    // value, and the group line is added only when a group is set.
                    case dataLocation.LocType.Location:
                        sb.Append(string.Format("<p><b>{0}:</b><ul><li>{1}", "Location", usages.LocationDescription));
                        if (!string.IsNullOrEmpty(usages.LocationGroup))
                            sb.Append(string.Format("<br/>&nbsp;&nbsp;&nbsp;&nbsp;({0}: {1})", Resources.grd_Default_LocGroup, usages.LocationGroup));
                        break;
                    case dataLocation.LocType.BioSite:
                        sb.Append(string.Format("<p><b>{0}:</b><ul><li>{1}", "Site", usages.LocationDescription));
                        if (!string.IsNullOrEmpty(usages.LocationGroup))
                            sb.Append(string.Format("<br/>&nbsp;&nbsp;&nbsp;&nbsp;({0}: {1})", Resources.grd_Default_Owner, usages.LocationGroup));
                        break;
                    case dataLocation.LocType.BioSolid:
                        sb.Append(string.Format("<p><b>{0}:</b><ul><li>{1}", "BioSolid", usages.LocationDescription));
                        if (!string.IsNullOrEmpty(usages.LocationGroup))
                            sb.Append(string.Format("<br/>&nbsp;&nbsp;&nbsp;&nbsp;({0}: {1})", Resources.grd_Default_fldType, usages.LocationGroup));
                        break;
                    case dataLocation.LocType.PreSampPoint:
                        sb.Append(string.Format("<p><b>{0}:</b><ul><li>{1}", "Sampling Point", usages.LocationDescription));
                        if (!string.IsNullOrEmpty(usages.LocationGroup))
                            sb.Append(string.Format("<br/>&nbsp;&nbsp;&nbsp;&nbsp;({0}: {1})", Resources.grd_Default_PreIndustry, usages.LocationGroup));
                        break;
                }
                // Closes the item and list opened by whichever case ran above.
                sb.Append("</li><li>&nbsp;</li></ul></p>");

                // Data section
                sb.Append(string.Format("<p><b>Data:</b><ul><li>{0}</li><li>&nbsp;</li></ul></p>",
                    string.IsNullOrEmpty(usages.DataRange) ? Resources.pkl_LP_LPUsage_None : usages.DataRange));

                // Lp Security section
                sb.Append(string.Format("<p><b>LP Security:</b><ul><li>{0}</li><li>&nbsp;</li></ul></p>",
                    string.IsNullOrEmpty(usages.LPSecurity) ? Resources.pkl_LP_LPUsage_None : usages.LPSecurity));

                // DataView section
                sb.Append("<p><b>DataView:</b>");
                // A view is listed only when it has items, and the None text is shown only when no
                // view has any.
                if (usages.DataViews.Count > 0 && usages.DataViews.Any(kvp => kvp.Value.Count > 0))
                {
                    foreach (var dv in usages.DataViews)
                    {
                        if (dv.Value.Count > 0)
                        {
                            sb.Append(string.Format("<ul><li>{0}:</li>", dv.Key));
                            foreach (var item in dv.Value)
                            {
                                sb.Append(string.Format("<li>&nbsp;&nbsp;&nbsp;&nbsp;{0}</li>", item));
                            }
                            sb.Append("<li>&nbsp;</li></ul>");
                        }
                    }
                }
                else
                {
                    sb.Append(string.Format("<ul><li>{0}</li><li>&nbsp;</li></ul>", Resources.pkl_LP_LPUsage_None));
                }
                sb.Append("</p>");

                // PreTreat specific section
                if (usages.LocationType == dataLocation.LocType.PreSampPoint)
                {
                    // The Limit and Surcharge sections appear only for sampling point locations.
                    sb.Append(string.Format("<p><b>{0}:</b><ul><li>{1}</li><li>&nbsp;</li></ul></p>",
                        "Limit",
                        string.IsNullOrEmpty(usages.SamplingPointLimits) ? Resources.pkl_LP_LPUsage_None : usages.SamplingPointLimits));

                    sb.Append(string.Format("<p><b>{0}:</b><ul><li>{1}</li><li>&nbsp;</li></ul></p>",
                        "Surcharge",
                        string.IsNullOrEmpty(usages.SamplingPointSurcharges) ? Resources.pkl_LP_LPUsage_None : usages.SamplingPointSurcharges));
                }

                // Sampling section
                sb.Append(string.Format("<p><b>Sampling Events:</b><ul><li>{0}</li><li>&nbsp;</li></ul></p>",
                    string.IsNullOrEmpty(usages.SamplingEvents) ? Resources.pkl_LP_LPUsage_None : usages.SamplingEvents));

                // Formula section
                sb.Append("<p><b>Formula:</b><ul>");
                if (usages.Formulas.Count > 0)
                {
                    foreach (var item in usages.Formulas)
                    {
                        sb.Append(string.Format("<li>{0}</li>", item));
                    }
                }
                else
                {
                    sb.Append(string.Format("<li>{0}</li>", Resources.pkl_LP_LPUsage_None));
                }
                sb.Append("<li>&nbsp;</li></ul></p>");

                // Opc/Dde Links section
                sb.Append("<p><b>OPC/DDE:</b><ul>");
                if (usages.OpcDdeLinks.Count > 0)
                {
                    foreach (var item in usages.OpcDdeLinks)
                    {
                        sb.Append(string.Format("<li>{0}</li>", item));
                    }
                }
                else
                {
                    sb.Append(string.Format("<li>{0}</li>", Resources.pkl_LP_LPUsage_None));
                }
                sb.Append("<li>&nbsp;</li></ul></p>");
                // Setting Text replaces the whole panel content, so nothing is kept from the
                // previous selection.
                htmlPanel.Text = string.Format(htmlContentFormat, sb.ToString());
            }
            else
            {
                htmlPanel.Text = string.Format(htmlContentFormat, "<p><b>Cannot display, multiple FLP selected.</b></p>");
            }
        }
        #endregion
    }
}
