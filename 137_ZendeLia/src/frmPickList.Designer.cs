namespace ZendeLia
{
    partial class frmPickList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ZendeLiaGrid c1TrueDBGrid1;
        public System.Windows.Forms.ContextMenuStrip rightclickMenu;
        public ZendeLiaBindingNavigator zendeLiaBindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton zendeLiaBindingDeleteItem;
        private System.Windows.Forms.ToolStripButton zendeLiaBindingEditItem;
        private System.Windows.Forms.ToolStripButton zendeLiaBindingGrouping;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSplitButton zendeLiaBindingPrint;
        private System.Windows.Forms.ToolStripDropDownButton zendeLiaBindingToolsItem;
        private System.Windows.Forms.ToolStripButton zendeLiaBindingNewItem;
        public ZendeLiaToolStrip zendeLiaToolStrip1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPickList));
            this.rightclickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.c1TrueDBGrid1 = new ZendeLia.ZendeLiaGrid();
            this.zendeLiaToolStrip1 = new ZendeLia.ZendeLiaToolStrip();
            this.zendeLiaBindingNavigator1 = new ZendeLia.ZendeLiaBindingNavigator();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.zendeLiaBindingDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.zendeLiaBindingEditItem = new System.Windows.Forms.ToolStripButton();
            this.zendeLiaBindingGrouping = new System.Windows.Forms.ToolStripButton();
            this.zendeLiaBindingNewItem = new System.Windows.Forms.ToolStripButton();
            this.zendeLiaBindingPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.zendeLiaBindingToolsItem = new System.Windows.Forms.ToolStripDropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.c1TrueDBGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zendeLiaBindingNavigator1)).BeginInit();
            this.zendeLiaBindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightclickMenu
            // 
            this.rightclickMenu.Name = "rightclickMenu";
            this.rightclickMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // c1TrueDBGrid1
            // 
            this.c1TrueDBGrid1.ZendeLia_AllowMultiSelect = false;
            this.c1TrueDBGrid1.ZendeLia_ID = null;
            this.c1TrueDBGrid1.AllowColSelect = false;
            this.c1TrueDBGrid1.AllowFilter = false;
            this.c1TrueDBGrid1.AllowRowSelect = false;
            this.c1TrueDBGrid1.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.c1TrueDBGrid1.AllowSort = false;
            this.c1TrueDBGrid1.ContextMenuStrip = this.rightclickMenu;
            this.c1TrueDBGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1TrueDBGrid1.FilterBar = true;
            this.c1TrueDBGrid1.GroupByCaption = "Drag a column header here to group by that column";
            this.c1TrueDBGrid1.Images.Add(((System.Drawing.Image)(resources.GetObject("c1TrueDBGrid1.Images"))));
            this.c1TrueDBGrid1.Location = new System.Drawing.Point(0, 55);
            this.c1TrueDBGrid1.MaintainRowCurrency = true;
            this.c1TrueDBGrid1.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.c1TrueDBGrid1.Name = "c1TrueDBGrid1";
            this.c1TrueDBGrid1.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.c1TrueDBGrid1.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.c1TrueDBGrid1.PreviewInfo.ZoomFactor = 75D;
            this.c1TrueDBGrid1.PrintDataSet = null;
            this.c1TrueDBGrid1.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("c1TrueDBGrid1.PrintInfo.PageSettings")));
            this.c1TrueDBGrid1.RecordSelectors = false;
            this.c1TrueDBGrid1.Size = new System.Drawing.Size(634, 357);
            this.c1TrueDBGrid1.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.c1TrueDBGrid1.TabIndex = 0;
            this.c1TrueDBGrid1.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            this.c1TrueDBGrid1.WrapCellPointer = true;
            this.c1TrueDBGrid1.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.c1TrueDBGrid1_SelectionChanged);
            this.c1TrueDBGrid1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.c1TrueDBGrid1_MouseDoubleClick);
            this.c1TrueDBGrid1.PropBag = resources.GetString("c1TrueDBGrid1.PropBag");
            // 
            // zendeLiaToolStrip1
            // 
            this.zendeLiaToolStrip1.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.zendeLiaToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.zendeLiaToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
            this.zendeLiaToolStrip1.Padding = new System.Windows.Forms.Padding(7);
            this.zendeLiaToolStrip1.Size = new System.Drawing.Size(634, 30);
            this.zendeLiaToolStrip1.Stretch = true;
            this.zendeLiaToolStrip1.TabIndex = 0;
            // 
            // zendeLiaBindingNavigator1
            // 
            this.zendeLiaBindingNavigator1.AddNewItem = null;
            this.zendeLiaBindingNavigator1.AttachGrid = this.c1TrueDBGrid1;
            this.zendeLiaBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.zendeLiaBindingNavigator1.CountItemFormat = "0 records";
            this.zendeLiaBindingNavigator1.DeleteItem = null;
            this.zendeLiaBindingNavigator1.DelItem = null;
            this.zendeLiaBindingNavigator1.EditItem = null;
            this.zendeLiaBindingNavigator1.GridRefresh = null;
            this.zendeLiaBindingNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaBindingNavigator1.Grouping = null;
            this.zendeLiaBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.zendeLiaBindingNavigator1.Location = new System.Drawing.Point(0, 30);
            this.zendeLiaBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.zendeLiaBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.zendeLiaBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.zendeLiaBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.zendeLiaBindingNavigator1.Name = "zendeLiaBindingNavigator1";
            this.zendeLiaBindingNavigator1.NewItem = null;
            this.zendeLiaBindingNavigator1.PositionItem = null;
            this.zendeLiaBindingNavigator1.Print = null;
            this.zendeLiaBindingNavigator1.Size = new System.Drawing.Size(634, 25);
            this.zendeLiaBindingNavigator1.Stretch = true;
            this.zendeLiaBindingNavigator1.TabIndex = 0;
            this.zendeLiaBindingNavigator1.Tools = null;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem.Text = "0 records";
            this.bindingNavigatorCountItem.ToolTipText = "|.nav_Count_ToolTip";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "|.nav_First";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "|.nav_Previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "|.nav_Next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "|.nav_Last";
            // 
            // zendeLiaBindingDeleteItem
            // 
            this.zendeLiaBindingDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zendeLiaBindingDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("zendeLiaBindingDeleteItem.Image")));
            this.zendeLiaBindingDeleteItem.Name = "zendeLiaBindingDeleteItem";
            this.zendeLiaBindingDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.zendeLiaBindingDeleteItem.Text = "|.nav_Delete";
            // 
            // zendeLiaBindingEditItem
            // 
            this.zendeLiaBindingEditItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zendeLiaBindingEditItem.Image = ((System.Drawing.Image)(resources.GetObject("zendeLiaBindingEditItem.Image")));
            this.zendeLiaBindingEditItem.Name = "zendeLiaBindingEditItem";
            this.zendeLiaBindingEditItem.Size = new System.Drawing.Size(23, 22);
            this.zendeLiaBindingEditItem.Text = "|.nav_Edit";
            // 
            // zendeLiaBindingGrouping
            // 
            this.zendeLiaBindingGrouping.CheckOnClick = true;
            this.zendeLiaBindingGrouping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zendeLiaBindingGrouping.Image = ((System.Drawing.Image)(resources.GetObject("zendeLiaBindingGrouping.Image")));
            this.zendeLiaBindingGrouping.Name = "zendeLiaBindingGrouping";
            this.zendeLiaBindingGrouping.Size = new System.Drawing.Size(23, 22);
            this.zendeLiaBindingGrouping.Text = "|.nav_Grouping";
            // 
            // zendeLiaBindingNewItem
            // 
            this.zendeLiaBindingNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zendeLiaBindingNewItem.Image = ((System.Drawing.Image)(resources.GetObject("zendeLiaBindingNewItem.Image")));
            this.zendeLiaBindingNewItem.Name = "zendeLiaBindingNewItem";
            this.zendeLiaBindingNewItem.Size = new System.Drawing.Size(23, 22);
            this.zendeLiaBindingNewItem.Text = "|.nav_AddNew";
            // 
            // zendeLiaBindingPrint
            // 
            this.zendeLiaBindingPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zendeLiaBindingPrint.Image = ((System.Drawing.Image)(resources.GetObject("zendeLiaBindingPrint.Image")));
            this.zendeLiaBindingPrint.Name = "zendeLiaBindingPrint";
            this.zendeLiaBindingPrint.Size = new System.Drawing.Size(32, 22);
            this.zendeLiaBindingPrint.Text = "|.nav_Print";
            // 
            // zendeLiaBindingToolsItem
            // 
            this.zendeLiaBindingToolsItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zendeLiaBindingToolsItem.Image = ((System.Drawing.Image)(resources.GetObject("zendeLiaBindingToolsItem.Image")));
            this.zendeLiaBindingToolsItem.Name = "zendeLiaBindingToolsItem";
            this.zendeLiaBindingToolsItem.Size = new System.Drawing.Size(29, 22);
            this.zendeLiaBindingToolsItem.Text = "|.nav_Tools";
            // 
            // frmPickList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.ContextMenuStrip = this.rightclickMenu;
            this.Controls.Add(this.c1TrueDBGrid1);
            this.Controls.Add(this.zendeLiaBindingNavigator1);
            this.Controls.Add(this.zendeLiaToolStrip1);

            this.txtManualServerEntry = new System.Windows.Forms.TextBox();
            this.txtManualServerEntry.Name = "txtManualServerEntry";
            this.txtManualServerEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtManualServerEntry.Margin = new System.Windows.Forms.Padding(8);
            
            this.Controls.Add(this.txtManualServerEntry);
            this.Controls.SetChildIndex(this.txtManualServerEntry, 0);
            this.Controls.SetChildIndex(this.c1TrueDBGrid1, 0);

            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmPickList";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPickList_FormClosing);
            this.Load += new System.EventHandler(this.frmPickList_Load);
            this.Shown += new System.EventHandler(this.frmPickList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1TrueDBGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zendeLiaBindingNavigator1)).EndInit();
            this.zendeLiaBindingNavigator1.ResumeLayout(false);
            this.zendeLiaBindingNavigator1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtManualServerEntry;
    }
}
