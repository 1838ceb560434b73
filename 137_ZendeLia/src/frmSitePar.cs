/*
 * Runs a single-instance editor for location:parameter records of the BioSite location type. The
 * data class built in Load fills the top grid. Selecting rows there drives everything else: the
 * read-only header boxes, the detail fields bound to the grid's selected binding source, and the
 * HTML usage report on the second page. The tree on the left picks which tab page is visible,
 * since the tab strip itself is hidden. Layout is restored when the form is shown and saved when
 * it is closed, and subscribers to the two status-bar events are notified at those same two
 * points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class frmSitePar : ZendeLiaForm
    {
        /// <summary>
        /// Facility name passed to the data class in Load, so it must be set before the form is
        /// first shown; on closing it may be overwritten with the grid's facility.
        /// </summary>
        public string FacName
        {
            get { return _facName; }
            set { _facName = value; }
        }

        /// <summary>
        /// Raised from Shown and FormClosed respectively, and only when at least one handler is
        /// attached.
        /// </summary>
        public event System.EventHandler ZendeLiaForm_AddToStatusBar;
        public event System.EventHandler ZendeLiaForm_RemoveFromStatusBar;

        private string _facName;

        /// <summary>
        /// Built in Load rather than in the designer and placed on the LP Usage page; UpdateLPUsage
        /// writes its whole content as one HTML string.
        /// </summary>
        private TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel htmlPanel;

        private static frmSitePar _instance;

        /// <summary>
        /// Creates the form lazily on first access; the private constructor makes this the only way
        /// to obtain one.
        /// </summary>
        public static frmSitePar Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new frmSitePar();

                return _instance;
            }
        }

        protected override void OnClosed(System.EventArgs e)
        {
            // Clearing the static field lets the next Instance call build a fresh form instead of
            // returning a closed, disposed one.
            _instance = null;
            base.OnClosed(e);
        }


        /// <summary>
        /// Same text the designer puts on the status strip; SetInfoText rebuilds the strip from it
        /// on every grid selection change.
        /// </summary>
        private String _tsText1 = "Create new, or modify existing, Location:Parameters by selecting single or multiple entries.";

        private frmSitePar()
        {
            InitializeComponent();

            // The tabs are hidden, so the tree's AfterSelect handler is the only way to switch
            // between the General and LP Usage pages.
            this.tabControl.HideTabs = true;
        }

        private void frmSitePar_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("mapit"));

            help.SetHelpKeyword(this, "dataLP_BioSite.htm");
            help.SetHelpKeyword(tabPage_General, "dataLP_BioSite.htm");
            help.SetHelpKeyword(tabPage_LPUsage, "Usage_LocationParameter_BioSite.htm");

            // Late image loading is turned off and anti-aliased text is used; the panel starts
            // empty until a grid row is chosen and the usage node selected.
            htmlPanel = new TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel { AvoidImagesLateLoading = true, TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias, Text = string.Empty, Dock = DockStyle.Fill };
            htmlPanel.KeyUp += new KeyEventHandler(htmlPanel_KeyUp);
            tabPage_LPUsage.Controls.Add(htmlPanel);
            help.SetHelpKeyword(htmlPanel, "Usage_LocationParameter_BioSite.htm");

            // The data class reads _facName here, so FacName has to be assigned before Load runs;
            // InitGrid attaches it to gridLP, which later exposes it as DataClass.
            dataLP dataClass = new dataLP(_facName, dataLocation.LocType.BioSite);
            dataClass.grid = this.gridLP;
            dataClass.InitGrid(true);

            //add Units to combo
            string[] vals = Resources.dataPar_Units.Split(new string[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on both carriage return and line feed, with empty entries removed, gives
            // one combo item per resource line whether lines end in CRLF or LF.
            this.cmbUnits.Items.AddRange(vals);

            //add EntryType (daily, plus the hourly enumaration) to combo
            this.cmbEntryType.Items.Add(PrivateResources.GetString("enm_HourlyType2_Daily"));
            // The daily entry comes first at index 0, followed by each HourlyType member in enum
            // order. Because SelectedIndex is bound to the EntryType column, the stored number is
            // this list position: 0 selects daily, 1 selects the first hourly member.
            foreach (object it in Enum.GetValues(typeof(dataLP.HourlyType)))
            {
                this.cmbEntryType.Items.Add(PrivateResources.GetString("enm_HourlyType2_" + it.ToString()));
            }

            //add UDF/Application enumration to combo
            this.cmbAppUDFType.Items.Clear();
            // The list is cleared before filling, and item positions follow enum order, because
            // SelectedIndex is bound straight to the ApplicationEntry column.
            foreach (Enum it in Enum.GetValues(typeof(dataLP.ApplicationEntry)))
            {
                this.cmbAppUDFType.Items.Add(PrivateResources.GetString("enm_ApplicationEntry_" + it.ToString()));
            }

            //data binding      
            SetDataBindings();
        }

        private void frmSitePar_Shown(object sender, EventArgs e)
        {
            try
            {
                // Restores saved layout and splitter positions; any failure in this block is only
                // logged, so the form still opens with its designer layout.
                LoadLayout(this.Name);
                ZendeLia.SplitContainerEx.LoadPosition(this.splitContainer1);
                ZendeLia.SplitContainerEx.LoadPosition(this.splitContainer2);
                // The header table needs three 25-pixel rows, which matches the designer's
                // 75-pixel panel. If font scaling raises its preferred height to, say, 81, the
                // fixed splitter moves to 86 so no row is clipped.
                if (this.tableLayoutFLP.PreferredSize.Height > this.splitContainer3.Panel1.Height)
                    this.splitContainer3.SplitterDistance = this.tableLayoutFLP.PreferredSize.Height + 5;
                this.movableFlowLayout_General.LoadLayout();
                this.gridLP.LoadLayout();
            }
            catch
            { ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName)); }

            try
            { AddFormStatusBarIcon(); }
            catch
            { ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", this.Name, ZendeLiaLicense.UserName)); }

            // *** Ensure all the labels are the same size, and
            //     based on the "Resizeable" controls on the flowlayoutpanel
            int column1 = 140;
            // Starts at the designer's 140-pixel label column and widens it to the widest measured
            // label text. For example, labels of 120 and 170 pixels give 170, and that width is
            // applied to every row. Each foreach cast assumes every flow-layout child is a
            // MovablePanel holding a MovableTableLayout as its first control.
            Graphics g = this.CreateGraphics();
            foreach (MovablePanel item in this.movableFlowLayout_General.Controls)
            {
                foreach (MovableTableLayout table in item.Controls)
                {
                    foreach (Control ctl in table.Controls)
                    {
                        if (ctl is Label)
                        {
                            int size = (int)g.MeasureString(((Label)ctl).Text, this.Font).Width;
                            if (size > column1) column1 = size;
                        }
                    }
                }
            }
            // Applying one width to column 0 of every row table keeps all the editors aligned at
            // the same left edge.
            foreach (MovablePanel item in this.movableFlowLayout_General.Controls)
                (item.Controls[0] as MovableTableLayout).ColumnStyles[0].Width = column1;
        }

        void frmSitePar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the grid's facility back only when its data class permits changing facility,
            // so callers reading FacName after closing see the last facility used.
            if (gridLP.DataClass != null && gridLP.DataClass.AllowFacChange == true)
                _facName = gridLP.DataClass.FacName;
        }

        private void frmSitePar_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Mirrors the loading in Shown; failures are logged and closing continues, and the
                // status-bar removal below still runs.
                SaveLayout(this.Name);
                ZendeLia.SplitContainerEx.SavePosition(this.splitContainer1);
                ZendeLia.SplitContainerEx.SavePosition(this.splitContainer2);
                this.movableFlowLayout_General.SaveLayout();
                this.gridLP.SaveLayout();
            }
            catch
            { ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName)); }

            try
            { RemoveFormStatusBarIcon(); }
            catch
            { ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", this.Name, ZendeLiaLicense.UserName)); }

        }

        private void frmSitePar_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // When the LP Usage node is selected, its help topic is shown and the event is marked
            // handled; otherwise the general data topic is opened.
            if(tree_Detail.SelectedNode != null && tree_Detail.SelectedNode.Name.Equals("nodeLPUsage"))
            {
                Help.ShowHelp(this, help.HelpNamespace, "Usage_LocationParameter.htm");
                hlpevent.Handled = true;
            }
            else
                Help.ShowHelp(this, help.HelpNamespace, "dataLP.htm");
        }

        private void frmSitePar_Resize(object sender, System.EventArgs e)
        {
            // Forces a full repaint of the form and its children after every size change.
            this.Refresh();
        }



        #region Controls and Form Events

        void tree_Detail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node named nodeGeneral shows the General page; any other node shows the usage page
            // and rebuilds its HTML straight away, because the report is only refreshed on demand.
            if (tree_Detail.SelectedNode.Name == "nodeGeneral")
                tabControl.SelectTab(tabPage_General);
            else
            {
                tabControl.SelectTab(tabPage_LPUsage);
                UpdateLPUsage();
            }
        }

        private void gridLP_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // Clears the header boxes and the units combo first, so values from the previous row
            // never stay visible when the new selection disables the details.
            txtFacility.Text = null;
            txtLocation.Text = null;
            txtParameter.Text = null;
            cmbUnits.SelectedIndex = -1;
            cmbUnits.Text = null;

            // Editing is allowed only for exactly one selected row that has a parameter name; no
            // selection, several rows, or an empty ParName all disable the detail controls.
            if (gridLP.ZendeLia_SelectedRows.Count == 0 ||
                gridLP.ZendeLia_SelectedRows.Count > 1 ||
                (gridLP.ZendeLia_SelectedRows.Count == 1 && string.IsNullOrEmpty(((DataRowView)gridLP.ZendeLia_SelectedRows[0])["ParName"] as string)))
            {
                this.SetDetailControlsEnabled(false);

            }
            else if (gridLP.ZendeLia_SelectedRows.Count == 1)
            {
                // Only a Security value of 3 or higher enables the detail controls; with a lower
                // value the row's text is still displayed, just not editable.
                if (((DataRowView)gridLP.ZendeLia_SelectedRows[0])["Security"] != null &&
                    (int)((DataRowView)gridLP.ZendeLia_SelectedRows[0])["Security"] >= 3)
                    this.SetDetailControlsEnabled(true);
                else
                    this.SetDetailControlsEnabled(false);

                txtFacility.Text = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["FacName"] as string;
                string txt1 = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["LocName"] as string;
                string txt2 = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["LocDesc"] as string;
                // Appends " - description" only when a description exists, so LocName "S1" with an
                // empty LocDesc shows as "S1".
                txtLocation.Text = string.Format("{0}{1}", txt1, string.IsNullOrEmpty(txt2) ? string.Empty : " - " + txt2);

                txt1 = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["ParName"] as string;
                txt2 = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["Description"] as string;
                txtParameter.Text = string.Format("{0}{1}", txt1, string.IsNullOrEmpty(txt2) ? string.Empty : " - " + txt2);

                cmbUnits.Text = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["Units"] as string;
                // The LocType column holds a dataLocation.LocType value, and the box shows that
                // enum member's name.
                txtLocType.Text = ((dataLocation.LocType)((DataRowView)gridLP.ZendeLia_SelectedRows[0])["LocType"]).ToString();
            }

            // The usage report is rebuilt on selection change only while its page is visible;
            // otherwise the tree handler rebuilds it when the page is opened.
            if (tabControl.SelectedTab == tabPage_LPUsage)
                this.UpdateLPUsage();

            this.SetInfoText();
        }

        void gridLP_AfterColUpdate(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            // Keeps the detail controls in step with edits made directly in grid cells; other
            // columns need no follow-up because their controls are data-bound.
            switch (e.Column.DataColumn.DataField)
            {
                case "Units":   //force updated value to combo as well so that it can be save
                    // Units has no data binding, so without this the combo would keep its old text
                    // and cmbUnits_Validated would write that old value back.
                    cmbUnits.Text = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])[e.Column.DataColumn.DataField] as string;
                    break;
                case "Description":     //force updated value to parameter textbox
                    string txt1 = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["ParName"] as string;
                    string txt2 = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["Description"] as string;
                    txtParameter.Text = string.Format("{0}{1}", txt1, string.IsNullOrEmpty(txt2) ? string.Empty : " - " + txt2);
                    break;
            }
        }

        void cmbUnits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Writes only the text before the first " - " into each selected row. For example, an
            // item "mg/L - milligrams per litre" stores "mg/L".
            foreach (DataRowView it in gridLP.ZendeLia_SelectedRows)
                it["Units"] = cmbUnits.SelectedItem.ToString().Split(new string[] { " - " }, StringSplitOptions.None)[0];
        }

        void cmbUnits_Validated(object sender, EventArgs e)
        {
            // Handles free-typed units: the text before " - " is cut to the column's MaxLength, so
            // with a limit of 10 a 14-character entry keeps its first 10 characters.
            int max = (gridLP.ZendeLia_SelectedBindingSource.DataSource as DataTable).Columns["Units"].MaxLength;

            foreach (DataRowView it in gridLP.ZendeLia_SelectedRows)
            {
                string txt = cmbUnits.Text.Split(new string[] { " - " }, StringSplitOptions.None)[0];
                it["Units"] = txt.Length > max ? txt.Substring(0, max) : txt;
            }
        }
       
        private void atbFormula_OnButtonClick(object sender, EventArgs e)
        {
            // Opens the formula picker for the current facility; cancelling returns null and
            // leaves the box unchanged, while choosing one sets the text, which its binding then
            // writes to FormulaName.
            DataRow dataRow = (new dataFormula(_facName)).GetSelectedItem(this, null);
            if (dataRow != null) 
                atbFormulaName.Text = dataRow["FormulaName"] as string;
        }

        // *** Needed to prevent a quirk that affects the "DataBindings" of the checkbox
        //    :: If user has a mouse to click on the checkbox, when a mouse click on this
        //       checkbox shift its "focus" to another control so that the cursor will be
        //       moved out of this checkbox. This will trigger the "Validated" event of the
        //       binded control, result in updating of the other "Binded"
        private void chkbxProtected_Click(object sender, System.EventArgs e)
        {
            this.lblProtected.Focus();
        }

        private void htmlPanel_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 opens the usage help topic directly. Every other key is passed to the form's
            // OnKeyDown, so form-level key handling still sees keys pressed inside the HTML panel.
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, help.HelpNamespace, "Usage_LocationParameter.htm");
                e.Handled = true;
            }
            else
                this.OnKeyDown(e);
        }

        #endregion


        private void SetDataBindings()
        {
            // Every detail control binds to the grid's selected binding source, so the fields
            // follow the current grid row. Most of them write back on every property change.
            txtParDecimal.DataBindings.Add("Text", gridLP.ZendeLia_SelectedBindingSource, "ParDecimal", false, DataSourceUpdateMode.OnPropertyChanged);
            cmbEntryType.DataBindings.Add("SelectedIndex", gridLP.ZendeLia_SelectedBindingSource, "EntryType", false, DataSourceUpdateMode.OnPropertyChanged);
            cmbAppUDFType.DataBindings.Add("SelectedIndex", gridLP.ZendeLia_SelectedBindingSource, "ApplicationEntry", false, DataSourceUpdateMode.OnPropertyChanged);

            // The two limits write back only on validation and pass through bindParse, so a
            // half-typed number is not parsed on each keystroke.
            atbFormulaName.DataBindings.Add("Text", gridLP.ZendeLia_SelectedBindingSource, "FormulaName", false, DataSourceUpdateMode.OnPropertyChanged);
            ((Binding)txtLowerLimit.DataBindings.Add("Text", gridLP.ZendeLia_SelectedBindingSource, "LowerLimit", false, DataSourceUpdateMode.OnValidation)).Parse += new System.Windows.Forms.ConvertEventHandler(bindParse);
            ((Binding)txtUpperLimit.DataBindings.Add("Text", gridLP.ZendeLia_SelectedBindingSource, "UpperLimit", false, DataSourceUpdateMode.OnValidation)).Parse += new System.Windows.Forms.ConvertEventHandler(bindParse);
            chkbxProtected.DataBindings.Add("Checked", gridLP.ZendeLia_SelectedBindingSource, "Protected", false, DataSourceUpdateMode.OnPropertyChanged);
            chkbxDP.DataBindings.Add("Checked", gridLP.ZendeLia_SelectedBindingSource, "DP", false, DataSourceUpdateMode.OnPropertyChanged);
            chkbxDDE.DataBindings.Add("Checked", gridLP.ZendeLia_SelectedBindingSource, "DDE", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        void bindParse(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            // Turns null, empty, or whitespace-only input, such as three spaces, into DBNull.Value
            // so the limit is stored as no value; any other text is left for the binding's normal
            // conversion.
            if (e.Value == null || string.IsNullOrEmpty(e.Value as string) || string.IsNullOrEmpty((e.Value as string).Trim()))
                e.Value = DBNull.Value;

        }

        private void UpdateLPUsage()
        {
            // Doubled braces are needed because the template goes through string.Format; {0} is
            // the only real placeholder and receives the body markup.
            string html = "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><style type=\"text/CSS\">p {{ margin: 0 0 0 0; }}ul {{ margin: 0 0 0 20; list-style-type: none;}}</style></head><body style=\"font-size:12px;\">{0}</body></html>";

            if (gridLP.ZendeLia_SelectedRows.Count == 1)
            {
                string site = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["LocName"] as string;
                string gmp = ((DataRowView)gridLP.ZendeLia_SelectedRows[0])["ParName"] as string;
                // Usage details are looked up by the row's facility, location, and parameter
                // names.
                LPUsageInfo LPU = dataLP.GetLPUsageClass(((DataRowView)gridLP.ZendeLia_SelectedRows[0])["FacName"] as string, site, gmp);

                StringBuilder sb = new StringBuilder();
                sb.Append("<p><i>" + Resources.pkl_LP_LPUsage_Disclaimer + "</i></p><br/>");
                // Each location type gets its own heading and its own resource label for the group
                // value. Any other type adds no heading, though the closing list markup below is
                // still appended.
                switch (LPU.LocationType)
                {
                    case dataLocation.LocType.Location:
                        sb.Append("<p><b>Location:</b><ul><li>" + LPU.LocationDescription);
                        if (!string.IsNullOrEmpty(LPU.LocationGroup))
                            sb.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + Resources.grd_Default_LocGroup + ": " + LPU.LocationGroup + ")");
                        break;
                    case dataLocation.LocType.BioSite:
                        sb.Append("<p><b>Site:</b><ul><li>" + LPU.LocationDescription);
                        if (!string.IsNullOrEmpty(LPU.LocationGroup))
                            sb.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + Resources.grd_Default_Owner + ": " + LPU.LocationGroup + ")");
                        break;
                    case dataLocation.LocType.BioSolid:
                        sb.Append("<p><b>BioSolid:</b><ul><li>" + LPU.LocationDescription);
                        if (!string.IsNullOrEmpty(LPU.LocationGroup))
                            sb.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + Resources.grd_Default_fldType + ": " + LPU.LocationGroup + ")");
                        break;
                    case dataLocation.LocType.PreSampPoint:
                        sb.Append("<p><b>Sampling Point:</b><ul><li>" + LPU.LocationDescription);
                        if (!string.IsNullOrEmpty(LPU.LocationGroup))
                            sb.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;(" + Resources.grd_Default_PreIndustry + ": " + LPU.LocationGroup + ")");
                        break;
                }
                sb.Append("</li><li>&nbsp;</li></ul></p>");
                 
                sb.Append("<p><b>Data:</b><ul><li>" + (string.IsNullOrEmpty(LPU.DataRange) ? Resources.pkl_LP_LPUsage_None : LPU.DataRange) + "</li><li>&nbsp;</li></ul></p>");
                sb.Append("<p><b>LP Security:</b><ul><li>" + (string.IsNullOrEmpty(LPU.LPSecurity) ? Resources.pkl_LP_LPUsage_None : LPU.LPSecurity) + "</li><li>&nbsp;</li></ul></p>");

                sb.Append("<p><b>DataView:</b>");
                // Only views with at least one entry are listed, each under its key. If the
                // dictionary is empty or every list is empty, a single "none" line is shown
                // instead.
                if (LPU.DataViews.Count > 0 && LPU.DataViews.Any(kvp => kvp.Value.Count > 0))
                {
                    foreach (KeyValuePair<string, List<string>> kvp in LPU.DataViews)
                    {
                        if (kvp.Value.Count > 0)
                        {
                            sb.Append("<ul><li>" + kvp.Key + ":</li>");
                            foreach(string sat in kvp.Value)
                                sb.Append("<li>&nbsp;&nbsp;&nbsp;&nbsp;" + sat + "</li>");
                            sb.Append("<li>&nbsp;</li></ul>");
                        }
                    }
                }
                else
                    sb.Append("<ul><li>" + Resources.pkl_LP_LPUsage_None + "</li><li>&nbsp;</li></ul>");
                sb.Append("</p>");

                //PreSampPoint
                if (LPU.LocationType == dataLocation.LocType.PreSampPoint)
                {
                    sb.Append("<p><b>Limit:</b><ul><li>" + (string.IsNullOrEmpty(LPU.SamplingPointLimits) ? Resources.pkl_LP_LPUsage_None : LPU.SamplingPointLimits) + "</li><li>&nbsp;</li></ul></p>");
                    sb.Append("<p><b>Surcharge:</b><ul><li>" + (string.IsNullOrEmpty(LPU.SamplingPointSurcharges) ? Resources.pkl_LP_LPUsage_None : LPU.SamplingPointSurcharges) + "</li><li>&nbsp;</li></ul></p>");
                }
                sb.Append("<p><b>Sampling Events:</b><ul><li>" + (string.IsNullOrEmpty(LPU.SamplingEvents) ? Resources.pkl_LP_LPUsage_None : LPU.SamplingEvents) + "</li><li>&nbsp;</li></ul></p>");

                sb.Append("<p><b>Formula:</b><ul>");
                if (LPU.Formulas.Count > 0)
                {
                    foreach (string sat in LPU.Formulas)
                        sb.Append("<li>" + sat + "</li>");
                }
                else
                    sb.Append("<li>" + Resources.pkl_LP_LPUsage_None + "</li>");
                sb.Append("<li>&nbsp;</li></ul></p>");

                sb.Append("<p><b>OPC/DDE:</b><ul>");
                if (LPU.OpcDdeLinks.Count > 0)
                {
                    foreach (string sat in LPU.OpcDdeLinks)
                        sb.Append("<li>" + sat + "</li>");
                }
                else
                    sb.Append("<li>" + Resources.pkl_LP_LPUsage_None + "</li>");
                sb.Append("<li>&nbsp;</li></ul></p>");

                htmlPanel.Text = string.Format(html, sb.ToString());
            }
            else
                htmlPanel.Text = string.Format(html, "<p><b>Cannot display, multiple FLP selected.</b></p>");
        }


        private void AddFormStatusBarIcon()
        {
            // The null check skips raising the event when nothing is subscribed.
            if (ZendeLiaForm_AddToStatusBar != null)
                ZendeLiaForm_AddToStatusBar(this, new System.EventArgs());
        }

        private void RemoveFormStatusBarIcon()
        {
            if (ZendeLiaForm_RemoveFromStatusBar != null)
                ZendeLiaForm_RemoveFromStatusBar(this, new System.EventArgs());
        }

        void SetDetailControlsEnabled(bool Enable)
        {
            // Toggles each label together with its editor, so a disabled row looks greyed out as a
            // whole.
            lblFacName.Enabled = Enable;
            txtFacility.Enabled = Enable;
            lblLocation.Enabled = Enable;
            txtLocation.Enabled = Enable;
            lblParameter.Enabled = Enable;
            txtParameter.Enabled = Enable;

            lblEntryType.Enabled = Enable;
            cmbEntryType.Enabled = Enable;
            lblLocType.Enabled = Enable;
            txtLocType.Enabled = Enable;

            lblUnits.Enabled = Enable;
            cmbUnits.Enabled = Enable;
            lblParDecimal.Enabled = Enable;
            txtParDecimal.Enabled = Enable;

            lblAppUDFType.Enabled = Enable;
            cmbAppUDFType.Enabled = Enable;

            lblFormulaName.Enabled = Enable;
            atbFormulaName.Enabled = Enable;
            lblLowerLimit.Enabled = Enable;
            txtLowerLimit.Enabled = Enable;
            lblUpperLimit.Enabled = Enable;
            txtUpperLimit.Enabled = Enable;

            lblProtected.Enabled = Enable;
            chkbxProtected.Enabled = Enable;
            lblDP.Enabled = Enable;
            lblDDE.Enabled = Enable;

        }

        private void SetInfoText()
        {
            // Places the grid's count text on a second line beneath the fixed guidance sentence.
            zendeLiaToolStrip.ZendeLia_StatusText = _tsText1 + "\r\n" + this.gridLP.ZendeLia_CountItem;
        }

    }
}
