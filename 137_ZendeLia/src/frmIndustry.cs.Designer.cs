using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmIndustry : ZendeLia.ZendeLiaForm
    {
        private void InitializeComponentPart5()
        { 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndustry));
            this.gridWaterDischarge.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridWaterDischarge.PreviewInfo.ZoomFactor = 75D;
            this.gridWaterDischarge.PrintDataSet = null;
            this.gridWaterDischarge.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridWaterDischarge.PrintInfo.PageSettings")));
            this.gridWaterDischarge.RecordSelectors = false;
            this.gridWaterDischarge.Size = new System.Drawing.Size(577, 283);
            this.gridWaterDischarge.TabAction = ((C1.Win.C1TrueDBGrid.TabActionEnum)(C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation));
            this.gridWaterDischarge.TabIndex = 0;
            this.gridWaterDischarge.Text = "Water Discharge";
            this.gridWaterDischarge.UseCompatibleTextRendering = false;
            this.gridWaterDischarge.VisualStyle = ((C1.Win.C1TrueDBGrid.VisualStyle)(C1.Win.C1TrueDBGrid.VisualStyle.System));
            this.gridWaterDischarge.WrapCellPointer = true;
            this.gridWaterDischarge.PropBag = resources.GetString("gridWaterDischarge.PropBag");
            // 
            // navWaterDischarge
            // 
            this.navWaterDischarge.AddNewItem = this.bindingNavigatorAddNewItem6;
            this.navWaterDischarge.AttachGrid = this.gridWaterDischarge;
            this.navWaterDischarge.CountItem = this.bindingNavigatorCountItem6;
            this.navWaterDischarge.CountItemFormat = "0 records";
            this.navWaterDischarge.DeleteItem = this.bindingNavigatorDeleteItem6;
            this.navWaterDischarge.DelItem = null;
            this.navWaterDischarge.Dock = System.Windows.Forms.DockStyle.None;
            this.navWaterDischarge.EditItem = null;
            this.navWaterDischarge.GridRefresh = null;
            this.navWaterDischarge.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navWaterDischarge.Grouping = null;
            this.navWaterDischarge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem6,
            this.bindingNavigatorMovePreviousItem6,
            this.bindingNavigatorSeparator18,
            this.bindingNavigatorPositionItem6,
            this.bindingNavigatorCountItem6,
            this.bindingNavigatorSeparator19,
            this.bindingNavigatorMoveNextItem6,
            this.bindingNavigatorMoveLastItem6,
            this.bindingNavigatorSeparator20,
            this.bindingNavigatorAddNewItem6,
            this.bindingNavigatorDeleteItem6});
            this.navWaterDischarge.Location = new System.Drawing.Point(0, 0);
            this.navWaterDischarge.MoveFirstItem = this.bindingNavigatorMoveFirstItem6;
            this.navWaterDischarge.MoveLastItem = this.bindingNavigatorMoveLastItem6;
            this.navWaterDischarge.MoveNextItem = this.bindingNavigatorMoveNextItem6;
            this.navWaterDischarge.MovePreviousItem = this.bindingNavigatorMovePreviousItem6;
            this.navWaterDischarge.Name = "navWaterDischarge";
            this.navWaterDischarge.NewItem = null;
            this.navWaterDischarge.PositionItem = this.bindingNavigatorPositionItem6;
            this.navWaterDischarge.Print = null;
            this.navWaterDischarge.Size = new System.Drawing.Size(577, 25);
            this.navWaterDischarge.Stretch = true;
            this.navWaterDischarge.TabIndex = 0;
            this.navWaterDischarge.Text = "Water Discharge";
            this.navWaterDischarge.Tools = null;
            // 
            // bindingNavigatorAddNewItem6
            // 
            this.bindingNavigatorAddNewItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem6.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem6.Image")));
            this.bindingNavigatorAddNewItem6.Name = "bindingNavigatorAddNewItem6";
            this.bindingNavigatorAddNewItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem6.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem6.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem6.Text = "Add new";
            // 
            // bindingNavigatorCountItem6
            // 
            this.bindingNavigatorCountItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem6.Name = "bindingNavigatorCountItem6";
            this.bindingNavigatorCountItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem6.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem6.Text = "0 records";
            this.bindingNavigatorCountItem6.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem6
            // 
            this.bindingNavigatorDeleteItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorDeleteItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem6.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem6.Image")));
            this.bindingNavigatorDeleteItem6.Name = "bindingNavigatorDeleteItem6";
            this.bindingNavigatorDeleteItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem6.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem6.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem6.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem6
            // 
            this.bindingNavigatorMoveFirstItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem6.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem6.Image")));
            this.bindingNavigatorMoveFirstItem6.Name = "bindingNavigatorMoveFirstItem6";
            this.bindingNavigatorMoveFirstItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem6.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem6.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem6.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem6
            // 
            this.bindingNavigatorMovePreviousItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem6.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem6.Image")));
            this.bindingNavigatorMovePreviousItem6.Name = "bindingNavigatorMovePreviousItem6";
            this.bindingNavigatorMovePreviousItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem6.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem6.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem6.Text = "Move previous";
            // 
            // bindingNavigatorSeparator18
            // 
            this.bindingNavigatorSeparator18.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator18.Name = "bindingNavigatorSeparator18";
            this.bindingNavigatorSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem6
            // 
            this.bindingNavigatorPositionItem6.AccessibleName = "Position";
            this.bindingNavigatorPositionItem6.AutoSize = false;
            this.bindingNavigatorPositionItem6.Name = "bindingNavigatorPositionItem6";
            this.bindingNavigatorPositionItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem6.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem6.Text = "0";
            this.bindingNavigatorPositionItem6.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator19
            // 
            this.bindingNavigatorSeparator19.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator19.Name = "bindingNavigatorSeparator19";
            this.bindingNavigatorSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem6
            // 
            this.bindingNavigatorMoveNextItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem6.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem6.Image")));
            this.bindingNavigatorMoveNextItem6.Name = "bindingNavigatorMoveNextItem6";
            this.bindingNavigatorMoveNextItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem6.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem6.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem6.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem6
            // 
            this.bindingNavigatorMoveLastItem6.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem6.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem6.Image")));
            this.bindingNavigatorMoveLastItem6.Name = "bindingNavigatorMoveLastItem6";
            this.bindingNavigatorMoveLastItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem6.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem6.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem6.Text = "Move last";
            // 
            // bindingNavigatorSeparator20
            // 
            this.bindingNavigatorSeparator20.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator20.Name = "bindingNavigatorSeparator20";
            this.bindingNavigatorSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // statusBar_WaterSupply
            // 
            this.statusBar_WaterSupply.ZendeLia_IsStatus = true;
            this.statusBar_WaterSupply.ZendeLia_StatusText = "Water Supply, Usage, Discharge";
            this.statusBar_WaterSupply.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_WaterSupply.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_WaterSupply.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_WaterSupply.Location = new System.Drawing.Point(3, 3);
            this.statusBar_WaterSupply.Name = "statusBar_WaterSupply";
            this.statusBar_WaterSupply.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_WaterSupply.Size = new System.Drawing.Size(603, 30);
            this.statusBar_WaterSupply.Stretch = true;
            this.statusBar_WaterSupply.TabIndex = 2;
            this.statusBar_WaterSupply.Text = "zendeLiaToolStrip1";
            // 
            // tabPage_Labor
            // 
            this.tabPage_Labor.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Labor.Controls.Add(this.gridLabor);
            this.tabPage_Labor.Controls.Add(this.navLabor);
            this.tabPage_Labor.Controls.Add(this.statusBar_Labor);
            this.tabPage_Labor.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Labor.Name = "tabPage_Labor";
            this.tabPage_Labor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Labor.Size = new System.Drawing.Size(609, 483);
            this.tabPage_Labor.TabIndex = 4;
            this.tabPage_Labor.Text = "Labor";
            // 
            // gridLabor
            // 
            this.gridLabor.ZendeLia_ID = null;
            this.gridLabor.AllowColSelect = false;
            this.gridLabor.AllowFilter = false;
            this.gridLabor.AllowRowSelect = false;
            this.gridLabor.AllowRowSizing = ((C1.Win.C1TrueDBGrid.RowSizingEnum)(C1.Win.C1TrueDBGrid.RowSizingEnum.None));
            this.gridLabor.AllowSort = false;
            this.gridLabor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLabor.FilterBar = true;
            this.gridLabor.GroupByCaption = "Drag a column header here to group by that column";
            this.gridLabor.Images.Add(((System.Drawing.Image)(resources.GetObject("gridLabor.Images"))));
            this.gridLabor.Location = new System.Drawing.Point(3, 58);
            this.gridLabor.MaintainRowCurrency = true;
            this.gridLabor.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridLabor.Name = "gridLabor";
            this.gridLabor.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridLabor.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridLabor.PreviewInfo.ZoomFactor = 75D;
            this.gridLabor.PrintDataSet = null;
            this.gridLabor.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridLabor.PrintInfo.PageSettings")));
            this.gridLabor.RecordSelectors = false;
            this.gridLabor.Size = new System.Drawing.Size(603, 422);
            this.gridLabor.TabAction = ((C1.Win.C1TrueDBGrid.TabActionEnum)(C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation));
            this.gridLabor.TabIndex = 1;
            this.gridLabor.Text = "Shift";
            this.gridLabor.UseCompatibleTextRendering = false;
            this.gridLabor.VisualStyle = ((C1.Win.C1TrueDBGrid.VisualStyle)(C1.Win.C1TrueDBGrid.VisualStyle.System));
            this.gridLabor.WrapCellPointer = true;
            this.gridLabor.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.gridLabor_SelectionChanged);
            this.gridLabor.PropBag = resources.GetString("gridLabor.PropBag");
            // 
            // navLabor
            // 
            this.navLabor.AddNewItem = this.bindingNavigatorAddNewItem1;
            this.navLabor.AttachGrid = this.gridLabor;
            this.navLabor.CountItem = this.bindingNavigatorCountItem1;
            this.navLabor.CountItemFormat = "0 records";
            this.navLabor.DeleteItem = this.bindingNavigatorDeleteItem1;
            this.navLabor.DelItem = null;
            this.navLabor.EditItem = null;
            this.navLabor.GridRefresh = null;
            this.navLabor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navLabor.Grouping = null;
            this.navLabor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem1,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorPositionItem1,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator4,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1,
            this.bindingNavigatorSeparator5,
            this.bindingNavigatorAddNewItem1,
            this.bindingNavigatorDeleteItem1});
            this.navLabor.Location = new System.Drawing.Point(3, 33);
            this.navLabor.MoveFirstItem = this.bindingNavigatorMoveFirstItem1;
            this.navLabor.MoveLastItem = this.bindingNavigatorMoveLastItem1;
            this.navLabor.MoveNextItem = this.bindingNavigatorMoveNextItem1;
            this.navLabor.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
            this.navLabor.Name = "navLabor";
            this.navLabor.NewItem = null;
            this.navLabor.PositionItem = this.bindingNavigatorPositionItem1;
            this.navLabor.Print = null;
            this.navLabor.Size = new System.Drawing.Size(603, 25);
            this.navLabor.Stretch = true;
            this.navLabor.TabIndex = 0;
            this.navLabor.Tools = null;
            // 
            // bindingNavigatorAddNewItem1
            // 
            this.bindingNavigatorAddNewItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem1.Image")));
            this.bindingNavigatorAddNewItem1.Name = "bindingNavigatorAddNewItem1";
            this.bindingNavigatorAddNewItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem1.Text = "Add new";
            // 
            // bindingNavigatorCountItem1
            // 
            this.bindingNavigatorCountItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            this.bindingNavigatorCountItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem1.Text = "0 records";
            this.bindingNavigatorCountItem1.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem1
            // 
            this.bindingNavigatorDeleteItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorDeleteItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem1.Image")));
            this.bindingNavigatorDeleteItem1.Name = "bindingNavigatorDeleteItem1";
            this.bindingNavigatorDeleteItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem1.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            this.bindingNavigatorMoveFirstItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem1.Image")));
            this.bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            this.bindingNavigatorMoveFirstItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem1.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            this.bindingNavigatorMovePreviousItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
            this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            this.bindingNavigatorMovePreviousItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem1.Text = "Move previous";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem1
            // 
            this.bindingNavigatorPositionItem1.AccessibleName = "Position";
            this.bindingNavigatorPositionItem1.AutoSize = false;
            this.bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            this.bindingNavigatorPositionItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem1.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem1.Text = "0";
            this.bindingNavigatorPositionItem1.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator4
            // 
            this.bindingNavigatorSeparator4.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            this.bindingNavigatorSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            this.bindingNavigatorMoveNextItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
            this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            this.bindingNavigatorMoveNextItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem1.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            this.bindingNavigatorMoveLastItem1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
            this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            this.bindingNavigatorMoveLastItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem1.Text = "Move last";
            // 
            // bindingNavigatorSeparator5
            // 
            this.bindingNavigatorSeparator5.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            this.bindingNavigatorSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // statusBar_Labor
            // 
            this.statusBar_Labor.ZendeLia_IsStatus = true;
            this.statusBar_Labor.ZendeLia_StatusText = "Labor";
            this.statusBar_Labor.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Labor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Labor.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Labor.Location = new System.Drawing.Point(3, 3);
            this.statusBar_Labor.Name = "statusBar_Labor";
            this.statusBar_Labor.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Labor.Size = new System.Drawing.Size(603, 30);
            this.statusBar_Labor.Stretch = true;
            this.statusBar_Labor.TabIndex = 2;
            // 
            // tabPage_SamplingLoc
            // 
            this.tabPage_SamplingLoc.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_SamplingLoc.Controls.Add(this.gridSamplingLoc);
            this.tabPage_SamplingLoc.Controls.Add(this.navSamplingLoc);
            this.tabPage_SamplingLoc.Controls.Add(this.statusBar_SamplingLoc);
            this.tabPage_SamplingLoc.Location = new System.Drawing.Point(4, 23);
            this.tabPage_SamplingLoc.Name = "tabPage_SamplingLoc";
            this.tabPage_SamplingLoc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SamplingLoc.Size = new System.Drawing.Size(609, 483);
            this.tabPage_SamplingLoc.TabIndex = 5;
            this.tabPage_SamplingLoc.Text = "SamplingLoc";
            // 
            // gridSamplingLoc
            // 
            this.gridSamplingLoc.ZendeLia_ID = null;
            this.gridSamplingLoc.AllowColSelect = false;
            this.gridSamplingLoc.AllowFilter = false;
            this.gridSamplingLoc.AllowRowSelect = false;
            this.gridSamplingLoc.AllowRowSizing = ((C1.Win.C1TrueDBGrid.RowSizingEnum)(C1.Win.C1TrueDBGrid.RowSizingEnum.None));
            this.gridSamplingLoc.AllowSort = false;
            this.gridSamplingLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSamplingLoc.FilterBar = true;
            this.gridSamplingLoc.GroupByCaption = "Drag a column header here to group by that column";
            this.gridSamplingLoc.Images.Add(((System.Drawing.Image)(resources.GetObject("gridSamplingLoc.Images"))));
            this.gridSamplingLoc.Location = new System.Drawing.Point(3, 58);
            this.gridSamplingLoc.MaintainRowCurrency = true;
            this.gridSamplingLoc.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridSamplingLoc.Name = "gridSamplingLoc";
            this.gridSamplingLoc.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridSamplingLoc.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridSamplingLoc.PreviewInfo.ZoomFactor = 75D;
            this.gridSamplingLoc.PrintDataSet = null;
            this.gridSamplingLoc.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridSamplingLoc.PrintInfo.PageSettings")));
            this.gridSamplingLoc.RecordSelectors = false;
            this.gridSamplingLoc.Size = new System.Drawing.Size(603, 422);
            this.gridSamplingLoc.TabAction = ((C1.Win.C1TrueDBGrid.TabActionEnum)(C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation));
            this.gridSamplingLoc.TabIndex = 1;
            this.gridSamplingLoc.Text = "Sampling Location";
            this.gridSamplingLoc.UseCompatibleTextRendering = false;
            this.gridSamplingLoc.VisualStyle = ((C1.Win.C1TrueDBGrid.VisualStyle)(C1.Win.C1TrueDBGrid.VisualStyle.System));
            this.gridSamplingLoc.WrapCellPointer = true;
            this.gridSamplingLoc.SelectionChanged += new System.EventHandler<SelectionEventArgs>(this.gridSamplingLoc_SelectionChanged);
            this.gridSamplingLoc.PropBag = resources.GetString("gridSamplingLoc.PropBag");
            // 
            // navSamplingLoc
            // 
            this.navSamplingLoc.AddNewItem = this.bindingNavigatorAddNewItem7;
            this.navSamplingLoc.AttachGrid = this.gridSamplingLoc;
            this.navSamplingLoc.CountItem = this.bindingNavigatorCountItem7;
            this.navSamplingLoc.CountItemFormat = "0 records";
            this.navSamplingLoc.DeleteItem = this.bindingNavigatorDeleteItem7;
            this.navSamplingLoc.DelItem = null;
            this.navSamplingLoc.EditItem = null;
            this.navSamplingLoc.GridRefresh = null;
            this.navSamplingLoc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navSamplingLoc.Grouping = null;
            this.navSamplingLoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem7,
            this.bindingNavigatorMovePreviousItem7,
            this.bindingNavigatorSeparator21,
            this.bindingNavigatorPositionItem7,
            this.bindingNavigatorCountItem7,
            this.bindingNavigatorSeparator22,
            this.bindingNavigatorMoveNextItem7,
            this.bindingNavigatorMoveLastItem7,
            this.bindingNavigatorSeparator23,
            this.bindingNavigatorAddNewItem7,
            this.bindingNavigatorDeleteItem7});
            this.navSamplingLoc.Location = new System.Drawing.Point(3, 33);
            this.navSamplingLoc.MoveFirstItem = this.bindingNavigatorMoveFirstItem7;
            this.navSamplingLoc.MoveLastItem = this.bindingNavigatorMoveLastItem7;
            this.navSamplingLoc.MoveNextItem = this.bindingNavigatorMoveNextItem7;
            this.navSamplingLoc.MovePreviousItem = this.bindingNavigatorMovePreviousItem7;
            this.navSamplingLoc.Name = "navSamplingLoc";
            this.navSamplingLoc.NewItem = null;
            this.navSamplingLoc.PositionItem = this.bindingNavigatorPositionItem7;
            this.navSamplingLoc.Print = null;
            this.navSamplingLoc.Size = new System.Drawing.Size(603, 25);
            this.navSamplingLoc.Stretch = true;
            this.navSamplingLoc.TabIndex = 0;
            this.navSamplingLoc.Tools = null;
            // 
            // bindingNavigatorAddNewItem7
            // 
            this.bindingNavigatorAddNewItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorAddNewItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem7.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem7.Image")));
            this.bindingNavigatorAddNewItem7.Name = "bindingNavigatorAddNewItem7";
            this.bindingNavigatorAddNewItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorAddNewItem7.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem7.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem7.Text = "Add new";
            // 
            // bindingNavigatorCountItem7
            // 
            this.bindingNavigatorCountItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorCountItem7.Name = "bindingNavigatorCountItem7";
            this.bindingNavigatorCountItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorCountItem7.Size = new System.Drawing.Size(55, 22);
            this.bindingNavigatorCountItem7.Text = "0 records";
            this.bindingNavigatorCountItem7.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem7
            // 
            this.bindingNavigatorDeleteItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorDeleteItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem7.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem7.Image")));
            this.bindingNavigatorDeleteItem7.Name = "bindingNavigatorDeleteItem7";
            this.bindingNavigatorDeleteItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorDeleteItem7.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem7.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem7.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem7
            // 
            this.bindingNavigatorMoveFirstItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveFirstItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem7.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem7.Image")));
            this.bindingNavigatorMoveFirstItem7.Name = "bindingNavigatorMoveFirstItem7";
            this.bindingNavigatorMoveFirstItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveFirstItem7.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem7.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem7.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem7
            // 
            this.bindingNavigatorMovePreviousItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMovePreviousItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem7.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem7.Image")));
            this.bindingNavigatorMovePreviousItem7.Name = "bindingNavigatorMovePreviousItem7";
            this.bindingNavigatorMovePreviousItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMovePreviousItem7.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem7.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem7.Text = "Move previous";
            // 
            // bindingNavigatorSeparator21
            // 
            this.bindingNavigatorSeparator21.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator21.Name = "bindingNavigatorSeparator21";
            this.bindingNavigatorSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem7
            // 
            this.bindingNavigatorPositionItem7.AccessibleName = "Position";
            this.bindingNavigatorPositionItem7.AutoSize = false;
            this.bindingNavigatorPositionItem7.Name = "bindingNavigatorPositionItem7";
            this.bindingNavigatorPositionItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem7.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem7.Text = "0";
            this.bindingNavigatorPositionItem7.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator22
            // 
            this.bindingNavigatorSeparator22.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator22.Name = "bindingNavigatorSeparator22";
            this.bindingNavigatorSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem7
            // 
            this.bindingNavigatorMoveNextItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveNextItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem7.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem7.Image")));
            this.bindingNavigatorMoveNextItem7.Name = "bindingNavigatorMoveNextItem7";
            this.bindingNavigatorMoveNextItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem7.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem7.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem7.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem7
            // 
            this.bindingNavigatorMoveLastItem7.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorMoveLastItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem7.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem7.Image")));
            this.bindingNavigatorMoveLastItem7.Name = "bindingNavigatorMoveLastItem7";
            this.bindingNavigatorMoveLastItem7.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem7.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem7.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem7.Text = "Move last";
            // 
            // bindingNavigatorSeparator23
            // 
            this.bindingNavigatorSeparator23.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigatorSeparator23.Name = "bindingNavigatorSeparator23";
            this.bindingNavigatorSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // statusBar_SamplingLoc
            // 
            this.statusBar_SamplingLoc.ZendeLia_IsStatus = true;
            this.statusBar_SamplingLoc.ZendeLia_StatusText = "Samling Location";
            this.statusBar_SamplingLoc.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_SamplingLoc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_SamplingLoc.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_SamplingLoc.Location = new System.Drawing.Point(3, 3);
            this.statusBar_SamplingLoc.Name = "statusBar_SamplingLoc";
            this.statusBar_SamplingLoc.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_SamplingLoc.Size = new System.Drawing.Size(603, 30);
            this.statusBar_SamplingLoc.Stretch = true;
            this.statusBar_SamplingLoc.TabIndex = 2;
            this.statusBar_SamplingLoc.Text = "zendeLiaToolStrip1";
            // 
            // tabPage_JournalEntry
            // 
            this.tabPage_JournalEntry.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_JournalEntry.Location = new System.Drawing.Point(4, 23);
            this.tabPage_JournalEntry.Name = "tabPage_JournalEntry";
            this.tabPage_JournalEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_JournalEntry.Size = new System.Drawing.Size(609, 483);
            this.tabPage_JournalEntry.TabIndex = 6;
            this.tabPage_JournalEntry.Text = "JournalEntry";
            // 
            // tabPage_Documents
            // 
            this.tabPage_Documents.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Documents.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Documents.Name = "tabPage_Documents";
            this.tabPage_Documents.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Documents.Size = new System.Drawing.Size(609, 483);
            this.tabPage_Documents.TabIndex = 7;
            this.tabPage_Documents.Text = "Documents";
            // 
            // tabPage_Images
            // 
            this.tabPage_Images.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Images.Controls.Add(this.movablePanel2);
            this.tabPage_Images.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Images.Name = "tabPage_Images";
            this.tabPage_Images.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Images.Size = new System.Drawing.Size(609, 483);
            this.tabPage_Images.TabIndex = 8;
            this.tabPage_Images.Text = "Images";
            // 
            // movablePanel2
            // 
            this.movablePanel2.Active = true;
            this.movablePanel2.Controls.Add(this.imageListView);
            this.movablePanel2.Controls.Add(this.toolBar_Images);
            this.movablePanel2.Displayed = true;
            this.movablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel2.Location = new System.Drawing.Point(3, 3);
            this.movablePanel2.Name = "movablePanel2";
            this.movablePanel2.Size = new System.Drawing.Size(603, 477);
            this.movablePanel2.TabIndex = 0;
            this.movablePanel2.Text = "movablePanel2";
            // 
            // imageListView
            // 
            this.imageListView.DefaultImage = ((System.Drawing.Image)(resources.GetObject("imageListView.DefaultImage")));
            this.imageListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListView.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imageListView.ErrorImage")));
            this.imageListView.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageListView.Location = new System.Drawing.Point(0, 25);
            this.imageListView.Name = "imageListView";
            this.imageListView.Size = new System.Drawing.Size(603, 452);
            this.imageListView.TabIndex = 1;
            this.imageListView.Text = "";
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.DimensionsInPixels, 100, 4, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FileSize, 100, 5, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.ImageWidth, 100, 6, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.ImageHeight, 100, 7, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.DisplayName, 100, 8, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FileDate, 100, 9, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Collection, 100, 10, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FileNameNoExt, 100, 11, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Selected, 100, 12, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FilePath, 100, 13, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Checked, 100, 14, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FileNameWithExt, 100, 15, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.ThumbnailDimensions, 100, 16, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.TagString, 100, 17, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FullName, 100, 18, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Sha1, 100, 19, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Md5, 100, 20, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.FileType, 100, 21, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Extension, 100, 22, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Directory, 100, 23, true);
            this.imageListView.SetColumnHeader(Manina.Windows.Forms.ColumnType.Index, 100, 24, true);
            // 
            // toolBar_Images
            // 
            this.toolBar_Images.Location = new System.Drawing.Point(0, 0);
            this.toolBar_Images.Name = "toolBar_Images";
            this.toolBar_Images.Size = new System.Drawing.Size(603, 25);
            this.toolBar_Images.TabIndex = 0;
            this.toolBar_Images.Text = "zendeLiaToolStrip1";
            // 
            // movablePanel5
            // 
            this.movablePanel5.Active = true;
            this.movablePanel5.Controls.Add(this.movableTableLayout4);
            this.movablePanel5.Displayed = true;
            this.movablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel5.Location = new System.Drawing.Point(3, 3);
            this.movablePanel5.Name = "movablePanel5";
            this.movablePanel5.Size = new System.Drawing.Size(541, 0);
            this.movablePanel5.TabIndex = 0;
            this.movablePanel5.Text = "movablePanel5";
            // 
            // movableTableLayout4
            // 
            this.movableTableLayout4.ColumnCount = 2;
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout4.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout4.Name = "movableTableLayout4";
            this.movableTableLayout4.RowCount = 2;
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout4.Size = new System.Drawing.Size(541, 0);
            this.movableTableLayout4.TabIndex = 0;
            // 
            // toolStripMain
            // 
            this.toolStripMain.ZendeLia_IsStatus = true;
            this.toolStripMain.ZendeLia_StatusText = "Pretreatment Industry";
            this.toolStripMain.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Padding = new System.Windows.Forms.Padding(7);
            this.toolStripMain.Size = new System.Drawing.Size(784, 30);
            this.toolStripMain.Stretch = true;
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "zendeLiaToolStrip1";
            // 
            // frmIndustry
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(784, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMain);
            this.KeyPreview = true;
            this.Name = "frmIndustry";
            this.Text = "|.dataPreIndustry_Text";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIndustry_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIndustry_FormClosed);
            this.Load += new System.EventHandler(this.frmIndustry_Load);
            this.Shown += new System.EventHandler(this.frmIndustry_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.movablePanel1.ResumeLayout(false);
            this.movablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIndustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navIndustry)).EndInit();
            this.navIndustry.ResumeLayout(false);
            this.navIndustry.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tableLayoutInfo.ResumeLayout(false);
            this.tableLayoutInfo.PerformLayout();
            this.movableTableLayout1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage_General.ResumeLayout(false);
            this.movableFlowLayout_General.ResumeLayout(false);
            this.movablePanel_FullName.ResumeLayout(false);
            this.tableLayout_FullName.ResumeLayout(false);
            this.tableLayout_FullName.PerformLayout();
            this.movablePanel_Address.ResumeLayout(false);
            this.tableLayout_Address.ResumeLayout(false);
            this.tableLayout_Address.PerformLayout();
            this.movablePanel_Type.ResumeLayout(false);
            this.tableLayout_Type.ResumeLayout(false);
            this.tableLayout_Type.PerformLayout();
            this.movablePanel_Active.ResumeLayout(false);
            this.tableLayout_Active.ResumeLayout(false);
            this.tableLayout_Active.PerformLayout();
            this.movablePanel_PermitNumber.ResumeLayout(false);
            this.tableLayout_PermitNumber.ResumeLayout(false);
            this.tableLayout_PermitNumber.PerformLayout();
            this.movablePanel_PermitDate.ResumeLayout(false);
            this.tableLayout_PermitDate.ResumeLayout(false);
            this.tableLayout_PermitDate.PerformLayout();
            this.movablePanel_PermitEffDate.ResumeLayout(false);
            this.tableLayout_PermitEffDate.ResumeLayout(false);
            this.tableLayout_PermitEffDate.PerformLayout();
            this.movablePanel_PermitFee.ResumeLayout(false);
            this.tableLayout_PermitFee.ResumeLayout(false);
            this.tableLayout_PermitFee.PerformLayout();
            this.movablePanel_Drainage.ResumeLayout(false);
            this.tableLayout_Drainage.ResumeLayout(false);
            this.tableLayout_Drainage.PerformLayout();
            this.movablePanel_SewerAccount.ResumeLayout(false);
            this.tableLayout_SewerAccount.ResumeLayout(false);
            this.tableLayout_SewerAccount.PerformLayout();
            this.movablePanel_WaterAccount.ResumeLayout(false);
            this.tableLayout_WaterAccount.ResumeLayout(false);
            this.tableLayout_WaterAccount.PerformLayout();
            this.movablePanel_Remarks.ResumeLayout(false);
            this.tableLayout_Remarks.ResumeLayout(false);
            this.tableLayout_Remarks.PerformLayout();
            this.movablePanel_Spill.ResumeLayout(false);
            this.tableLayout_Spill.ResumeLayout(false);
            this.tableLayout_Spill.PerformLayout();
            this.movablePanel_Solvent.ResumeLayout(false);
            this.tableLayout_Solvent.ResumeLayout(false);
            this.tableLayout_Solvent.PerformLayout();
            this.movablePanel_TOMP.ResumeLayout(false);
            this.tableLayout_TOMP.ResumeLayout(false);
            this.tableLayout_TOMP.PerformLayout();
            this.tabPage_Contacts.ResumeLayout(false);
            this.movableFlowLayout1.ResumeLayout(false);
            this.movablePanel_PrimaryContact.ResumeLayout(false);
            this.tableLayout_PrimaryContact.ResumeLayout(false);
            this.tableLayout_PrimaryContact.PerformLayout();
            this.movablePanel_Contact1_Name.ResumeLayout(false);
            this.tableLayout_Contact1_Name.ResumeLayout(false);
            this.tableLayout_Contact1_Name.PerformLayout();
            this.movablePanel_Contact1_Title.ResumeLayout(false);
            this.tableLayout_Contact1_Title.ResumeLayout(false);
            this.tableLayout_Contact1_Title.PerformLayout();
            this.movablePanel_Contact1_Address.ResumeLayout(false);
            this.tableLayout_Contact1_Address.ResumeLayout(false);
            this.tableLayout_Contact1_Address.PerformLayout();
            this.movablePanel_Contact1_Phone.ResumeLayout(false);
            this.tableLayout_Contact1_Phone.ResumeLayout(false);
            this.tableLayout_Contact1_Phone.PerformLayout();
            this.movablePanel_Contact1_Fax.ResumeLayout(false);
            this.tableLayout_Contact1_Fax.ResumeLayout(false);
            this.tableLayout_Contact1_Fax.PerformLayout();
            this.movablePanel_Contact1_Email.ResumeLayout(false);
            this.tableLayout_Contact1_Email.ResumeLayout(false);
            this.tableLayout_Contact1_Email.PerformLayout();
            this.movablePanel_Contact1_Remark.ResumeLayout(false);
            this.tableLayout2_Contact1_Remark.ResumeLayout(false);
            this.tableLayout2_Contact1_Remark.PerformLayout();
            this.movablePanel_Contact2_Name.ResumeLayout(false);
            this.tableLayout_Contact2_Name.ResumeLayout(false);
            this.tableLayout_Contact2_Name.PerformLayout();
            this.movablePanel_Contact2_Title.ResumeLayout(false);
            this.tableLayout_Contact2_Title.ResumeLayout(false);
            this.tableLayout_Contact2_Title.PerformLayout();
            this.movablePanel_Contact2_Address.ResumeLayout(false);
            this.tableLayout_Contact2_Address.ResumeLayout(false);
            this.tableLayout_Contact2_Address.PerformLayout();
            this.movablePanel_Contact2_Phone.ResumeLayout(false);
            this.tableLayout_Contact2_Phone.ResumeLayout(false);
            this.tableLayout_Contact2_Phone.PerformLayout();
            this.movablePanel_Contact2_Fax.ResumeLayout(false);
            this.tableLayout_Contact2_Fax.ResumeLayout(false);
            this.tableLayout_Contact2_Fax.PerformLayout();
            this.movablePanel_Contact2_Email.ResumeLayout(false);
            this.tableLayout_Contact2_Email.ResumeLayout(false);
            this.tableLayout_Contact2_Email.PerformLayout();
            this.movablePanel_Contact2_Remark.ResumeLayout(false);
            this.tableLayout_Contact2_Remark.ResumeLayout(false);
            this.tableLayout_Contact2_Remark.PerformLayout();
            this.movablePanel_Contact3_Name.ResumeLayout(false);
            this.tableLayout_Contact3_Name.ResumeLayout(false);
            this.tableLayout_Contact3_Name.PerformLayout();
            this.movablePanel_Contact3_Title.ResumeLayout(false);
            this.tableLayout_Contact3_Title.ResumeLayout(false);
            this.tableLayout_Contact3_Title.PerformLayout();
            this.movablePanel_Contact3_Address.ResumeLayout(false);
            this.tableLayout_Contact3_Address.ResumeLayout(false);
            this.tableLayout_Contact3_Address.PerformLayout();
            this.movablePanel_Contact3_Phone.ResumeLayout(false);
            this.tableLayout_Contact3_Phone.ResumeLayout(false);
            this.tableLayout_Contact3_Phone.PerformLayout();
            this.movablePanel_Contact3_Fax.ResumeLayout(false);
            this.tableLayout_Contact3_Fax.ResumeLayout(false);
            this.tableLayout_Contact3_Fax.PerformLayout();
            this.movablePanel_Contact3_Email.ResumeLayout(false);
            this.tableLayout_Contact3_Email.ResumeLayout(false);
            this.tableLayout_Contact3_Email.PerformLayout();
            this.movablePanel_Contact3_Remark.ResumeLayout(false);
            this.tableLayout_Contact3_Remark.ResumeLayout(false);
            this.tableLayout_Contact3_Remark.PerformLayout();
            this.movablePanel_Contact4_Name.ResumeLayout(false);
            this.tableLayout_Contact4_Name.ResumeLayout(false);
            this.tableLayout_Contact4_Name.PerformLayout();
            this.movablePanel_Contact4_Title.ResumeLayout(false);
            this.tableLayout_Contact4_Title.ResumeLayout(false);
            this.tableLayout_Contact4_Title.PerformLayout();
            this.movablePanel_Contact4_Address.ResumeLayout(false);
            this.tableLayout_Contact4_Address.ResumeLayout(false);
            this.tableLayout_Contact4_Address.PerformLayout();
            this.movablePanel_Contact4_Phone.ResumeLayout(false);
            this.tableLayout_Contact4_Phone.ResumeLayout(false);
            this.tableLayout_Contact4_Phone.PerformLayout();
            this.movablePanel_Contact4_Fax.ResumeLayout(false);
            this.tableLayout_Contact4_Fax.ResumeLayout(false);
            this.tableLayout_Contact4_Fax.PerformLayout();
            this.movablePanel_Contact4_Email.ResumeLayout(false);
            this.tableLayout_Contact4_Email.ResumeLayout(false);
            this.tableLayout_Contact4_Email.PerformLayout();
            this.movablePanel_Contact4_Remark.ResumeLayout(false);
            this.tableLayout_Contact4_Remark.ResumeLayout(false);
            this.tableLayout_Contact4_Remark.PerformLayout();
            this.tabPage_Production.ResumeLayout(false);
            this.tabPage_Production.PerformLayout();
            this.tableLayoutPanel_Production.ResumeLayout(false);
            this.grpProcessing.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpProduct.ResumeLayout(false);
            this.toolStripContainer_Product.ContentPanel.ResumeLayout(false);
            this.toolStripContainer_Product.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer_Product.TopToolStripPanel.PerformLayout();
            this.toolStripContainer_Product.ResumeLayout(false);
            this.toolStripContainer_Product.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navProduct)).EndInit();
            this.navProduct.ResumeLayout(false);
            this.navProduct.PerformLayout();
            this.grpMaterials.ResumeLayout(false);
            this.toolStripContainer_Material.ContentPanel.ResumeLayout(false);
            this.toolStripContainer_Material.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer_Material.TopToolStripPanel.PerformLayout();
            this.toolStripContainer_Material.ResumeLayout(false);
            this.toolStripContainer_Material.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMaterial)).EndInit();
            this.navMaterial.ResumeLayout(false);
            this.navMaterial.PerformLayout();
            this.tabPage_WaterUsage.ResumeLayout(false);
            this.tabPage_WaterUsage.PerformLayout();
            this.movableTableLayout2.ResumeLayout(false);
            this.grpWaterUsage_Account.ResumeLayout(false);
            this.tableLayoutPanel_WaterSupply_Account.ResumeLayout(false);
            this.tableLayoutPanel_WaterSupply_Account.PerformLayout();
            this.tabControl_WaterUsage.ResumeLayout(false);
            this.tabPage_WaterUsage_Supply.ResumeLayout(false);
            this.grpWaterSupply_Supply.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Supply.ContentPanel.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Supply.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Supply.TopToolStripPanel.PerformLayout();
            this.toolStripContainer_WaterSupply_Supply.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Supply.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterSupply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWaterSupply)).EndInit();
            this.navWaterSupply.ResumeLayout(false);
            this.navWaterSupply.PerformLayout();
            this.tabPage_WaterUsage_Usage.ResumeLayout(false);
            this.grpWaterSupply_Usage.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Usage.ContentPanel.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Usage.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Usage.TopToolStripPanel.PerformLayout();
            this.toolStripContainer_WaterSupply_Usage.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Usage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWaterUsage)).EndInit();
            this.navWaterUsage.ResumeLayout(false);
            this.navWaterUsage.PerformLayout();
            this.tabPage_WaterUsage_Discharge.ResumeLayout(false);
            this.grpWaterSupply_Discharge.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Discharge.ContentPanel.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Discharge.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Discharge.TopToolStripPanel.PerformLayout();
            this.toolStripContainer_WaterSupply_Discharge.ResumeLayout(false);
            this.toolStripContainer_WaterSupply_Discharge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterDischarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWaterDischarge)).EndInit();
            this.navWaterDischarge.ResumeLayout(false);
            this.navWaterDischarge.PerformLayout();
            this.tabPage_Labor.ResumeLayout(false);
            this.tabPage_Labor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLabor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navLabor)).EndInit();
            this.navLabor.ResumeLayout(false);
            this.navLabor.PerformLayout();
            this.tabPage_SamplingLoc.ResumeLayout(false);
            this.tabPage_SamplingLoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSamplingLoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navSamplingLoc)).EndInit();
            this.navSamplingLoc.ResumeLayout(false);
            this.navSamplingLoc.PerformLayout();
            this.tabPage_Images.ResumeLayout(false);
            this.movablePanel2.ResumeLayout(false);
            this.movablePanel2.PerformLayout();
            this.movablePanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
