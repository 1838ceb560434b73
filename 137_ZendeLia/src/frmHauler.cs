/*
 * Shows the haulers of one facility in an editable grid, with a binding navigator and a status
 * bar. The constructor stores the facility name. Load turns on adding, editing and removing rows,
 * builds a dataHauler over the grid and selects the first row. Shown restores the saved layouts.
 * FormClosing saves them and, when the grid's data class allows a facility change, copies its
 * facility name into FacName.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia {
	public class frmHauler : ZendeLiaForm {
		#region Public Properties

		private string _facName;
		/// <summary>
		/// Holds the constructor's facility name until closing, when the grid data class's facility
		/// may replace it.
		/// </summary>
		public string FacName => _facName;

		#endregion
	
		#region Initialization

		public frmHauler(string FacName) {
			InitializeComponent();

			// Default to parent's center.
			StartPosition = Parent != null || Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
			_facName = FacName;
		}
		
		private void frmHauler_Load(object sender, EventArgs e) {
			Icon = ZendeLia.SharedResources.Properties.Resources.Shipment_16x;
			help.SetHelpKeyword(this, "dataHauler.htm");

			// Set up Hauler grids and populate them with data.
			gridHauler.ZendeLia_AllowAddRows = true;
			gridHauler.ZendeLia_AllowEditRows = true;
			gridHauler.ZendeLia_AllowRemoveRows = true;
			gridHauler.ZendeLia_AllowMultiSelect = false;

			// No field keeps this object; later code reaches the data only through
			// gridHauler.DataClass.
			dataHauler hauler = new dataHauler(_facName, gridHauler, null);
			hauler.grid = gridHauler;

			// Default selection to first row.
			gridHauler.SelectInitialRow();
		}

		#endregion
		#region Form Shown, Closing

		private void frmHauler_Shown(object sender, EventArgs e) {
			LoadLayout(Name);
			gridHauler.LoadLayout();
		}

		/// <summary>
		/// Saves the grid layout before the form layout, the reverse of the loading order in Shown.
		/// </summary>
		private void frmHauler_FormClosing(object sender, FormClosingEventArgs e) {
			gridHauler.SaveLayout();
			SaveLayout(Name);

			// Only a data class that allows facility changes can replace _facName; otherwise
			// FacName keeps the constructor's value.
			if (gridHauler.DataClass.AllowFacChange) {
				_facName = gridHauler.DataClass.FacName;
			}
		}

		#endregion
		#region Grid Events

		private void gridHauler_SelectionChanged(object sender, SelectionEventArgs e) {
			SetStatusText();
		}

		#endregion

		#region SetStatusText

		readonly string _infoText = "Add new or edit existing Haulers.";

		/// <summary>
		/// Shows the fixed info text with the grid's count item on a second line, run through
		/// InvokeEx.
		/// </summary>
		private void SetStatusText() {
			// Set Status/count area.
			this.InvokeEx(x => {
				statusBar_Main.ZendeLia_StatusText = _infoText + "\n" +
								gridHauler.ZendeLia_CountItem;
			});
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private ZendeLiaToolStrip statusBar_Main;
		private ZendeLiaBindingNavigator navHauler;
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
		public ZendeLiaGrid gridHauler;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHauler));
			this.statusBar_Main = new ZendeLiaToolStrip();
			this.gridHauler = new ZendeLiaGrid();
			this.navHauler = new ZendeLiaBindingNavigator();
			this.bindingNavigatorAddNewItem = new ToolStripButton();
			this.bindingNavigatorCountItem = new ToolStripLabel();
			this.bindingNavigatorDeleteItem = new ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new ToolStripButton();
			this.bindingNavigatorSeparator = new ToolStripSeparator();
			this.bindingNavigatorPositionItem = new ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new ToolStripButton();
			this.bindingNavigatorMoveLastItem = new ToolStripButton();
			this.bindingNavigatorSeparator2 = new ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.gridHauler)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navHauler)).BeginInit();
			this.navHauler.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar_Main
			// 
			this.statusBar_Main.ZendeLia_IsStatus = true;
			this.statusBar_Main.ZendeLia_StatusText = "Add Haulers.";
			this.statusBar_Main.BackColor = SystemColors.Info;
			this.statusBar_Main.GripStyle = ToolStripGripStyle.Hidden;
			this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Table;
			this.statusBar_Main.Location = new Point(0, 0);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Padding = new Padding(7);
			this.statusBar_Main.Size = new Size(422, 30);
			this.statusBar_Main.Stretch = true;
			this.statusBar_Main.TabIndex = 0;
			// 
			// gridHauler
			// 
			this.gridHauler.ZendeLia_ID = null;
			this.gridHauler.AllowColSelect = false;
			this.gridHauler.AllowFilter = false;
			this.gridHauler.AllowRowSelect = false;
			this.gridHauler.AllowRowSizing = RowSizingEnum.None;
			this.gridHauler.AllowSort = false;
			this.gridHauler.Dock = DockStyle.Fill;
			this.gridHauler.FilterBar = true;
			this.gridHauler.GroupByCaption = "Drag a column header here to group by that column";
			this.gridHauler.Location = new Point(0, 55);
			this.gridHauler.MaintainRowCurrency = true;
			this.gridHauler.MultiSelect = MultiSelectEnum.None;
			this.gridHauler.Name = "gridHauler";
			this.gridHauler.PreviewInfo.Location = new Point(0, 0);
			this.gridHauler.PreviewInfo.Size = new Size(0, 0);
			this.gridHauler.PreviewInfo.ZoomFactor = 75D;
			this.gridHauler.PrintDataSet = null;
			this.gridHauler.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridHauler.PrintInfo.PageSettings")));
			this.gridHauler.ProcessKeyboardOptions = true;
			this.gridHauler.PropBag = resources.GetString("gridHauler.PropBag");
			this.gridHauler.RecordSelectors = false;
			this.gridHauler.Size = new Size(422, 357);
			this.gridHauler.TabAction = TabActionEnum.GridNavigation;
			this.gridHauler.TabIndex = 0;
			this.gridHauler.Text = "|.dataOperatorLog_Text";
			this.gridHauler.UseCompatibleTextRendering = true;
			this.gridHauler.VisualStyle = VisualStyle.System;
			this.gridHauler.WrapCellPointer = true;
			this.gridHauler.SelectionChanged += new EventHandler<SelectionEventArgs>(this.gridHauler_SelectionChanged);
			// 
			// navHauler
			// 
			this.navHauler.AddNewItem = this.bindingNavigatorAddNewItem;
			this.navHauler.AttachGrid = this.gridHauler;
			this.navHauler.CountItem = this.bindingNavigatorCountItem;
			this.navHauler.CountItemFormat = "0 records";
			this.navHauler.DeleteItem = this.bindingNavigatorDeleteItem;
			this.navHauler.DelItem = null;
			this.navHauler.EditItem = null;
			this.navHauler.GridRefresh = null;
			this.navHauler.GripStyle = ToolStripGripStyle.Hidden;
			this.navHauler.Grouping = null;
			this.navHauler.Items.AddRange(new ToolStripItem[] {
			this.bindingNavigatorMoveFirstItem,
			this.bindingNavigatorMovePreviousItem,
			this.bindingNavigatorSeparator,
			this.bindingNavigatorPositionItem,
			this.bindingNavigatorCountItem,
			this.bindingNavigatorSeparator1,
			this.bindingNavigatorMoveNextItem,
			this.bindingNavigatorMoveLastItem,
			this.bindingNavigatorSeparator2,
			this.bindingNavigatorAddNewItem,
			this.bindingNavigatorDeleteItem});
			this.navHauler.Location = new Point(0, 30);
			this.navHauler.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.navHauler.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.navHauler.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.navHauler.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.navHauler.Name = "navHauler";
			this.navHauler.NewItem = null;
			this.navHauler.PositionItem = this.bindingNavigatorPositionItem;
			this.navHauler.Print = null;
			this.navHauler.Size = new Size(422, 25);
			this.navHauler.Stretch = true;
			this.navHauler.TabIndex = 0;
			this.navHauler.Tools = null;
			// 
			// bindingNavigatorAddNewItem
			// 
			this.bindingNavigatorAddNewItem.BackColor = Color.Transparent;
			this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = ((Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = "Add new";
			// 
			// bindingNavigatorCountItem
			// 
			this.bindingNavigatorCountItem.BackColor = Color.Transparent;
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorCountItem.Size = new Size(55, 22);
			this.bindingNavigatorCountItem.Text = "0 records";
			this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
			// 
			// bindingNavigatorDeleteItem
			// 
			this.bindingNavigatorDeleteItem.BackColor = Color.Transparent;
			this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Image = ((Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new Size(23, 22);
			this.bindingNavigatorDeleteItem.Text = "Delete";
			// 
			// bindingNavigatorMoveFirstItem
			// 
			this.bindingNavigatorMoveFirstItem.BackColor = Color.Transparent;
			this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
			this.bindingNavigatorMoveFirstItem.Text = "Move first";
			// 
			// bindingNavigatorMovePreviousItem
			// 
			this.bindingNavigatorMovePreviousItem.BackColor = Color.Transparent;
			this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
			this.bindingNavigatorMovePreviousItem.Text = "Move previous";
			// 
			// bindingNavigatorSeparator
			// 
			this.bindingNavigatorSeparator.BackColor = Color.Transparent;
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new Size(6, 25);
			// 
			// bindingNavigatorPositionItem
			// 
			this.bindingNavigatorPositionItem.AccessibleName = "Position";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorPositionItem.Size = new Size(50, 23);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "Current position";
			// 
			// bindingNavigatorSeparator1
			// 
			this.bindingNavigatorSeparator1.BackColor = Color.Transparent;
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new Size(6, 25);
			// 
			// bindingNavigatorMoveNextItem
			// 
			this.bindingNavigatorMoveNextItem.BackColor = Color.Transparent;
			this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
			this.bindingNavigatorMoveNextItem.Text = "Move next";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.BackColor = Color.Transparent;
			this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.Overflow = ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
			this.bindingNavigatorMoveLastItem.Text = "Move last";
			// 
			// bindingNavigatorSeparator2
			// 
			this.bindingNavigatorSeparator2.BackColor = Color.Transparent;
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new Size(6, 25);
			// 
			// frmHauler
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(422, 412);
			this.Controls.Add(this.gridHauler);
			this.Controls.Add(this.navHauler);
			this.Controls.Add(this.statusBar_Main);
			this.KeyPreview = true;
			this.MinimumSize = new Size(400, 390);
			this.Name = "frmHauler";
			this.Text = "Haulers";
			this.FormClosing += new FormClosingEventHandler(this.frmHauler_FormClosing);
			this.Load += new EventHandler(this.frmHauler_Load);
			this.Shown += new EventHandler(this.frmHauler_Shown);
			((System.ComponentModel.ISupportInitialize)(this.gridHauler)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navHauler)).EndInit();
			this.navHauler.ResumeLayout(false);
			this.navHauler.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
