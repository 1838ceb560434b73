/*
 * Shows the data notes for one facility in a read-only grid, with a detail pane underneath. On
 * load, a dataNotes object built from the facility name sets up the grid. The date/time and note
 * boxes are data-bound to the grid's selected binding source. The facility:location:parameter and
 * data value boxes are filled by a database query each time the selection changes. Layout is
 * restored on Shown and saved on closing. If the grid's data class allows facility changes,
 * FacName then reports the last facility used.
 */
using C1.Win.C1TrueDBGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZendeLia;

public class frmDataNotesViewer : ZendeLiaForm
{
	/// <summary>
	/// Set by the constructor and replaced at closing when the grid's data class allows a facility
	/// change.
	/// </summary>
	private string _facName;

	private IContainer components;

	private ZendeLiaToolStrip statusBar_Main;

	private SplitContainer splitContainer1;

	private ZendeLiaGrid gridNotes;

	private ZendeLiaBindingNavigator navNotes;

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

	private MovableTableLayout movableTableLayout1;

	private Label lblDateTime;

	private TextBox txtNote;

	private TextBox txtDateTime;

	private Label lblFLP;

	private Label lblValue;

	private TextBox txtFLP;

	private TextBox txtValue;

	public string FacName => _facName;

	public frmDataNotesViewer(string FacName)
	{
		InitializeComponent();
		base.DialogResult = DialogResult.None;
		// Centers on a parent or owner only if one is already attached while the constructor runs.
		base.StartPosition = ((base.Parent != null || base.Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation);
		_facName = FacName;
	}

	private void frmOperatorNotes_Load(object sender, EventArgs e)
	{
		base.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("notes"));
		help.SetHelpKeyword(this, "dataNotes.htm");
		dataNotes dataNotes = new dataNotes(_facName);
		gridNotes.ZendeLia_AllowAddRows = false;
		gridNotes.ZendeLia_AllowEditRows = false;
		gridNotes.ZendeLia_AllowRemoveRows = false;
		// Multi-select lets the selection count be other than one, which the selection handler
		// treats as "clear the details".
		gridNotes.ZendeLia_AllowMultiSelect = true;
		dataNotes.grid = gridNotes;
		dataNotes.InitGrid(true);
		gridNotes.SelectInitialRow();
		// Bound after InitGrid and SelectInitialRow, so these two boxes follow the grid's selected
		// row with no further code.
		txtDateTime.DataBindings.Add("Text", gridNotes.ZendeLia_SelectedBindingSource, "DataDateTime");
		txtNote.DataBindings.Add("Text", gridNotes.ZendeLia_SelectedBindingSource, "NoteText");
	}

	private void frmOperatorNotes_Shown(object sender, EventArgs e)
	{
		LoadLayout(base.Name);
		SplitContainerEx.LoadPosition(splitContainer1);
		gridNotes.LoadLayout();
	}

	private void frmOperatorNotes_FormClosing(object sender, FormClosingEventArgs e)
	{
		gridNotes.SaveLayout();
		SplitContainerEx.SavePosition(splitContainer1);
		SaveLayout(base.Name);
		if (gridNotes.DataClass.AllowFacChange)
		{
			// Runs after the layout is saved, so callers reading FacName once the form closes see
			// the grid's final facility.
			_facName = gridNotes.DataClass.FacName;
		}
	}

	private void gridNotes_SelectionChanged(object sender, SelectionEventArgs e)
	{
		if (gridNotes.ZendeLia_SelectedRows.Count != 1)
		{
			// Clears the data-bound boxes as well as the two queried ones.
			txtDateTime.Text = "";
			txtFLP.Text = "";
			txtValue.Text = "";
			txtNote.Text = "";
			return;
		}
		DataRowView dataRowView = (DataRowView)gridNotes.ZendeLia_SelectedRows[0];
		string facDir = dataRowView["FacDir"] as string;
		string locName = dataRowView["LocName"] as string;
		string parName = dataRowView["ParName"] as string;
		// `as string` yields null for non-string cells, so the check also skips missing values;
		// txtFLP and txtValue then keep their earlier text.
		if (!string.IsNullOrEmpty(facDir) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
		{
			DateTime dateTime = new DateTime(((TypedDateTime)dataRowView["DataDateTime"]).Value);
			using Sql sql = new Sql();
			// If the connection did not open, both boxes are left unchanged.
			if (sql != null && sql.ConnectionOpen)
			{
				string facName = dataFacility.FacilityName(facDir, sql);
				txtFLP.Text = new FLP(facName, locName, parName).ToString();
				TypedData singleValue = dataData.GetSingleValue(facDir, locName, parName, dateTime, sql);
				txtValue.Text = singleValue.ToString();
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The note box sits in row 5, which takes 100% of the remaining height, and spans three
	/// columns.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDataNotesViewer));
		statusBar_Main = new ZendeLiaToolStrip();
		splitContainer1 = new SplitContainer();
		gridNotes = new ZendeLiaGrid();
		navNotes = new ZendeLiaBindingNavigator();
		bindingNavigatorAddNewItem = new ToolStripButton();
		bindingNavigatorCountItem = new ToolStripLabel();
		bindingNavigatorDeleteItem = new ToolStripButton();
		bindingNavigatorMoveFirstItem = new ToolStripButton();
		bindingNavigatorMovePreviousItem = new ToolStripButton();
		bindingNavigatorSeparator = new ToolStripSeparator();
		bindingNavigatorPositionItem = new ToolStripTextBox();
		bindingNavigatorSeparator1 = new ToolStripSeparator();
		bindingNavigatorMoveNextItem = new ToolStripButton();
		bindingNavigatorMoveLastItem = new ToolStripButton();
		bindingNavigatorSeparator2 = new ToolStripSeparator();
		movableTableLayout1 = new MovableTableLayout();
		lblDateTime = new Label();
		txtNote = new TextBox();
		txtDateTime = new TextBox();
		lblFLP = new Label();
		lblValue = new Label();
		txtFLP = new TextBox();
		txtValue = new TextBox();
		((ISupportInitialize)splitContainer1).BeginInit();
		splitContainer1.Panel1.SuspendLayout();
		splitContainer1.Panel2.SuspendLayout();
		splitContainer1.SuspendLayout();
		((ISupportInitialize)gridNotes).BeginInit();
		((ISupportInitialize)navNotes).BeginInit();
		navNotes.SuspendLayout();
		movableTableLayout1.SuspendLayout();
		SuspendLayout();
		// statusBar_Main
		statusBar_Main.ZendeLia_IsStatus = true;
		statusBar_Main.ZendeLia_StatusText = "Select entries to review data Quick Notes.";
		statusBar_Main.BackColor = SystemColors.Info;
		statusBar_Main.GripStyle = ToolStripGripStyle.Hidden;
		statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Table;
		statusBar_Main.Location = new Point(0, 0);
		statusBar_Main.Name = "statusBar_Main";
		statusBar_Main.Padding = new Padding(7);
		statusBar_Main.Size = new Size(469, 49);
		statusBar_Main.Stretch = true;
		statusBar_Main.TabIndex = 0;
		// splitContainer1
		splitContainer1.Dock = DockStyle.Fill;
		splitContainer1.Location = new Point(0, 49);
		splitContainer1.Name = "splitContainer1";
		splitContainer1.Orientation = Orientation.Horizontal;
		splitContainer1.Panel1.Controls.Add(gridNotes);
		splitContainer1.Panel1.Controls.Add(navNotes);
		splitContainer1.Panel1MinSize = 100;
		splitContainer1.Panel2.Controls.Add(movableTableLayout1);
		splitContainer1.ShowSplitterGrips = false;
		splitContainer1.Size = new Size(469, 413);
		splitContainer1.SplitterDistance = 125;
		splitContainer1.TabIndex = 1;
		// gridNotes
		gridNotes.ZendeLia_ID = null;
		gridNotes.AllowColSelect = false;
		gridNotes.AllowFilter = false;
		gridNotes.AllowRowSelect = false;
		gridNotes.AllowRowSizing = RowSizingEnum.None;
		gridNotes.AllowSort = false;
		gridNotes.CaptionHeight = 17;
		gridNotes.Dock = DockStyle.Fill;
		gridNotes.FilterBar = true;
		gridNotes.GroupByCaption = "Drag a column header here to group by that column";
		gridNotes.Images.Add((Image)resources.GetObject("gridNotes.Images"));
		gridNotes.Location = new Point(0, 25);
		gridNotes.MaintainRowCurrency = true;
		gridNotes.MultiSelect = MultiSelectEnum.None;
		gridNotes.Name = "gridNotes";
		gridNotes.PreviewInfo.Location = new Point(0, 0);
		gridNotes.PreviewInfo.Size = new Size(0, 0);
		gridNotes.PreviewInfo.ZoomFactor = 75.0;
		gridNotes.PrintDataSet = null;
		gridNotes.PrintInfo.PageSettings = (PageSettings)resources.GetObject("gridNotes.PrintInfo.PageSettings");
		gridNotes.RecordSelectors = false;
		gridNotes.RowHeight = 15;
		gridNotes.Size = new Size(469, 100);
		gridNotes.TabAction = TabActionEnum.GridNavigation;
		gridNotes.TabIndex = 1;
		gridNotes.Text = "|.dataOperatorNote_Text";
		gridNotes.UseCompatibleTextRendering = false;
		gridNotes.VisualStyle = VisualStyle.System;
		gridNotes.WrapCellPointer = true;
		gridNotes.SelectionChanged += new EventHandler<SelectionEventArgs>(gridNotes_SelectionChanged);
		gridNotes.PropBag = resources.GetString("gridNotes.PropBag");
		// navNotes
		navNotes.AddNewItem = bindingNavigatorAddNewItem;
		navNotes.AttachGrid = gridNotes;
		navNotes.CountItem = bindingNavigatorCountItem;
		navNotes.CountItemFormat = "0 records";
		navNotes.DeleteItem = bindingNavigatorDeleteItem;
		navNotes.DelItem = null;
		navNotes.EditItem = null;
		navNotes.GridRefresh = null;
		navNotes.GripStyle = ToolStripGripStyle.Hidden;
		navNotes.Grouping = null;
		navNotes.Items.AddRange(new ToolStripItem[] { bindingNavigatorMoveFirstItem, bindingNavigatorMovePreviousItem, bindingNavigatorSeparator, bindingNavigatorPositionItem, bindingNavigatorCountItem, bindingNavigatorSeparator1, bindingNavigatorMoveNextItem, bindingNavigatorMoveLastItem, bindingNavigatorSeparator2, bindingNavigatorAddNewItem, bindingNavigatorDeleteItem });
		navNotes.Location = new Point(0, 0);
		navNotes.MoveFirstItem = bindingNavigatorMoveFirstItem;
		navNotes.MoveLastItem = bindingNavigatorMoveLastItem;
		navNotes.MoveNextItem = bindingNavigatorMoveNextItem;
		navNotes.MovePreviousItem = bindingNavigatorMovePreviousItem;
		navNotes.Name = "navNotes";
		navNotes.NewItem = null;
		navNotes.PositionItem = bindingNavigatorPositionItem;
		navNotes.Print = null;
		navNotes.Size = new Size(469, 25);
		navNotes.Stretch = true;
		navNotes.TabIndex = 0;
		navNotes.Tools = null;
		// bindingNavigatorAddNewItem
		bindingNavigatorAddNewItem.BackColor = Color.Transparent;
		bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bindingNavigatorAddNewItem.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem.Image");
		bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
		bindingNavigatorAddNewItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorAddNewItem.Size = new Size(23, 22);
		bindingNavigatorAddNewItem.Text = "Add new";
		// bindingNavigatorCountItem
		bindingNavigatorCountItem.BackColor = Color.Transparent;
		bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
		bindingNavigatorCountItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorCountItem.Size = new Size(55, 22);
		bindingNavigatorCountItem.Text = "0 records";
		bindingNavigatorCountItem.ToolTipText = "Total number of items";
		// bindingNavigatorDeleteItem
		bindingNavigatorDeleteItem.BackColor = Color.Transparent;
		bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
		bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
		bindingNavigatorDeleteItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorDeleteItem.Size = new Size(23, 22);
		bindingNavigatorDeleteItem.Text = "Delete";
		// bindingNavigatorMoveFirstItem
		bindingNavigatorMoveFirstItem.BackColor = Color.Transparent;
		bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
		bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
		bindingNavigatorMoveFirstItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
		bindingNavigatorMoveFirstItem.Text = "Move first";
		// bindingNavigatorMovePreviousItem
		bindingNavigatorMovePreviousItem.BackColor = Color.Transparent;
		bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
		bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
		bindingNavigatorMovePreviousItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
		bindingNavigatorMovePreviousItem.Text = "Move previous";
		// bindingNavigatorSeparator
		bindingNavigatorSeparator.BackColor = Color.Transparent;
		bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
		bindingNavigatorSeparator.Size = new Size(6, 25);
		// bindingNavigatorPositionItem
		bindingNavigatorPositionItem.AccessibleName = "Position";
		bindingNavigatorPositionItem.AutoSize = false;
		bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
		bindingNavigatorPositionItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorPositionItem.Size = new Size(50, 23);
		bindingNavigatorPositionItem.Text = "0";
		bindingNavigatorPositionItem.ToolTipText = "Current position";
		// bindingNavigatorSeparator1
		bindingNavigatorSeparator1.BackColor = Color.Transparent;
		bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
		bindingNavigatorSeparator1.Size = new Size(6, 25);
		// bindingNavigatorMoveNextItem
		bindingNavigatorMoveNextItem.BackColor = Color.Transparent;
		bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
		bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
		bindingNavigatorMoveNextItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMoveNextItem.Size = new Size(23, 22);
		bindingNavigatorMoveNextItem.Text = "Move next";
		// bindingNavigatorMoveLastItem
		bindingNavigatorMoveLastItem.BackColor = Color.Transparent;
		bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
		bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
		bindingNavigatorMoveLastItem.Overflow = ToolStripItemOverflow.Never;
		bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMoveLastItem.Size = new Size(23, 22);
		bindingNavigatorMoveLastItem.Text = "Move last";
		// bindingNavigatorSeparator2
		bindingNavigatorSeparator2.BackColor = Color.Transparent;
		bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
		bindingNavigatorSeparator2.Size = new Size(6, 25);
		// movableTableLayout1
		movableTableLayout1.ColumnCount = 5;
		movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
		movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
		movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
		movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
		movableTableLayout1.Controls.Add(lblDateTime, 1, 1);
		movableTableLayout1.Controls.Add(txtNote, 1, 5);
		movableTableLayout1.Controls.Add(txtDateTime, 2, 1);
		movableTableLayout1.Controls.Add(lblFLP, 1, 2);
		movableTableLayout1.Controls.Add(lblValue, 1, 3);
		movableTableLayout1.Controls.Add(txtFLP, 2, 2);
		movableTableLayout1.Controls.Add(txtValue, 2, 3);
		movableTableLayout1.Dock = DockStyle.Fill;
		movableTableLayout1.Location = new Point(0, 0);
		movableTableLayout1.Name = "movableTableLayout1";
		movableTableLayout1.RowCount = 7;
		movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		movableTableLayout1.RowStyles.Add(new RowStyle());
		movableTableLayout1.RowStyles.Add(new RowStyle());
		movableTableLayout1.RowStyles.Add(new RowStyle());
		movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		movableTableLayout1.Size = new Size(469, 284);
		movableTableLayout1.TabIndex = 0;
		// lblDateTime
		lblDateTime.AutoSize = true;
		lblDateTime.Dock = DockStyle.Fill;
		lblDateTime.Location = new Point(13, 10);
		lblDateTime.Name = "lblDateTime";
		lblDateTime.Size = new Size(142, 27);
		lblDateTime.TabIndex = 1;
		lblDateTime.Text = "Date / Time:";
		lblDateTime.TextAlign = ContentAlignment.MiddleLeft;
		// txtNote
		movableTableLayout1.SetColumnSpan(txtNote, 3);
		txtNote.Dock = DockStyle.Fill;
		txtNote.Location = new Point(13, 104);
		txtNote.Multiline = true;
		txtNote.Name = "txtNote";
		txtNote.ReadOnly = true;
		txtNote.Size = new Size(443, 167);
		txtNote.TabIndex = 3;
		// txtDateTime
		txtDateTime.Dock = DockStyle.Left;
		txtDateTime.Location = new Point(161, 13);
		txtDateTime.Name = "txtDateTime";
		txtDateTime.ReadOnly = true;
		txtDateTime.Size = new Size(150, 21);
		txtDateTime.TabIndex = 4;
		// lblFLP
		lblFLP.AutoSize = true;
		lblFLP.Dock = DockStyle.Fill;
		lblFLP.Location = new Point(13, 37);
		lblFLP.Name = "lblFLP";
		lblFLP.Size = new Size(142, 27);
		lblFLP.TabIndex = 5;
		lblFLP.Text = "Facility:Location:Parameter:";
		lblFLP.TextAlign = ContentAlignment.MiddleLeft;
		// lblValue
		lblValue.AutoSize = true;
		lblValue.Dock = DockStyle.Fill;
		lblValue.Location = new Point(13, 64);
		lblValue.Name = "lblValue";
		lblValue.Size = new Size(142, 27);
		lblValue.TabIndex = 6;
		lblValue.Text = "Data Value:";
		lblValue.TextAlign = ContentAlignment.MiddleLeft;
		// txtFLP
		txtFLP.Dock = DockStyle.Fill;
		txtFLP.Location = new Point(161, 40);
		txtFLP.Name = "txtFLP";
		txtFLP.ReadOnly = true;
		txtFLP.Size = new Size(250, 21);
		txtFLP.TabIndex = 7;
		// txtValue
		txtValue.Dock = DockStyle.Left;
		txtValue.Location = new Point(161, 67);
		txtValue.Name = "txtValue";
		txtValue.ReadOnly = true;
		txtValue.Size = new Size(120, 21);
		txtValue.TabIndex = 8;
		// frmDataNotesViewer
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(469, 462);
		Controls.Add(splitContainer1);
		Controls.Add(statusBar_Main);
		KeyPreview = true;
		MinimumSize = new Size(400, 365);
		Name = "frmDataNotesViewer";
		Text = "Quick Note Viewer";
		FormClosing += new FormClosingEventHandler(frmOperatorNotes_FormClosing);
		Load += new EventHandler(frmOperatorNotes_Load);
		Shown += new EventHandler(frmOperatorNotes_Shown);
		splitContainer1.Panel1.ResumeLayout(false);
		splitContainer1.Panel1.PerformLayout();
		splitContainer1.Panel2.ResumeLayout(false);
		((ISupportInitialize)splitContainer1).EndInit();
		splitContainer1.ResumeLayout(false);
		((ISupportInitialize)gridNotes).EndInit();
		((ISupportInitialize)navNotes).EndInit();
		navNotes.ResumeLayout(false);
		navNotes.PerformLayout();
		movableTableLayout1.ResumeLayout(false);
		movableTableLayout1.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
