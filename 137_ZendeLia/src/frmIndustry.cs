/*
 * Provides a single-instance editor for industry records: a grid of industries bound to a
 * dataPreIndustry data class, with detail pages chosen from a tree view. The form is reached only
 * through Instance, and closing it clears the cached instance so the next request builds a new
 * form. Load creates the data class for the current facility name, hooks the grid's DataTable so
 * that changes to the two permit date columns are mirrored into their text boxes, fills the combo
 * boxes from enums and removes three detail nodes. Shown restores saved layouts and widens every
 * label column in the General page to fit the longest label. FormClosing copies the grid's
 * facility back into _facName, and FormClosed saves layouts and removes the status-bar icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ionic.Zip;
using C1.Win.C1FlexGrid;
using ZendeLia.SharedResources.Properties;
using Manina.Windows.Forms;
using C1.Win.C1TileControl;

namespace ZendeLia
{
    public partial class frmIndustry : ZendeLiaForm
    {


        /// <summary>
        /// Fixed instruction text describing single or multiple selection of industries; it is
        /// readonly, so it cannot be changed after construction.
        /// </summary>
        readonly string _infoText = @"Add new or edit existing Industries by selecting single or multiple entries.";
        /// <summary>
        /// Facility name handed to dataPreIndustry when the form loads; FormClosing overwrites it
        /// with the grid's facility when facility changes are allowed, so callers reading FacName
        /// after close see the last facility used.
        /// </summary>
        private string _facName;

        /// <summary>
        /// Plain read/write access to _facName; setting it only affects the grid if done before
        /// Load runs, because the value is read once when the data class is created.
        /// </summary>
        public string FacName
        {
            get { return _facName; }
            set { _facName = value; }
        }


        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;


        #region instance
        /// <summary>
        /// Cached form shared by every Instance access; it is reset to null in OnClosed so a closed
        /// form is never handed out again.
        /// </summary>
        private static frmIndustry _instance;

        /// <summary>
        /// Creates the form on first access and returns the same object until it is closed, so two
        /// Instance reads before closing give one window, while a read after closing gives a fresh
        /// one. The check is not locked, so it assumes access from the UI thread.
        /// </summary>
        public static frmIndustry Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmIndustry();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Clears the cached instance before the base close logic runs, so that a later Instance
        /// access constructs a new form instead of returning the closed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }

        #endregion
        #region load & shown & closing

        /// <summary>
        /// Private so that forms are created only through Instance. Hiding the tab headers on both
        /// tab controls leaves page changes to code, which tree_Detail_AfterSelect does.
        /// </summary>
        private frmIndustry()
        {
            InitializeComponent();

            tabControl.HideTabs = true;
            tabControl_WaterUsage.HideTabs = true;
        }

        /// <summary>
        /// Runs once when the form first loads; the order matters because the data class must set
        /// up the grid and its binding source before the DataTable can be hooked and the bindings
        /// set.
        /// </summary>
        private void frmIndustry_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.Mapit_16x);
            help.SetHelpKeyword(this, "dataPreIndustry.htm");
            help.SetHelpKeyword(tabPage_General, @"IndustryGeneral.htm");
            help.SetHelpKeyword(tabPage_Contacts, @"IndustryContacts.htm");
            help.SetHelpKeyword(tabPage_Production, @"IndustryProduction.htm");
            help.SetHelpKeyword(tabPage_WaterUsage_Supply, @"IndustryWaterUsage.htm");
            help.SetHelpKeyword(tabPage_WaterUsage_Usage, @"IndustryWaterUsage.htm");
            help.SetHelpKeyword(tabPage_WaterUsage_Discharge, @"IndustryWaterUsage.htm");
            help.SetHelpKeyword(tabPage_Labor, @"IndustryLabor.htm");
            help.SetHelpKeyword(tabPage_SamplingLoc, @"dataLocation_PreSampPoint.htm");

            // The data class receives the facility name as it stands at load time and is given the
            // main grid to drive.
            var dataClass = new dataPreIndustry(_facName)
            {
                grid = gridIndustry
            };

            // Sets up the grid and its data before the DataTable is read below.
            dataClass.InitGrid(true);

            ((DataTable)dataClass.grid.ZendeLia_BindingSource.DataSource).ColumnChanged += dt_ColumnChanged;
            // Enum.GetNames returns the member names ordered by their underlying values, so the
            // combo items follow that order rather than alphabetical order.
            cmbType.Items.AddRange(Enum.GetNames(typeof(dataPreIndustry.IndustryType)));
            cmbPrimaryContact.Items.AddRange(Enum.GetNames(typeof(dataPreIndustry.PrimaryContact)));

            // Grid events are attached before the data bindings and the images toolbar are set up.
            AttachGridEvents();
            SetDataBindings();
            SetupImagesToolbar();

            // Remove journal entfies node
            tree_Detail.Nodes.RemoveByKey("nodeJournalEntries");
            // RemoveByKey searches only the top-level nodes and does nothing if no node has that
            // name, so these lines are harmless if the nodes are already gone; once removed, these
            // detail sections cannot be chosen from the tree.
            tree_Detail.Nodes.RemoveByKey("nodeDocuments");
            tree_Detail.Nodes.RemoveByKey("nodeImages");
        }


        /// <summary>
        /// Restores saved positions and sizes and aligns labels once the form is visible, when
        /// control sizes and the Graphics object reflect the real layout.
        /// </summary>
        private void frmIndustry_Shown(object sender, EventArgs e)
        {
            // Any failure in this block logs one error and skips the remaining restores in the
            // block, but the status-bar step and the label alignment below still run.
            try
            {
                LoadLayout(Name);
                SplitContainerEx.LoadPosition(splitContainer1);
                SplitContainerEx.LoadPosition(splitContainer2);

                // Grows the top panel when the info table needs more height than it has, for
                // example a preferred height of 120 with a panel 100 high sets the splitter
                // distance to 125; a panel already tall enough is left as it is.
                if (tableLayoutInfo.PreferredSize.Height > splitContainer3.Panel1.Height)
                    splitContainer3.SplitterDistance = tableLayoutInfo.PreferredSize.Height + 5;

                movableFlowLayout_General.LoadLayout();
                gridIndustry.LoadLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", Name, ZendeLiaLicense.UserName));
            }

            // Kept in its own try so that a layout failure above does not stop the status-bar icon
            // from being added, and vice versa.
            try
            {
                AddFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", Name, ZendeLiaLicense.UserName));
            }

            // Starting value for the label column width; labels narrower than this still get 140,
            // so the column never shrinks below it.
            int maxWidth = 140;

            // Text is measured with a Graphics object for this form so widths match how the labels
            // are drawn here.
            Graphics g = CreateGraphics();

            // Walks three levels: each item of the flow layout, its child controls, and their
            // children, measuring only the Labels found at the third level. ControlCollection
            // enumerates as object, which is why the outer loops use var and cast to Control.
            foreach (var c1 in movableFlowLayout_General.Controls)
            {
                foreach (var c2 in ((Control)c1).Controls)
                {
                    foreach (Control c3 in ((Control)c2).Controls)
                    {
                        if (c3 is Label)
                        {
                            int currentWidth;
                            // Measured with the form's Font, not the label's own font; a label set
                            // to a different font would be measured wrongly.
                            SizeF s = g.MeasureString(((Label)c3).Text, Font);
                            // The width is truncated, not rounded, so for instance 162.7 becomes
                            // 162; with labels of 95 and 162.7 the final maxWidth is 162.
                            currentWidth = ((int)s.Width);

                            if (currentWidth > maxWidth)
                                maxWidth = currentWidth;
                        }
                    }
                }
            }

            // Applies the single widest value to the first column of each panel's first child, so
            // every label column in the General page lines up. The cast expects each item's first
            // child to be a MovableTableLayout and would throw an InvalidCastException otherwise;
            // this loop sits outside any try block.
            foreach (var c1 in movableFlowLayout_General.Controls)
                ((MovableTableLayout)((Control)c1).Controls[0]).ColumnStyles[0].Width = maxWidth;
        }

        /// <summary>
        /// Runs before FormClosed and OnClosed, while the grid and its data class are still
        /// available, so this is where the chosen facility is captured.
        /// </summary>
        private void frmIndustry_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.gridIndustry.DataClass.AllowFacChange)
            {
                // Only when the data class allows facility changes does the user's facility
                // replace the name the form was opened with; otherwise FacName keeps its original
                // value.
                this._facName = gridIndustry.DataClass.FacName;
            }
        }

        /// <summary>
        /// Each save is in the same try, so a failure stops the saves that follow it; the
        /// status-bar removal has its own try and always gets its chance to run.
        /// </summary>
        private void frmIndustry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                SaveLayout(Name);
                SplitContainerEx.SavePosition(splitContainer1);
                SplitContainerEx.SavePosition(splitContainer2);
                movableFlowLayout_General.SaveLayout();
                gridIndustry.SaveLayout();
                // The labor grid layout is saved here on close along with the industry grid.
                gridLabor.SaveLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", Name, ZendeLiaLicense.UserName));
            }

            try
            {
                RemoveFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", Name, ZendeLiaLicense.UserName));
            }
        }

        #endregion

        /// <summary>
        /// Tree selection stands in for the hidden tab headers: each known node name brings up a
        /// page and then calls that page's loader, and any other name leaves the current page
        /// showing. The switch reads tree_Detail.SelectedNode rather than e.Node.
        /// </summary>
        private void tree_Detail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (tree_Detail.SelectedNode.Name)
            {
                case "nodeGeneral":
                    tabControl.SelectTab(tabPage_General);
                    break;
                case "nodeContacts":
                    tabControl.SelectTab(tabPage_Contacts);
                    break;
                case "nodeProduction":
                    tabControl.SelectTab(tabPage_Production);
                    LoadProduction();
                    break;
                // The three water nodes share one outer page; each selects it first and then the
                // matching inner page of the nested tab control before loading that page's data.
                case "nodeWaterSupply":
                    tabControl.SelectTab(tabPage_WaterUsage);
                    tabControl_WaterUsage.SelectTab(tabPage_WaterUsage_Supply);
                    LoadWaterSupply();
                    break;
                case "nodeWaterUsage":
                    tabControl.SelectTab(tabPage_WaterUsage);
                    tabControl_WaterUsage.SelectTab(tabPage_WaterUsage_Usage);
                    LoadWaterUsage();
                    break;
                case "nodeWaterDischarge":
                    tabControl.SelectTab(tabPage_WaterUsage);
                    tabControl_WaterUsage.SelectTab(tabPage_WaterUsage_Discharge);
                    LoadWaterDischarge();
                    break;
                case "nodeLabor":
                    tabControl.SelectTab(tabPage_Labor);
                    LoadLabor();
                    break;
                case "nodeSamplingLoc":
                    tabControl.SelectTab(tabPage_SamplingLoc);
                    LoadSamplingLoc();
                    break;
                case "nodeJournalEntries":
                    tabControl.SelectTab(tabPage_JournalEntry);
                    LoadJournalEntry();
                    break;
                case "nodeDocuments":
                    tabControl.SelectTab(tabPage_Documents);
                    LoadDocuments();
                    break;
                case "nodeImages":
                    tabControl.SelectTab(tabPage_Images);
                    LoadImages();
                    break;
            }
        }

        /// <summary>
        /// Keeps the two permit date text boxes in step with their DataTable columns as values
        /// change; columns other than these two are ignored.
        /// </summary>
        private void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            switch (e.Column.ColumnName)
            {
                case "PermitDate":
                    // ProposedValue is cast straight to string, so a null value passes through as
                    // null while a non-string value would throw an InvalidCastException; the text
                    // box shows the value as formatted by FormatDateText, not the raw column
                    // value.
                    atbPermitDate.Text = FormatDateText(((string)e.ProposedValue));
                    break;
                case "PermitEffDate":
                    atbPermitEffDate.Text = FormatDateText(((string)e.ProposedValue));
                    break;
            }
        }

        #region controls

        /// <summary>
        /// Container for designer-created components owned by the form.
        /// </summary>
        private IContainer components;
        private SplitContainer splitContainer1;
        private MovablePanel movablePanel1;
        /// <summary>
        /// Main industry grid; Load attaches it to the dataPreIndustry instance, and its
        /// DataTable's ColumnChanged event feeds dt_ColumnChanged.
        /// </summary>
        private ZendeLiaGrid gridIndustry;
        private ZendeLiaBindingNavigator navIndustry;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        /// <summary>
        /// splitContainer1 and splitContainer2 have their positions restored in Shown and saved in
        /// FormClosed.
        /// </summary>
        private SplitContainer splitContainer2;
        /// <summary>
        /// Navigation tree whose node names are matched as strings in tree_Detail_AfterSelect;
        /// renaming a node breaks its page switch without any compile error.
        /// </summary>
        private ZendeLiaTreeView tree_Detail;
        /// <summary>
        /// Outer page host with hidden headers; pages are changed only through the SelectTab calls
        /// in tree_Detail_AfterSelect.
        /// </summary>
        private ZendeLiaTabControl tabControl;
        private TabPage tabPage_General;
        private TabPage tabPage_Contacts;
        /// <summary>
        /// Walked in Shown to align label columns and its layout is saved and restored; each item
        /// is expected to hold a MovableTableLayout as its first child.
        /// </summary>
        private MovableFlowLayout movableFlowLayout_General;
        /// <summary>
        /// Adjusted in Shown to fit tableLayoutInfo but, unlike splitContainer1 and
        /// splitContainer2, its position is not saved or restored here.
        /// </summary>
        private SplitContainer splitContainer3;
        /// <summary>
        /// Its preferred height decides whether splitContainer3's top panel is enlarged in Shown.
        /// </summary>
        private MovableTableLayout tableLayoutInfo;
        private Label lblFacName;
        private Label lblIndustryName;
        private TextBox txtFacName;
        private TextBox txtIndustryName;
        private MovablePanel movablePanel_FullName;
        private MovableTableLayout tableLayout_FullName;
        private Label lblFullName;
        private MovablePanel movablePanel_Address;
        private MovableTableLayout tableLayout_Address;
        private Label lblAddress;
        private TextBox txtAddress;
        private MovablePanel movablePanel_Type;
        private MovableTableLayout tableLayout_Type;
        private Label lblType;
        /// <summary>
        /// Items come from the dataPreIndustry.IndustryType enum names added in Load.
        /// </summary>
        private ComboBox cmbType;
        private TextBox txtFullName;
        private MovablePanel movablePanel_Active;
        private MovableTableLayout tableLayout_Active;
        private Label lblActive;
        private CheckBox chkbxActive;
        private MovablePanel movablePanel_PermitNumber;
        private MovableTableLayout tableLayout_PermitNumber;
        private Label lblPermitNumber;
        private TextBox txtPermitNumber;
        private MovableFlowLayout movableFlowLayout1;
        private MovablePanel movablePanel5;
        private MovableTableLayout movableTableLayout4;
        private MovablePanel movablePanel_PermitDate;
        private MovableTableLayout tableLayout_PermitDate;
        private Label lblPermitDate;
        private MovablePanel movablePanel_PermitEffDate;
        private MovableTableLayout tableLayout_PermitEffDate;
        private Label lblPermitEffDate;
        private MovablePanel movablePanel_PermitFee;
        private MovableTableLayout tableLayout_PermitFee;
        private Label lblPermitFee;
        private TextBox txtPermitFee;
        private MovablePanel movablePanel_Drainage;
        private MovableTableLayout tableLayout_Drainage;
        private Label lblDrainage;
        private TextBox txtDrainage;
        private MovablePanel movablePanel_SewerAccount;
        private MovableTableLayout tableLayout_SewerAccount;
        private Label lblSewerAccount;
        private TextBox txtSewerAccount;
        private MovablePanel movablePanel_WaterAccount;
        private MovableTableLayout tableLayout_WaterAccount;
        private Label lblWaterAccount;
        private TextBox txtWaterAccount;
        private MovablePanel movablePanel_Remarks;
        private MovableTableLayout tableLayout_Remarks;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private MovablePanel movablePanel_Spill;
        private MovableTableLayout tableLayout_Spill;
        private Label lblSpill;
        private MovablePanel movablePanel_Solvent;
        private MovableTableLayout tableLayout_Solvent;
        private Label lblSolvent;
        private MovablePanel movablePanel_TOMP;
        private MovableTableLayout tableLayout_TOMP;
        private Label lblTOMP;
        private MovablePanel movablePanel_PrimaryContact;
        private MovableTableLayout tableLayout_PrimaryContact;
        private Label lblPrimaryContact;
        /// <summary>
        /// Items come from the dataPreIndustry.PrimaryContact enum names added in Load.
        /// </summary>
        private ComboBox cmbPrimaryContact;
        private MovablePanel movablePanel_Contact1_Name;
        private MovableTableLayout tableLayout_Contact1_Name;
        private Label lblContact1_Name;
        private TextBox txtContact1_Name;
        private MovablePanel movablePanel_Contact1_Title;
        private MovableTableLayout tableLayout_Contact1_Title;
        private Label lblContact1_Title;
        private TextBox txtContact1_Title;
        private MovablePanel movablePanel_Contact1_Address;
        private MovableTableLayout tableLayout_Contact1_Address;
        private Label lblContact1_Address;
        private TextBox txtContact1_Address;
        private MovablePanel movablePanel_Contact1_Phone;
        private MovableTableLayout tableLayout_Contact1_Phone;
        private Label lblContact1_Phone;
        private TextBox txtContact1_Phone;
        private MovablePanel movablePanel_Contact1_Fax;
        private MovableTableLayout tableLayout_Contact1_Fax;
        private Label lblContact1_Fax;
        private TextBox txtContact1_Fax;
        private MovablePanel movablePanel_Contact1_Email;
        private MovableTableLayout tableLayout_Contact1_Email;
        private Label lblContact1_Email;
        private TextBox txtContact1_Email;
        private MovablePanel movablePanel_Contact1_Remark;
        private MovableTableLayout tableLayout2_Contact1_Remark;
        private Label lblContact1_Remark;
        private TextBox txtContact1_Remark;
        private MovablePanel movablePanel_Contact2_Name;
        private MovableTableLayout tableLayout_Contact2_Name;
        private Label lblContact2_Name;
        private TextBox txtContact2_Name;
        private MovablePanel movablePanel_Contact2_Title;
        private MovableTableLayout tableLayout_Contact2_Title;
        private Label lblContact2_Title;
        private TextBox txtContact2_Title;
        private MovablePanel movablePanel_Contact2_Address;
        private MovableTableLayout tableLayout_Contact2_Address;
        private Label lblContact2_Address;
        private TextBox txtContact2_Address;
        private MovablePanel movablePanel_Contact2_Phone;
        private MovableTableLayout tableLayout_Contact2_Phone;
        private Label lblContact2_Phone;
        private TextBox txtContact2_Phone;
        private MovablePanel movablePanel_Contact2_Fax;
        private MovableTableLayout tableLayout_Contact2_Fax;
        private Label lblContact2_Fax;
        private TextBox txtContact2_Fax;
        private MovablePanel movablePanel_Contact2_Email;
        private MovableTableLayout tableLayout_Contact2_Email;
        private Label lblContact2_Email;
        private TextBox txtContact2_Email;
        private MovablePanel movablePanel_Contact2_Remark;
        private MovableTableLayout tableLayout_Contact2_Remark;
        private Label lblContact2_Remark;
        private TextBox txtContact2_Remark;
        private MovablePanel movablePanel_Contact3_Name;
        private MovableTableLayout tableLayout_Contact3_Name;
        private Label lblContact3_Name;
        private TextBox txtContact3_Name;
        private MovablePanel movablePanel_Contact3_Title;
        private MovableTableLayout tableLayout_Contact3_Title;
        private Label lblContact3_Title;
        private TextBox txtContact3_Title;
        private MovablePanel movablePanel_Contact3_Address;
        private MovableTableLayout tableLayout_Contact3_Address;
        private Label lblContact3_Address;
        private TextBox txtContact3_Address;
        private MovablePanel movablePanel_Contact3_Phone;
        private MovableTableLayout tableLayout_Contact3_Phone;
        private Label lblContact3_Phone;
        private TextBox txtContact3_Phone;
        private MovablePanel movablePanel_Contact3_Fax;
        private MovableTableLayout tableLayout_Contact3_Fax;
        private Label lblContact3_Fax;
        private TextBox txtContact3_Fax;
        private MovablePanel movablePanel_Contact3_Email;
        private MovableTableLayout tableLayout_Contact3_Email;
        private Label lblContact3_Email;
        private TextBox txtContact3_Email;
        private MovablePanel movablePanel_Contact3_Remark;
        private MovableTableLayout tableLayout_Contact3_Remark;
        private Label lblContact3_Remark;
        private TextBox txtContact3_Remark;
        private MovablePanel movablePanel_Contact4_Name;
        private MovableTableLayout tableLayout_Contact4_Name;
        private Label lblContact4_Name;
        private TextBox txtContact4_Name;
        private MovablePanel movablePanel_Contact4_Title;
        private MovableTableLayout tableLayout_Contact4_Title;
        private Label lblContact4_Title;
        private TextBox txtContact4_Title;
        private MovablePanel movablePanel_Contact4_Address;
        private MovableTableLayout tableLayout_Contact4_Address;
        private Label lblContact4_Address;
        private TextBox txtContact4_Address;
        private MovablePanel movablePanel_Contact4_Phone;
        private MovableTableLayout tableLayout_Contact4_Phone;
        private Label lblContact4_Phone;
        private TextBox txtContact4_Phone;
        private MovablePanel movablePanel_Contact4_Fax;
        private MovableTableLayout tableLayout_Contact4_Fax;
        private Label lblContact4_Fax;
        private TextBox txtContact4_Fax;
        private MovablePanel movablePanel_Contact4_Email;
        private MovableTableLayout tableLayout_Contact4_Email;
        private Label lblContact4_Email;
        private TextBox txtContact4_Email;
        private MovablePanel movablePanel_Contact4_Remark;
        private MovableTableLayout tableLayout_Contact4_Remark;
        private Label lblContact4_Remark;
        private TextBox txtContact4_Remark;
        private CheckBox chkbxSpill;
        private CheckBox chkbxSolvent;
        private CheckBox chkbxTOMP;
        private TabPage tabPage_Production;
        private TabPage tabPage_WaterUsage;
        private TabPage tabPage_Labor;
        private TabPage tabPage_SamplingLoc;
        private TabPage tabPage_JournalEntry;
        private TabPage tabPage_Documents;
        private TabPage tabPage_Images;
        private ZendeLiaStateButton asbActive;
        /// <summary>
        /// Labor grid shown on the labor page; its layout is saved in FormClosed.
        /// </summary>
        private ZendeLiaGrid gridLabor;
        private ZendeLiaBindingNavigator navLabor;
        private ToolStripButton bindingNavigatorAddNewItem1;
        private ToolStripLabel bindingNavigatorCountItem1;
        private ToolStripButton bindingNavigatorDeleteItem1;
        private ToolStripButton bindingNavigatorMoveFirstItem1;
        private ToolStripButton bindingNavigatorMovePreviousItem1;
        private ToolStripSeparator bindingNavigatorSeparator3;
        private ToolStripTextBox bindingNavigatorPositionItem1;
        private ToolStripSeparator bindingNavigatorSeparator4;
        private ToolStripButton bindingNavigatorMoveNextItem1;
        private ToolStripButton bindingNavigatorMoveLastItem1;
        private ToolStripSeparator bindingNavigatorSeparator5;
        private ZendeLiaToolStrip statusBar_Labor;
        private ZendeLiaToolStrip statusBar_Production;
        private TableLayoutPanel tableLayoutPanel_Production;
        private GroupBox grpProcessing;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblProcessingContinuous;
        private Label lblProcessingBatch;
        private GroupBox grpProduct;
        private ToolStripContainer toolStripContainer_Product;
        private ZendeLiaGrid gridProduct;
        private ZendeLiaBindingNavigator navProduct;
        private ToolStripButton bindingNavigatorAddNewItem2;
        private ToolStripLabel bindingNavigatorCountItem2;
        private ToolStripButton bindingNavigatorDeleteItem2;
        private ToolStripButton bindingNavigatorMoveFirstItem2;
        private ToolStripButton bindingNavigatorMovePreviousItem2;
        private ToolStripSeparator bindingNavigatorSeparator6;
        private ToolStripTextBox bindingNavigatorPositionItem2;
        private ToolStripSeparator bindingNavigatorSeparator7;
        private ToolStripButton bindingNavigatorMoveNextItem2;
        private ToolStripButton bindingNavigatorMoveLastItem2;
        private ToolStripSeparator bindingNavigatorSeparator8;
        private GroupBox grpMaterials;
        private ToolStripContainer toolStripContainer_Material;
        private ZendeLiaGrid gridMaterial;
        private ZendeLiaBindingNavigator navMaterial;
        private ToolStripButton bindingNavigatorAddNewItem3;
        private ToolStripLabel bindingNavigatorCountItem3;
        private ToolStripButton bindingNavigatorDeleteItem3;
        private ToolStripButton bindingNavigatorMoveFirstItem3;
        private ToolStripButton bindingNavigatorMovePreviousItem3;
        private ToolStripSeparator bindingNavigatorSeparator9;
        private ToolStripTextBox bindingNavigatorPositionItem3;
        private ToolStripSeparator bindingNavigatorSeparator10;
        private ToolStripButton bindingNavigatorMoveNextItem3;
        private ToolStripButton bindingNavigatorMoveLastItem3;
        private ToolStripSeparator bindingNavigatorSeparator11;
        private TextBox txtProcessingContinuous;
        private TextBox txtProcessingBatch;
        /// <summary>
        /// Text is set from dt_ColumnChanged whenever the PermitDate column changes, after passing
        /// through FormatDateText.
        /// </summary>
        private ZendeLiaTextBox atbPermitDate;
        /// <summary>
        /// Text is set from dt_ColumnChanged whenever the PermitEffDate column changes, after
        /// passing through FormatDateText.
        /// </summary>
        private ZendeLiaTextBox atbPermitEffDate;
        /// <summary>
        /// Nested tab control for the supply, usage and discharge pages; its headers are hidden in
        /// the constructor, so the water nodes of the tree pick its page.
        /// </summary>
        private ZendeLiaTabControl tabControl_WaterUsage;
        private TabPage tabPage_WaterUsage_Supply;
        private TabPage tabPage_WaterUsage_Usage;
        private TabPage tabPage_WaterUsage_Discharge;
        private GroupBox grpWaterSupply_Supply;
        private ToolStripContainer toolStripContainer_WaterSupply_Supply;
        private ZendeLiaGrid gridWaterSupply;
        private ZendeLiaBindingNavigator navWaterSupply;
        private ToolStripButton bindingNavigatorAddNewItem4;
        private ToolStripLabel bindingNavigatorCountItem4;
        private ToolStripButton bindingNavigatorDeleteItem4;
        private ToolStripButton bindingNavigatorMoveFirstItem4;
        private ToolStripButton bindingNavigatorMovePreviousItem4;
        private ToolStripSeparator bindingNavigatorSeparator12;
        private ToolStripTextBox bindingNavigatorPositionItem4;
        private ToolStripSeparator bindingNavigatorSeparator13;
        private ToolStripButton bindingNavigatorMoveNextItem4;
        private ToolStripButton bindingNavigatorMoveLastItem4;
        private ToolStripSeparator bindingNavigatorSeparator14;
        private GroupBox grpWaterSupply_Usage;
        private ToolStripContainer toolStripContainer_WaterSupply_Usage;
        private ZendeLiaGrid gridWaterUsage;
        private ZendeLiaBindingNavigator navWaterUsage;
        private ToolStripButton bindingNavigatorAddNewItem5;
        private ToolStripLabel bindingNavigatorCountItem5;
        private ToolStripButton bindingNavigatorDeleteItem5;
        private ToolStripButton bindingNavigatorMoveFirstItem5;
        private ToolStripButton bindingNavigatorMovePreviousItem5;
        private ToolStripSeparator bindingNavigatorSeparator15;
        private ToolStripTextBox bindingNavigatorPositionItem5;
        private ToolStripSeparator bindingNavigatorSeparator16;
        private ToolStripButton bindingNavigatorMoveNextItem5;
        private ToolStripButton bindingNavigatorMoveLastItem5;
        private ToolStripSeparator bindingNavigatorSeparator17;
        private GroupBox grpWaterSupply_Discharge;
        private ToolStripContainer toolStripContainer_WaterSupply_Discharge;
        private ZendeLiaGrid gridWaterDischarge;
        private ZendeLiaBindingNavigator navWaterDischarge;
        private ToolStripButton bindingNavigatorAddNewItem6;
        private ToolStripLabel bindingNavigatorCountItem6;
        private ToolStripButton bindingNavigatorDeleteItem6;
        private ToolStripButton bindingNavigatorMoveFirstItem6;
        private ToolStripButton bindingNavigatorMovePreviousItem6;
        private ToolStripSeparator bindingNavigatorSeparator18;
        private ToolStripTextBox bindingNavigatorPositionItem6;
        private ToolStripSeparator bindingNavigatorSeparator19;
        private ToolStripButton bindingNavigatorMoveNextItem6;
        private ToolStripButton bindingNavigatorMoveLastItem6;
        private ToolStripSeparator bindingNavigatorSeparator20;
        private MovableTableLayout movableTableLayout1;
        private MovableTableLayout movableTableLayout2;
        private GroupBox grpWaterUsage_Account;
        private TableLayoutPanel tableLayoutPanel_WaterSupply_Account;
        private Label lblAccountWater;
        /// <summary>
        /// Declared public, unlike the other controls, so code outside the form can reach this text
        /// box and its companion below directly.
        /// </summary>
        public TextBox txtAccountWaste;
        public TextBox txtAccountWater;
        private Label lblAccountWaste;
        private Label lblAccountWasteLoc;
        private TextBox txtAccountWasteLoc;
        /// <summary>
        /// Grid on the sampling location page, which is selected and loaded from the
        /// nodeSamplingLoc tree node.
        /// </summary>
        private ZendeLiaGrid gridSamplingLoc;
        private ZendeLiaBindingNavigator navSamplingLoc;
        private ToolStripButton bindingNavigatorAddNewItem7;
        private ToolStripLabel bindingNavigatorCountItem7;
        private ToolStripButton bindingNavigatorDeleteItem7;
        private ToolStripButton bindingNavigatorMoveFirstItem7;
        private ToolStripButton bindingNavigatorMovePreviousItem7;
        private ToolStripSeparator bindingNavigatorSeparator21;
        private ToolStripTextBox bindingNavigatorPositionItem7;
        private ToolStripSeparator bindingNavigatorSeparator22;
        private ToolStripButton bindingNavigatorMoveNextItem7;
        private ToolStripButton bindingNavigatorMoveLastItem7;
        private ToolStripSeparator bindingNavigatorSeparator23;
        private MovablePanel movablePanel2;
        private ZendeLiaToolStrip toolBar_Images;
        /// <summary>
        /// Image viewer from the Manina library on the images page, which is loaded only when the
        /// nodeImages tree node is selected.
        /// </summary>
        private ImageListView imageListView;
        private ZendeLiaToolStrip statusBar_WaterSupply;
        private ZendeLiaToolStrip statusBar_SamplingLoc;
        private ZendeLiaToolStrip toolStripMain;

        #endregion
    }
}
