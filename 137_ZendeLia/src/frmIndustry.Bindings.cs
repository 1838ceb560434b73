/*
 * Handles the industry form's main grid, its detail controls and its labor tab. When the selection
 * in gridIndustry changes, the permit dates are reformatted and only the tab or water sub-tab that
 * is showing is reloaded. The detail text boxes, check boxes and combo boxes are bound to the
 * binding source of the selected row, so edits write straight into that DataRowView. Permit dates
 * can be picked from a calendar dialog or typed in, and both paths write back into the same row.
 * The images toolbar is built in code, and labor rows are read from the database and turned into
 * grid-friendly columns before they are bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using static ZendeLia.ZendeLiaImaging;

using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;



namespace ZendeLia
{
    public partial class frmIndustry : ZendeLiaForm
    {
        #region Events

        /// <summary>
        /// Detail work only happens when exactly one industry row is selected; with none or several
        /// selected, the permit boxes and tab contents are left as they were and the detail panel
        /// is disabled further down.
        /// </summary>
        private void gridIndustry_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (gridIndustry.ZendeLia_SelectedRows.Count == 1)
            {
                DataRowView dataRow = (DataRowView)gridIndustry.ZendeLia_SelectedRows[0];
                // The permit columns are read with "as string", so a DBNull or non-string value
                // reaches FormatDateText as null.
                atbPermitDate.Text = FormatDateText(dataRow["PermitDate"] as string);
                atbPermitEffDate.Text = FormatDateText(dataRow["PermitEffDate"] as string);

                // Only the visible tab is loaded, which keeps a selection change from querying
                // every tab; tab names not listed here, including misspelled ones, load nothing.
                switch (tabControl.SelectedTab.Name)
                {

                    case "tabPage_Production":
                        LoadProduction();
                        SetProductionInfoText();
                        break;

                    case "tabPage_WaterUsage":
                        // Within the water tab only the visible sub-tab's grid is reloaded, but
                        // SetWaterSupplyInfoText runs whichever sub-tab is showing.
                        switch (tabControl_WaterUsage.SelectedTab.Name)
                        {
                            case "tabPage_WaterUsage_Supply":
                                LoadWaterSupply();
                                break;
                            case "tabPage_WaterUsage_Usage":
                                LoadWaterUsage();
                                break;
                            case "tabPage_WaterUsage_Discharge":
                                LoadWaterDischarge();
                                break;
                        }
                        SetWaterSupplyInfoText();
                        break;
                    case "tabPage_Labor":
                        LoadLabor();
                        SetLaborInfoText();
                        break;

                    case "tabPage_SamplingLoc":
                        LoadSamplingLoc();
                        SetSamplingLocInfoText();
                        break;

                    case "tabPage_JournalEntries":
                        LoadJournalEntry();
                        break;

                    case "tabPage_Documents":
                        LoadDocuments();
                        break;

                    case "tabPage_Images":
                        LoadImages();
                        break;

                    default:
                        break;

                }
            }
            // This runs for every selection change, so selecting zero or several rows always locks
            // the detail layout and selecting one row unlocks it.
            movableTableLayout1.Enabled = gridIndustry.ZendeLia_SelectedRows.Count == 1;
            // The status text is refreshed last, after any Set*InfoText call above has run for the
            // loaded tab.
            SetStatusText();
        }

        /// <summary>
        /// The toggle is set in code rather than by the user, so WriteValue on the first binding
        /// pushes the new value into the selected row's Active column at once; that binding is the
        /// Active binding added at the end of SetDataBindings, which chkbxActive also shares.
        /// </summary>
        private void asbActive_Click(object sender, EventArgs e)
        {
            asbActive.ZendeLia_Checked = !asbActive.ZendeLia_Checked;
            asbActive.DataBindings[0].WriteValue();
        }

        /// <summary>
        /// A date chosen in the calendar is shown in hourly format but stored as an eight-digit
        /// yyyyMMdd string with no time part, for example "20210305"; FormatDateText later handles
        /// such values by appending "0000" before its second parse.
        /// </summary>
        private void atbPermitDate_OnButtonClick(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not the user confirms; on any result
            // other than OK, neither the text nor the row is changed.
            using (Calendar frmPermit = new Calendar())
            {
                if (FormEx.ShowDialog(frmPermit, this) == DialogResult.OK)
                {
                    atbPermitDate.Text = DateTimeEx.ToStringHourly(frmPermit.DateTime);
                    ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["PermitDate"] = frmPermit.DateTime.ToString("yyyyMMdd");
                }
            }
        }

        /// <summary>
        /// Same flow as the permit date button, but for PermitEffDate; the stored value again has
        /// only the date part in yyyyMMdd form.
        /// </summary>
        private void atbPermitEffDate_OnButtonClick(object sender, EventArgs e)
        {
            using (Calendar frmPermitEff = new Calendar())
            {
                if (FormEx.ShowDialog(frmPermitEff, this) == DialogResult.OK)
                {
                    atbPermitEffDate.Text = DateTimeEx.ToStringHourly(frmPermitEff.DateTime);
                    ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["PermitEffDate"] = frmPermitEff.DateTime.ToString("yyyyMMdd");
                }
            }
        }

        /// <summary>
        /// When focus leaves the box, typed text is normalized: text that parses is redisplayed in
        /// hourly format and stored as YYYYMMDDHHMM; text that does not parse, including empty
        /// text, clears the box and sets the column to DBNull, so deleting the text erases the
        /// stored date.
        /// </summary>
        private void atbPermitDate_Validated(object sender, EventArgs e)
        {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                DateTime dt;
                // The text is read from the control's InnerBox here, while the effective-date
                // handler reads the control's own Text.
                if (DateTime.TryParse(atbPermitDate.InnerBox.Text, out dt))
                {
                    atbPermitDate.Text = DateTimeEx.ToStringHourly(dt);
                    ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["PermitDate"] = DateTimeEx.ToYYYYMMDDHHMM(dt);
                }
                else
                {
                    atbPermitDate.Text = null;
                    ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["PermitDate"] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Mirrors atbPermitDate_Validated for PermitEffDate: parsed text is stored as
        /// YYYYMMDDHHMM, and unparsable or empty text clears the column to DBNull.
        /// </summary>
        void atbPermitEffDate_Validated(object sender, EventArgs e)
        {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                DateTime dt;
                if (DateTime.TryParse(atbPermitEffDate.Text, out dt))
                {
                    atbPermitEffDate.Text = DateTimeEx.ToStringHourly(dt);
                    ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["PermitEffDate"] = DateTimeEx.ToYYYYMMDDHHMM(dt);
                }
                else
                {
                    atbPermitEffDate.Text = null;
                    ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["PermitEffDate"] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Switching water sub-tabs reloads only the newly shown grid for the currently selected
        /// industry; unlike the selection handler, it does not refresh the water info text.
        /// </summary>
        private void tabControl_WaterUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl_WaterUsage.SelectedTab.Name)
            {
                case "tabPage_WaterUsage_Supply":
                    LoadWaterSupply();
                    break;
                case "tabPage_WaterUsage_Usage":
                    LoadWaterUsage();
                    break;
                case "tabPage_WaterUsage_Discharge":
                    LoadWaterDischarge();
                    break;

            }
        }

        #endregion

        #region Methods

        // Attaches grid event handlers.
        private void AttachGridEvents()
        {
            // Handlers are added with +=, so each call adds them again; a second call would make
            // every handler fire twice. The grids are not wired alike: gridSamplingLoc gets only
            // SelectionEdit and row removal, gridProduct alone gets a button-click handler, and
            // only the labor and water grids get AfterSelectionEdit.
            gridLabor.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridLabor_SelectionEdit);
            gridLabor.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(gridLabor_ZendeLia_VerifyDataRow);
            gridLabor.AfterSelectionEdit += new EventHandler<SelectionEditEventArgs>(gridLabor_AfterSelectionEdit);
            gridLabor.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridLabor_OnRemoveSelectedRows);

            gridProduct.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridProduct_OnRemoveSelectedRows);
            gridProduct.ZendeLia_OnButtonClick += new EventHandler<ZendeLia_ColEventArgs>(gridProduct_ZendeLia_OnButtonClick);
            gridProduct.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(gridProduct_ZendeLia_VerifyDataRow);
            gridProduct.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridProduct_SelectionEdit);

            gridMaterial.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridMaterial_OnRemoveSelectedRows);
            gridMaterial.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(gridMaterial_ZendeLia_VerifyDataRow);
            gridMaterial.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridMaterial_SelectionEdit);

            gridWaterSupply.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridWaterSupply_SelectionEdit);
            gridWaterSupply.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(gridWaterSupply_ZendeLia_VerifyDataRow);
            gridWaterSupply.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridWaterSupply_OnRemoveSelectedRows);
            gridWaterSupply.AfterSelectionEdit += new EventHandler<SelectionEditEventArgs>(gridWaterSupply_AfterSelectionEdit);

            gridWaterUsage.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridWaterUsage_SelectionEdit);
            gridWaterUsage.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(gridWaterUsage_ZendeLia_VerifyDataRow);
            gridWaterUsage.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridWaterUsage_OnRemoveSelectedRows);
            gridWaterUsage.AfterSelectionEdit += new EventHandler<SelectionEditEventArgs>(gridWaterUsage_AfterSelectionEdit);

            gridWaterDischarge.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridWaterDischarge_SelectionEdit);
            gridWaterDischarge.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(gridWaterDischarge_ZendeLia_VerifyDataRow);
            gridWaterDischarge.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridWaterDischarge_OnRemoveSelectedRows);
            gridWaterDischarge.AfterSelectionEdit += new EventHandler<SelectionEditEventArgs>(gridWaterDischarge_AfterSelectionEdit);

            gridSamplingLoc.SelectionEdit += new EventHandler<SelectionEditEventArgs>(gridSamplingLoc_SelectionEdit);
            gridSamplingLoc.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(gridSamplingLoc_OnRemoveSelectedRows);
        }

        /// <summary>
        /// Every binding points at the selected-row binding source with OnPropertyChanged, so each
        /// keystroke or check change is written into the current industry row immediately.
        /// ControlBindingsCollection rejects a second binding for the same control property, so
        /// this must run only once per form.
        /// </summary>
        private void SetDataBindings()
        {
            txtFacName.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "FacName", false, DataSourceUpdateMode.OnPropertyChanged));
            txtIndustryName.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "IndustryName", false, DataSourceUpdateMode.OnPropertyChanged));
            txtFullName.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "FullName", false, DataSourceUpdateMode.OnPropertyChanged));
            txtAddress.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Address", false, DataSourceUpdateMode.OnPropertyChanged));
            // cmbType and cmbPrimaryContact bind SelectedIndex, so the Type and PrimaryContact
            // columns hold the item position in each list; reordering or inserting combo items
            // changes what stored values mean.
            cmbType.DataBindings.Add(new Binding("SelectedIndex", gridIndustry.ZendeLia_SelectedBindingSource, "Type", false, DataSourceUpdateMode.OnPropertyChanged));
            // Active is bound here and again to asbActive at the end of this method, so both
            // controls show the same column.
            chkbxActive.DataBindings.Add(new Binding("Checked", gridIndustry.ZendeLia_SelectedBindingSource, "Active", false, DataSourceUpdateMode.OnPropertyChanged));
            txtPermitNumber.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "PermitNumber", false, DataSourceUpdateMode.OnPropertyChanged));
            txtPermitFee.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "PermitFee", false, DataSourceUpdateMode.OnPropertyChanged));
            txtDrainage.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Drainage", false, DataSourceUpdateMode.OnPropertyChanged));
            // Drainage is bound to two text boxes, as are SewerAccount and WaterAccount below;
            // editing either box of a pair updates the shared column, and the other box follows.
            txtAccountWasteLoc.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Drainage", false, DataSourceUpdateMode.OnPropertyChanged));
            txtSewerAccount.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "SewerAccount", false, DataSourceUpdateMode.OnPropertyChanged));
            txtAccountWaste.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "SewerAccount", false, DataSourceUpdateMode.OnPropertyChanged));
            txtWaterAccount.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "WaterAccount", false, DataSourceUpdateMode.OnPropertyChanged));
            txtAccountWater.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "WaterAccount", false, DataSourceUpdateMode.OnPropertyChanged));
            chkbxSpill.DataBindings.Add(new Binding("Checked", gridIndustry.ZendeLia_SelectedBindingSource, "Spill", false, DataSourceUpdateMode.OnPropertyChanged));
            chkbxSolvent.DataBindings.Add(new Binding("Checked", gridIndustry.ZendeLia_SelectedBindingSource, "Solvent", false, DataSourceUpdateMode.OnPropertyChanged));
            chkbxTOMP.DataBindings.Add(new Binding("Checked", gridIndustry.ZendeLia_SelectedBindingSource, "TOMP", false, DataSourceUpdateMode.OnPropertyChanged));
            txtRemarks.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Remarks", false, DataSourceUpdateMode.OnPropertyChanged));
            cmbPrimaryContact.DataBindings.Add(new Binding("SelectedIndex", gridIndustry.ZendeLia_SelectedBindingSource, "PrimaryContact", false, DataSourceUpdateMode.OnPropertyChanged));

            txtContact1_Name.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Name", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact1_Title.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Title", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact1_Address.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Address", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact1_Phone.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Phone", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact1_Fax.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Fax", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact1_Email.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Email", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact1_Remark.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact1_Remark", false, DataSourceUpdateMode.OnPropertyChanged));

            txtContact2_Name.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Name", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact2_Title.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Title", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact2_Address.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Address", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact2_Phone.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Phone", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact2_Fax.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Fax", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact2_Email.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Email", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact2_Remark.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact2_Remark", false, DataSourceUpdateMode.OnPropertyChanged));

            txtContact3_Name.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Name", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact3_Title.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Title", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact3_Address.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Address", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact3_Phone.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Phone", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact3_Fax.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Fax", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact3_Email.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Email", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact3_Remark.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact3_Remark", false, DataSourceUpdateMode.OnPropertyChanged));

            txtContact4_Name.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Name", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact4_Title.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Title", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact4_Address.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Address", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact4_Phone.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Phone", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact4_Fax.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Fax", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact4_Email.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Email", false, DataSourceUpdateMode.OnPropertyChanged));
            txtContact4_Remark.DataBindings.Add(new Binding("Text", gridIndustry.ZendeLia_SelectedBindingSource, "Contact4_Remark", false, DataSourceUpdateMode.OnPropertyChanged));

            // Being the only binding added to asbActive here, this is the DataBindings[0] that
            // asbActive_Click writes through.
            asbActive.DataBindings.Add(new Binding("ZendeLia_Checked", gridIndustry.ZendeLia_SelectedBindingSource, "Active", false, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Sets up the toolbar to manage images.
        /// </summary>
        private void SetupImagesToolbar()
        {
            // One variable is reused for each button, and each instance is added to toolBar_Images
            // before the next is created, so reassigning it does not lose the earlier button.
            ToolStripButton newButton;

            //BrowseForImages
            newButton = new ToolStripButton();
            newButton.Name = "btnAddImage";
            newButton.Text = "Add Images";
            newButton.TextAlign = ContentAlignment.MiddleCenter;
            newButton.ToolTipText = "Browse for images to add";
            newButton.Padding = new Padding(10, 0, 5, 0);
            newButton.Image = ZendeLia.SharedResources.Properties.Resources.Add_16x;
            newButton.ImageAlign = ContentAlignment.MiddleCenter;
            // With an image-only display style the Text is not drawn on the toolbar; users see the
            // icon and ToolTipText.
            newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newButton.Click += new EventHandler(btnAddImage_Click);
            toolBar_Images.Items.Add(newButton);

            //Delete Selected images
            newButton = new ToolStripButton();
            newButton.Name = "btnDeleteImage";
            newButton.Text = "Delete Images";
            newButton.TextAlign = ContentAlignment.MiddleCenter;
            newButton.ToolTipText = "Delete selected images";
            newButton.Padding = new Padding(5, 0, 10, 0);
            newButton.Image = ZendeLia.SharedResources.Properties.Resources.Delete_16x;
            newButton.ImageAlign = ContentAlignment.MiddleCenter;
            newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newButton.Click += new EventHandler(btnDeleteImage_Click);
            toolBar_Images.Items.Add(newButton);

            // Separators split the toolbar into groups: add/delete, display style, rendering mode
            // and thumbnail size.
            toolBar_Images.Items.Add(new ToolStripSeparator());
            //Change the Display Style
            ToolStripDropDownButton newDropDownItem;

            // The three drop-down buttons are text-only and hold their choices as menu items, each
            // wired to its own click handler except the thumbnail sizes.
            newDropDownItem = new ToolStripDropDownButton();
            newDropDownItem.Name = "btnImageDisplayStyle";
            newDropDownItem.Text = "Display Style";
            newDropDownItem.TextAlign = ContentAlignment.MiddleCenter;
            newDropDownItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownItem.Padding = new Padding(5, 0, 5, 0);
            ToolStripMenuItem newDropDownMenuItem;

            //Thumbnail
            newDropDownMenuItem = new ToolStripMenuItem();
            newDropDownMenuItem.Name = "mnuDisplayStyle_Thumbnail";
            newDropDownMenuItem.Text = "Thumbnails";
            newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownMenuItem.Click += new EventHandler(mnuDisplayStyle_Thumbnail_Click);
            newDropDownItem.DropDownItems.Add(newDropDownMenuItem);

            //Detail
            newDropDownMenuItem = new ToolStripMenuItem();
            newDropDownMenuItem.Name = "mnuDisplayStyle_Detail";
            newDropDownMenuItem.Text = "Detail";
            newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownMenuItem.Click += new EventHandler(mnuDisplayStyle_Detail_Click);
            newDropDownItem.DropDownItems.Add(newDropDownMenuItem);

            //Add the Display Style menu
            toolBar_Images.Items.Add(newDropDownItem);
            toolBar_Images.Items.Add(new ToolStripSeparator());

            //Change the rendering mode
            newDropDownItem = new ToolStripDropDownButton();
            newDropDownItem.Name = "btnImageRenderMode";
            newDropDownItem.Text = "Rendering Mode";
            newDropDownItem.TextAlign = ContentAlignment.MiddleCenter;
            newDropDownItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownItem.Padding = new Padding(5, 0, 5, 0);

            //Default Rendering
            newDropDownMenuItem = new ToolStripMenuItem();
            newDropDownMenuItem.Name = "mnuRenderMode_Default";
            newDropDownMenuItem.Text = "Default Rendering";
            newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownMenuItem.Click += new EventHandler(mnuRenderMode_Default_Click);
            newDropDownItem.DropDownItems.Add(newDropDownMenuItem);

            //Noir Rendering
            newDropDownMenuItem = new ToolStripMenuItem();
            newDropDownMenuItem.Name = "mnuRenderMode_Noir";
            newDropDownMenuItem.Text = "Noir Rendering";
            newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownMenuItem.Click += new EventHandler(mnuRenderMode_Noir_Click);
            newDropDownItem.DropDownItems.Add(newDropDownMenuItem);

            //Tiles Rendering
            newDropDownMenuItem = new ToolStripMenuItem();
            newDropDownMenuItem.Name = "mnuRenderMode_Tiles";
            newDropDownMenuItem.Text = "Tiles Rendering";
            newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownMenuItem.Click += new EventHandler(mnuRenderMode_Tiles_Click);
            newDropDownItem.DropDownItems.Add(newDropDownMenuItem);

            //XP Rendering
            newDropDownMenuItem = new ToolStripMenuItem();
            newDropDownMenuItem.Name = "mnuRenderMode_XP";
            newDropDownMenuItem.Text = "XP Rendering";
            newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownMenuItem.Click += new EventHandler(mnuRenderMode_XP_Click);
            newDropDownItem.DropDownItems.Add(newDropDownMenuItem);

            //Add the Rendering Mode menu
            toolBar_Images.Items.Add(newDropDownItem);
            toolBar_Images.Items.Add(new ToolStripSeparator());

            //Change the thumbnail size
            newDropDownItem = new ToolStripDropDownButton();
            newDropDownItem.Name = "btnThumbnailSize";
            newDropDownItem.Text = "Thumbnail Size";
            newDropDownItem.TextAlign = ContentAlignment.MiddleCenter;
            newDropDownItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            newDropDownItem.Padding = new Padding(5, 0, 5, 0);

            //Thumbnail sizes
            foreach (ThumbnailSizes size in Enum.GetValues(typeof(ThumbnailSizes)))
            {
                newDropDownMenuItem = new ToolStripMenuItem();
                newDropDownMenuItem.Name = string.Format("mnuThumbnailSize{0}", size.ToString());
                newDropDownMenuItem.Text = size.GetDescription();
                newDropDownMenuItem.TextAlign = ContentAlignment.MiddleLeft;
                newDropDownMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                // Every size item shares mnuThumbnailSize_Click, so that handler can tell the
                // chosen size apart only through the sender item.
                newDropDownMenuItem.Click += new EventHandler(mnuThumbnailSize_Click);
                newDropDownItem.DropDownItems.Add(newDropDownMenuItem);
            }

            //Add the Thumbnail size
            toolBar_Images.Items.Add(newDropDownItem);
        }

        /// <summary>
        /// The event is raised with this form as sender; when nothing has subscribed, the null
        /// check skips the call.
        /// </summary>
        private void AddFormStatusBarIcon()
        {
            if (ZendeLiaForm_AddToStatusBar != null)
                ZendeLiaForm_AddToStatusBar(this, new EventArgs());
        }

        /// <summary>
        /// Counterpart to AddFormStatusBarIcon, raising the removal event only when it has
        /// subscribers.
        /// </summary>
        private void RemoveFormStatusBarIcon()
        {
            if (ZendeLiaForm_RemoveFromStatusBar != null)
                ZendeLiaForm_RemoveFromStatusBar(this, new EventArgs());
        }

        private void SetStatusText()
        {
            // The status text is two lines: the current _infoText, then the grid's item count
            // text.
            toolStripMain.ZendeLia_StatusText = _infoText + "\n" + gridIndustry.ZendeLia_CountItem;
        }

        /// <summary>
        /// Formats the date text.
        /// </summary>
        /// <param name="strDate">The string date.</param>
        /// <returns>System.String.</returns>
        private string FormatDateText(string strDate)
        {
            // A default(DateTime) result is treated as a failed parse at both steps.
            DateTime dt = strDate.ToDateTime(false);
            if (dt == default(DateTime))
            {
                //Trap for missing hours and minutes
                dt = (strDate + "0000").ToDateTime(true);
            }
            // If both attempts fail, including for null or empty input, an empty string is
            // returned so the box shows nothing.
            if (dt == default(DateTime))
                return string.Empty;
            return DateTimeEx.ToStringHourly(dt);
        }

        #endregion

        #region Labor

        /// <summary>
        /// Does nothing when no industry row is selected. If the connection cannot be opened, it
        /// returns before touching the grid, so the labor grid keeps whatever it showed before.
        /// </summary>
        private void LoadLabor()
        {
            if (this.gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        DataRow dataRow = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        // Selects only Type 2 rows of PreInd2 for this industry, ordered by Text1.
                        // FacilitySql fills the {0} prefix of the table name using the selected
                        // row's FacName, while IndustryName is passed as a VarChar parameter
                        // rather than pasted into the text.
                        string strSQL = dataFacility.FacilitySql("SELECT Text1, Text2, Double1 FROM \"{0}PreInd2\" WHERE Type = 2 AND IndustryName = @industryName ORDER BY Text1"
                            , dataRow["FacName"] as string
                            , sql);

                        this.gridLabor.ZendeLia_BindingSource.DataSource = sql.ReadDataTable(
                            strSQL
                            , new SqlParams("@industryName", dataRow["IndustryName"], SqlDbType.VarChar));
                    }
                    else
                        return;
                }

                // The data source is cast back to a DataTable, so this code expects ReadDataTable
                // to return one.
                DataTable dt = (DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource;

                // Each column defaults to false, so labor rows added later in the grid start with
                // every day unchecked.
                dt.Columns.Add("Day1", typeof(bool)).DefaultValue = false;
                dt.Columns.Add("Day2", typeof(bool)).DefaultValue = false;
                dt.Columns.Add("Day3", typeof(bool)).DefaultValue = false;
                dt.Columns.Add("Day4", typeof(bool)).DefaultValue = false;
                dt.Columns.Add("Day5", typeof(bool)).DefaultValue = false;
                dt.Columns.Add("Day6", typeof(bool)).DefaultValue = false;
                dt.Columns.Add("Day7", typeof(bool)).DefaultValue = false;

                foreach (DataRow row in ((DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource).Rows)
                {
                    // Text2 holds one flag character per day; a value that is null, empty or not
                    // exactly seven characters long is treated as "0000000". Only the character
                    // '1' counts as true, so "1010100" sets Day1, Day3 and Day5 and clears the
                    // rest.
                    char[] days = !string.IsNullOrEmpty(row["Text2"] as string) && (row["Text2"] as string).Length == 7 ? (row["Text2"] as string).ToCharArray() : "0000000".ToCharArray();
                    row["Day1"] = days[0].Equals('1');
                    row["Day2"] = days[1].Equals('1');
                    row["Day3"] = days[2].Equals('1');
                    row["Day4"] = days[3].Equals('1');
                    row["Day5"] = days[4].Equals('1');
                    row["Day6"] = days[5].Equals('1');
                    row["Day7"] = days[6].Equals('1');

                    // The Blank sentinel is turned into DBNull so the grid shows an empty cell
                    // instead of that marker value.
                    if (row["Double1"].Equals(TypedData.Blank.Value))
                        row["Double1"] = DBNull.Value;
                }

                // Once the day flags are expanded, the Text2 column is dropped, so the grid sees
                // only the seven Day columns.
                dt.Columns.Remove("Text2");

                ((DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource).AcceptChanges();

                // The grid is bound again so it picks up the reshaped columns.
                this.gridLabor.SetDataBinding(this.gridLabor.ZendeLia_BindingSource, null, false);

                ((DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource).ColumnChanged -= gridLabor_ColumnChanged;
                ((DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource).RowDeleted -= gridLabor_ShiftsChanged;
                ((DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource).ColumnChanged += gridLabor_ColumnChanged;
                ((DataTable)this.gridLabor.ZendeLia_BindingSource.DataSource).RowDeleted += gridLabor_ShiftsChanged;

                // Layout steps run only when binding produced columns. ZendeLia_ID is set before
                // the column properties, headers and saved layout are applied.
                if (this.gridLabor.Columns.Count > 0)
                {
                    this.gridLabor.ZendeLia_ID = "PreIndType2";
                    this.gridLabor.SetColumnProperties();
                    this.gridLabor.AliasColumnHeaders();
                    this.gridLabor.LoadLayout();
                    this.gridLabor.ApplySort("", false);
                    // After the first row is selected, the shifts handler is called by hand with a
                    // null sender; ColumnChanged and RowDeleted fire only on later edits, so
                    // without this call the initial data would not be processed.
                    this.gridLabor.Select(0);
                    gridLabor_ShiftsChanged(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Only add and edit modes coming from a ZendeLiaGrid are handled; other modes leave
        /// e.Response untouched. The MultiEdit dialog works on the labor grid's selected rows, is
        /// disposed by the using block, and e.Response is set to false afterwards whatever the
        /// dialog returned.
        /// </summary>
        private void gridLabor_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.editMode)
                {
                    using (MultiEdit multiEdit = new MultiEdit(
                        gridLabor.ZendeLia_SelectedRows
                        , e.Mode
                        , gridLabor))
                        FormEx.ShowDialog(multiEdit, this);
                    e.Response = false;
                }
        }

        #endregion
    }
}
