namespace ZendeLia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAllProperties));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("DataView Options");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Page");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Margin");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Header/Footer");

            this.bindingNavigatorSeparator
                .Size                    = new System.Drawing.Size(6, 25);

            this.bindingNavigatorPositionItem
                .AccessibleName          = "Position";
            this.bindingNavigatorPositionItem
                .AutoSize                = false;
            this.bindingNavigatorPositionItem
                .Name                    = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem
                .Overflow                = ToolStripItemOverflow.Never;
            this.bindingNavigatorPositionItem
                .Size                    = new Size(50, 23);
            this.bindingNavigatorPositionItem
                .Text                    = "0";
            this.bindingNavigatorPositionItem
                .ToolTipText             = "Current position";

            this.bindingNavigatorSeparator1
                .BackColor               = Color.Transparent;
            this.bindingNavigatorSeparator1
                .Name                    = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1
                .Size                    = new System.Drawing.Size(6, 25);

            this.bindingNavigatorMoveNextItem
                .BackColor               = Color.Transparent;
            this.bindingNavigatorMoveNextItem
                .DisplayStyle            = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem
                .Image                   = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem
                .Name                    = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem
                .Overflow                = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveNextItem
                .RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem
                .Size                    = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem
                .Text                    = "Move next";

            this.bindingNavigatorMoveLastItem
                .BackColor               = Color.Transparent;
            this.bindingNavigatorMoveLastItem
                .DisplayStyle            = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem
                .Image                   = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem
                .Name                    = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem
                .Overflow                = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bindingNavigatorMoveLastItem
                .RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem
                .Size                    = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem
                .Text                    = "Move last";

            this.bindingNavigatorSeparator2
                .BackColor               = Color.Transparent;
            this.bindingNavigatorSeparator2
                .Name                    = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2
                .Size                    = new System.Drawing.Size(6, 25);

            #region propertyGrid_ColumnProperties
            this.propertyGrid_ColumnProperties
                .Dock                    = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid_ColumnProperties
                .Location                = new System.Drawing.Point(0, 0);
            this.propertyGrid_ColumnProperties
                .Name                    = "propertyGrid_ColumnProperties";
            this.propertyGrid_ColumnProperties
                .Size                    = new System.Drawing.Size(386, 480);
            this.propertyGrid_ColumnProperties
                .TabIndex                = 0;
            #endregion

            #region zendeLiaToolStrip_ColumnProperties
            this.zendeLiaToolStrip_ColumnProperties
                .ZendeLia_IsStatus         = true;
            this.zendeLiaToolStrip_ColumnProperties
                .ZendeLia_StatusText       = "Modify the properties of the selected columns for the DataView";
            this.zendeLiaToolStrip_ColumnProperties
                .BackColor               = System.Drawing.SystemColors.Info;
            this.zendeLiaToolStrip_ColumnProperties
                .GripStyle               = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip_ColumnProperties
                .LayoutStyle             = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip_ColumnProperties
                .Location                = new System.Drawing.Point(3, 3);
            this.zendeLiaToolStrip_ColumnProperties
                .Name                    = "zendeLiaToolStrip_ColumnProperties";
            this.zendeLiaToolStrip_ColumnProperties
                .Padding                 = new System.Windows.Forms.Padding(7);
            this.zendeLiaToolStrip_ColumnProperties
                .Size                    = new System.Drawing.Size(770, 30);
            this.zendeLiaToolStrip_ColumnProperties
                .Stretch                 = true;
            this.zendeLiaToolStrip_ColumnProperties
                .TabIndex                = 1;
            #endregion

            // 
            // tabPagePrintProperties
            // 
            this.tabPagePrintProperties.Controls.Add(this.splitter_PrintProperties);
            this.tabPagePrintProperties.Controls.Add(this.zendeLiaToolStrip_PrintProperties);
            this.tabPagePrintProperties.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrintProperties.Name = "tabPagePrintProperties";
            this.tabPagePrintProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrintProperties.Size = new System.Drawing.Size(776, 516);
            this.tabPagePrintProperties.TabIndex = 2;
            this.tabPagePrintProperties.Text = "Print Properties";
            this.tabPagePrintProperties.UseVisualStyleBackColor = true;
            // 
            // splitter_PrintProperties
            // 
            this.splitter_PrintProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter_PrintProperties.Location = new System.Drawing.Point(3, 33);
            this.splitter_PrintProperties.Name = "splitter_PrintProperties";
            // 
            // splitter_PrintProperties.Panel1
            // 
            this.splitter_PrintProperties.Panel1.Controls.Add(this.treeView_PrintProperties);
            // 
            // splitter_PrintProperties.Panel2
            // 
            this.splitter_PrintProperties.Panel2.Controls.Add(this.tabControl_PrintProperties);
            this.splitter_PrintProperties.ShowSplitterGrips = false;
            this.splitter_PrintProperties.Size = new System.Drawing.Size(770, 480);
            this.splitter_PrintProperties.SplitterDistance = 150;
            this.splitter_PrintProperties.TabIndex = 0;
            // 
            // treeView_PrintProperties
            // 
            this.treeView_PrintProperties.ZendeLia_AllowCollapse = false;
            this.treeView_PrintProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_PrintProperties.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView_PrintProperties.Location = new System.Drawing.Point(0, 0);
            this.treeView_PrintProperties.Name = "treeView_PrintProperties";
            treeNode1.Name = "Node_DataView";
            treeNode1.Text = "DataView Options";
            treeNode2.Name = "Node_Page";
            treeNode2.Text = "Page";
            treeNode3.Name = "Node_Margin";
            treeNode3.Text = "Margin";
            treeNode4.Name = "Node_HeaderFooter";
            treeNode4.Text = "Header/Footer";
            this.treeView_PrintProperties.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.treeView_PrintProperties.ShowLines = false;
            this.treeView_PrintProperties.ShowPlusMinus = false;
            this.treeView_PrintProperties.ShowRootLines = false;
            this.treeView_PrintProperties.Size = new System.Drawing.Size(150, 480);
            this.treeView_PrintProperties.TabIndex = 0;
            this.treeView_PrintProperties.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_PrintProperties_AfterSelect);
            // 
            // tabControl_PrintProperties
            // 
            this.tabControl_PrintProperties.Controls.Add(this.tabPage_PrintProperties_DataView);
            this.tabControl_PrintProperties.Controls.Add(this.tabPage_PrintProperties_Page);
            this.tabControl_PrintProperties.Controls.Add(this.tabPage_PrintProperties_Margin);
            this.tabControl_PrintProperties.Controls.Add(this.tabPage_PrintProperties_HeaderFooter);
            this.tabControl_PrintProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_PrintProperties.Location = new System.Drawing.Point(0, 0);
            this.tabControl_PrintProperties.Name = "tabControl_PrintProperties";
            this.tabControl_PrintProperties.SelectedIndex = 0;
            this.tabControl_PrintProperties.Size = new System.Drawing.Size(616, 480);
            this.tabControl_PrintProperties.TabIndex = 0;
            // 
            // tabPage_PrintProperties_DataView
            // 
            this.tabPage_PrintProperties_DataView.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_PrintProperties_DataView.Controls.Add(this.movableTableLayout2);
            this.tabPage_PrintProperties_DataView.Location = new System.Drawing.Point(4, 23);
            this.tabPage_PrintProperties_DataView.Name = "tabPage_PrintProperties_DataView";
            this.tabPage_PrintProperties_DataView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PrintProperties_DataView.Size = new System.Drawing.Size(608, 453);
            this.tabPage_PrintProperties_DataView.TabIndex = 0;
            this.tabPage_PrintProperties_DataView.Text = "DataView Options";
            // 
            // movableTableLayout2
            // 
            this.movableTableLayout2.ColumnCount = 3;
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.Controls.Add(this.chkbx_PrintProperties_GroupHeaders, 1, 1);
            this.movableTableLayout2.Controls.Add(this.chkbx_PrintProperties_ColumnSummaries, 1, 2);
            this.movableTableLayout2.Controls.Add(this.chkbx_PrintProperties_GridLines, 1, 3);
            this.movableTableLayout2.Controls.Add(this.chkbx_PrintProperties_WorksheetOnly, 1, 4);
            this.movableTableLayout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout2.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout2.Name = "movableTableLayout2";
            this.movableTableLayout2.RowCount = 6;
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout2.Size = new System.Drawing.Size(602, 447);
            this.movableTableLayout2.TabIndex = 0;
            // 
            // chkbx_PrintProperties_GroupHeaders
            // 
            this.chkbx_PrintProperties_GroupHeaders.AutoSize = true;
            this.chkbx_PrintProperties_GroupHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbx_PrintProperties_GroupHeaders.Location = new System.Drawing.Point(13, 13);
            this.chkbx_PrintProperties_GroupHeaders.Name = "chkbx_PrintProperties_GroupHeaders";
            this.chkbx_PrintProperties_GroupHeaders.Size = new System.Drawing.Size(576, 17);
            this.chkbx_PrintProperties_GroupHeaders.TabIndex = 0;
            this.chkbx_PrintProperties_GroupHeaders.Text = "Include Group Headers";
            this.chkbx_PrintProperties_GroupHeaders.UseVisualStyleBackColor = true;
            this.chkbx_PrintProperties_GroupHeaders.Click += new System.EventHandler(this.chkbx_PrintProperties_GroupHeaders_Click);
            // 
            // chkbx_PrintProperties_ColumnSummaries
            // 
            this.chkbx_PrintProperties_ColumnSummaries.AutoSize = true;
            this.chkbx_PrintProperties_ColumnSummaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbx_PrintProperties_ColumnSummaries.Location = new System.Drawing.Point(13, 36);
            this.chkbx_PrintProperties_ColumnSummaries.Name = "chkbx_PrintProperties_ColumnSummaries";
            this.chkbx_PrintProperties_ColumnSummaries.Size = new System.Drawing.Size(576, 17);
            this.chkbx_PrintProperties_ColumnSummaries.TabIndex = 1;
            this.chkbx_PrintProperties_ColumnSummaries.Text = "Include Column Summaries";
            this.chkbx_PrintProperties_ColumnSummaries.UseVisualStyleBackColor = true;
            this.chkbx_PrintProperties_ColumnSummaries.Click += new System.EventHandler(this.chkbx_PrintProperties_ColumnSummaries_Click);
            // 
            // chkbx_PrintProperties_GridLines
            // 
            this.chkbx_PrintProperties_GridLines.AutoSize = true;
            this.chkbx_PrintProperties_GridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbx_PrintProperties_GridLines.Location = new System.Drawing.Point(13, 59);
            this.chkbx_PrintProperties_GridLines.Name = "chkbx_PrintProperties_GridLines";
            this.chkbx_PrintProperties_GridLines.Size = new System.Drawing.Size(576, 17);
            this.chkbx_PrintProperties_GridLines.TabIndex = 2;
            this.chkbx_PrintProperties_GridLines.Text = "Display Grid Lines";
            this.chkbx_PrintProperties_GridLines.UseVisualStyleBackColor = true;
            this.chkbx_PrintProperties_GridLines.Click += new System.EventHandler(this.chkbx_PrintProperties_GridLines_Click);
            // 
            // chkbx_PrintProperties_WorksheetOnly
            // 
            this.chkbx_PrintProperties_WorksheetOnly.AutoSize = true;
            this.chkbx_PrintProperties_WorksheetOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbx_PrintProperties_WorksheetOnly.Location = new System.Drawing.Point(13, 82);
            this.chkbx_PrintProperties_WorksheetOnly.Name = "chkbx_PrintProperties_WorksheetOnly";
            this.chkbx_PrintProperties_WorksheetOnly.Size = new System.Drawing.Size(576, 17);
            this.chkbx_PrintProperties_WorksheetOnly.TabIndex = 3;
            this.chkbx_PrintProperties_WorksheetOnly.Text = "Exclude Data Values";
            this.chkbx_PrintProperties_WorksheetOnly.UseVisualStyleBackColor = true;
            this.chkbx_PrintProperties_WorksheetOnly.Click += new System.EventHandler(this.chkbx_PrintProperties_WorksheetOnly_Click);
            // 
            // tabPage_PrintProperties_Page
            // 
            this.tabPage_PrintProperties_Page.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_PrintProperties_Page.Controls.Add(this.movableTableLayout3);
            this.tabPage_PrintProperties_Page.Location = new System.Drawing.Point(4, 23);
            this.tabPage_PrintProperties_Page.Name = "tabPage_PrintProperties_Page";
            this.tabPage_PrintProperties_Page.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PrintProperties_Page.Size = new System.Drawing.Size(608, 453);
            this.tabPage_PrintProperties_Page.TabIndex = 1;
            this.tabPage_PrintProperties_Page.Text = "Page";
            // 
            // movableTableLayout3
            // 
            this.movableTableLayout3.ColumnCount = 1;
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout3.Controls.Add(this.groupBox_PrintProperties_Orientation, 0, 0);
            this.movableTableLayout3.Controls.Add(this.groupBox_PrintProperties_ColorSizeQuality, 0, 1);
            this.movableTableLayout3.Controls.Add(this.groupBox_PrintProperties_Scaling, 0, 2);
            this.movableTableLayout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout3.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout3.Name = "movableTableLayout3";
            this.movableTableLayout3.RowCount = 3;
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout3.Size = new System.Drawing.Size(602, 447);
            this.movableTableLayout3.TabIndex = 0;
            // 
            // groupBox_PrintProperties_Orientation
            // 
            this.groupBox_PrintProperties_Orientation.Controls.Add(this.movableTableLayout4);
            this.groupBox_PrintProperties_Orientation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PrintProperties_Orientation.Location = new System.Drawing.Point(3, 3);
            this.groupBox_PrintProperties_Orientation.Name = "groupBox_PrintProperties_Orientation";
            this.groupBox_PrintProperties_Orientation.Size = new System.Drawing.Size(596, 133);
            this.groupBox_PrintProperties_Orientation.TabIndex = 0;
            this.groupBox_PrintProperties_Orientation.TabStop = false;
            this.groupBox_PrintProperties_Orientation.Text = "Orientation";
            // 
            // movableTableLayout4
            // 
            this.movableTableLayout4.ColumnCount = 5;
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.Controls.Add(this.pb_PrintProperties_Portrait, 1, 1);
            this.movableTableLayout4.Controls.Add(this.pb_PrintProperties_Landscape, 1, 2);
            this.movableTableLayout4.Controls.Add(this.rb_PrintProperties_Portrait, 2, 1);
            this.movableTableLayout4.Controls.Add(this.rb_PrintProperties_Landscape, 2, 2);
            this.movableTableLayout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout4.Location = new System.Drawing.Point(3, 16);
            this.movableTableLayout4.Name = "movableTableLayout4";
            this.movableTableLayout4.RowCount = 5;
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout4.Size = new System.Drawing.Size(590, 114);
            this.movableTableLayout4.TabIndex = 0;
            // 
            // pb_PrintProperties_Portrait
            // 
            this.pb_PrintProperties_Portrait.Location = new System.Drawing.Point(13, 13);
            this.pb_PrintProperties_Portrait.Name = "pb_PrintProperties_Portrait";
            this.pb_PrintProperties_Portrait.Size = new System.Drawing.Size(100, 45);
            this.pb_PrintProperties_Portrait.TabIndex = 0;
            this.pb_PrintProperties_Portrait.TabStop = false;
            this.pb_PrintProperties_Portrait.Click += new System.EventHandler(this.pb_PrintProperties_Portrait_Click);
            // 
            // pb_PrintProperties_Landscape
            // 
            this.pb_PrintProperties_Landscape.Location = new System.Drawing.Point(13, 64);
            this.pb_PrintProperties_Landscape.Name = "pb_PrintProperties_Landscape";
            this.pb_PrintProperties_Landscape.Size = new System.Drawing.Size(100, 45);
            this.pb_PrintProperties_Landscape.TabIndex = 1;
            this.pb_PrintProperties_Landscape.TabStop = false;
            this.pb_PrintProperties_Landscape.Click += new System.EventHandler(this.pb_PrintProperties_Landscape_Click);
            // 
            // rb_PrintProperties_Portrait
            // 
            this.rb_PrintProperties_Portrait.AutoSize = true;
            this.rb_PrintProperties_Portrait.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rb_PrintProperties_Portrait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_Portrait.Location = new System.Drawing.Point(119, 13);
            this.rb_PrintProperties_Portrait.Name = "rb_PrintProperties_Portrait";
            this.rb_PrintProperties_Portrait.Size = new System.Drawing.Size(78, 45);
            this.rb_PrintProperties_Portrait.TabIndex = 0;
            this.rb_PrintProperties_Portrait.TabStop = true;
            this.rb_PrintProperties_Portrait.Text = "Portrait";
            this.rb_PrintProperties_Portrait.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rb_PrintProperties_Portrait.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_Portrait.Click += new System.EventHandler(this.rb_PrintProperties_Portrait_Click);
            // 
            // rb_PrintProperties_Landscape
            // 
            this.rb_PrintProperties_Landscape.AutoSize = true;
            this.rb_PrintProperties_Landscape.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rb_PrintProperties_Landscape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_Landscape.Location = new System.Drawing.Point(119, 64);
            this.rb_PrintProperties_Landscape.Name = "rb_PrintProperties_Landscape";
            this.rb_PrintProperties_Landscape.Size = new System.Drawing.Size(78, 45);
            this.rb_PrintProperties_Landscape.TabIndex = 1;
            this.rb_PrintProperties_Landscape.TabStop = true;
            this.rb_PrintProperties_Landscape.Text = "Landscape";
            this.rb_PrintProperties_Landscape.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rb_PrintProperties_Landscape.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_Landscape.Click += new System.EventHandler(this.rb_PrintProperties_Landscape_Click);
            // 
            // groupBox_PrintProperties_ColorSizeQuality
            // 
            this.groupBox_PrintProperties_ColorSizeQuality.Controls.Add(this.movableTableLayout5);
            this.groupBox_PrintProperties_ColorSizeQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PrintProperties_ColorSizeQuality.Location = new System.Drawing.Point(3, 142);
            this.groupBox_PrintProperties_ColorSizeQuality.Name = "groupBox_PrintProperties_ColorSizeQuality";
            this.groupBox_PrintProperties_ColorSizeQuality.Size = new System.Drawing.Size(596, 133);
            this.groupBox_PrintProperties_ColorSizeQuality.TabIndex = 1;
            this.groupBox_PrintProperties_ColorSizeQuality.TabStop = false;
            this.groupBox_PrintProperties_ColorSizeQuality.Text = "Color/Size/Quality";
            // 
            // movableTableLayout5
            // 
            this.movableTableLayout5.ColumnCount = 5;
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.Controls.Add(this.lbl_PrintProperties_Color, 1, 1);
            this.movableTableLayout5.Controls.Add(this.lbl_PrintProperties_PaperSize, 1, 3);
            this.movableTableLayout5.Controls.Add(this.rb_PrintProperties_PrintColor, 2, 1);
            this.movableTableLayout5.Controls.Add(this.rb_PrintProperties_PrintBW, 2, 2);
            this.movableTableLayout5.Controls.Add(this.cmbPrintProperties_PaperSize, 2, 3);
            this.movableTableLayout5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout5.Location = new System.Drawing.Point(3, 16);
            this.movableTableLayout5.Name = "movableTableLayout5";
            this.movableTableLayout5.RowCount = 6;
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout5.Size = new System.Drawing.Size(590, 114);
            this.movableTableLayout5.TabIndex = 0;
            // 
            // lbl_PrintProperties_Color
            // 
            this.lbl_PrintProperties_Color.AutoSize = true;
            this.lbl_PrintProperties_Color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_Color.Location = new System.Drawing.Point(13, 10);
            this.lbl_PrintProperties_Color.Name = "lbl_PrintProperties_Color";
            this.lbl_PrintProperties_Color.Size = new System.Drawing.Size(61, 23);
            this.lbl_PrintProperties_Color.TabIndex = 0;
            this.lbl_PrintProperties_Color.Text = "Color:";
            this.lbl_PrintProperties_Color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_PrintProperties_PaperSize
            // 
            this.lbl_PrintProperties_PaperSize.AutoSize = true;
            this.lbl_PrintProperties_PaperSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_PaperSize.Location = new System.Drawing.Point(13, 56);
            this.lbl_PrintProperties_PaperSize.Name = "lbl_PrintProperties_PaperSize";
            this.lbl_PrintProperties_PaperSize.Size = new System.Drawing.Size(61, 27);
            this.lbl_PrintProperties_PaperSize.TabIndex = 3;
            this.lbl_PrintProperties_PaperSize.Text = "Paper Size:";
            this.lbl_PrintProperties_PaperSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_PrintProperties_PrintColor
            // 
            this.rb_PrintProperties_PrintColor.AutoSize = true;
            this.rb_PrintProperties_PrintColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_PrintColor.Location = new System.Drawing.Point(80, 13);
            this.rb_PrintProperties_PrintColor.Name = "rb_PrintProperties_PrintColor";
            this.rb_PrintProperties_PrintColor.Size = new System.Drawing.Size(179, 17);
            this.rb_PrintProperties_PrintColor.TabIndex = 1;
            this.rb_PrintProperties_PrintColor.TabStop = true;
            this.rb_PrintProperties_PrintColor.Text = "Print in Color (default)";
            this.rb_PrintProperties_PrintColor.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_PrintColor.Click += new System.EventHandler(this.rb_PrintProperties_PrintColor_Click);
            // 
            // rb_PrintProperties_PrintBW
            // 
            this.rb_PrintProperties_PrintBW.AutoSize = true;
            this.rb_PrintProperties_PrintBW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_PrintBW.Location = new System.Drawing.Point(80, 36);
            this.rb_PrintProperties_PrintBW.Name = "rb_PrintProperties_PrintBW";
            this.rb_PrintProperties_PrintBW.Size = new System.Drawing.Size(179, 17);
            this.rb_PrintProperties_PrintBW.TabIndex = 2;
            this.rb_PrintProperties_PrintBW.TabStop = true;
            this.rb_PrintProperties_PrintBW.Text = "Print in Black && White/Grayscale";
            this.rb_PrintProperties_PrintBW.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_PrintBW.Click += new System.EventHandler(this.rb_PrintProperties_PrintBW_Click);
            // 
            // cmbPrintProperties_PaperSize
            // 
            this.cmbPrintProperties_PaperSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPrintProperties_PaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintProperties_PaperSize.FormattingEnabled = true;
            this.cmbPrintProperties_PaperSize.Location = new System.Drawing.Point(80, 59);
            this.cmbPrintProperties_PaperSize.Name = "cmbPrintProperties_PaperSize";
            this.cmbPrintProperties_PaperSize.Size = new System.Drawing.Size(179, 21);
            this.cmbPrintProperties_PaperSize.TabIndex = 4;
            this.cmbPrintProperties_PaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPrintProperties_PaperSize_SelectedIndexChanged);
            // 
            // groupBox_PrintProperties_Scaling
            // 
            this.groupBox_PrintProperties_Scaling.Controls.Add(this.movableTableLayout6);
            this.groupBox_PrintProperties_Scaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PrintProperties_Scaling.Location = new System.Drawing.Point(3, 281);
            this.groupBox_PrintProperties_Scaling.Name = "groupBox_PrintProperties_Scaling";
            this.groupBox_PrintProperties_Scaling.Size = new System.Drawing.Size(596, 209);
            this.groupBox_PrintProperties_Scaling.TabIndex = 2;
            this.groupBox_PrintProperties_Scaling.TabStop = false;
            this.groupBox_PrintProperties_Scaling.Text = "Scaling";
            // 
            // movableTableLayout6
            // 
            this.movableTableLayout6.ColumnCount = 6;
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.Controls.Add(this.rb_PrintProperties_SizePercent, 1, 1);
            this.movableTableLayout6.Controls.Add(this.rb_PrintProperties_FitToPage, 1, 2);
            this.movableTableLayout6.Controls.Add(this.numUpDown_PrintProperties_SizePercent, 2, 1);
            this.movableTableLayout6.Controls.Add(this.lbl_PrintProperties_SizePercentPercentSign, 3, 1);
            this.movableTableLayout6.Controls.Add(this.rb_PrintProperties_FitToPageWidth, 1, 3);
            this.movableTableLayout6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout6.Location = new System.Drawing.Point(3, 16);
            this.movableTableLayout6.Name = "movableTableLayout6";
            this.movableTableLayout6.RowCount = 6;
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout6.Size = new System.Drawing.Size(590, 190);
            this.movableTableLayout6.TabIndex = 0;
            // 
            // rb_PrintProperties_SizePercent
            // 
            this.rb_PrintProperties_SizePercent.AutoSize = true;
            this.rb_PrintProperties_SizePercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_SizePercent.Location = new System.Drawing.Point(13, 13);
            this.rb_PrintProperties_SizePercent.Name = "rb_PrintProperties_SizePercent";
            this.rb_PrintProperties_SizePercent.Size = new System.Drawing.Size(103, 20);
            this.rb_PrintProperties_SizePercent.TabIndex = 0;
            this.rb_PrintProperties_SizePercent.TabStop = true;
            this.rb_PrintProperties_SizePercent.Text = "Size to:";
            this.rb_PrintProperties_SizePercent.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_SizePercent.Click += new System.EventHandler(this.rb_PrintProperties_SizePercent_Click);
            // 
            // rb_PrintProperties_FitToPage
            // 
            this.rb_PrintProperties_FitToPage.AutoSize = true;
            this.rb_PrintProperties_FitToPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_FitToPage.Location = new System.Drawing.Point(13, 39);
            this.rb_PrintProperties_FitToPage.Name = "rb_PrintProperties_FitToPage";
            this.rb_PrintProperties_FitToPage.Size = new System.Drawing.Size(103, 17);
            this.rb_PrintProperties_FitToPage.TabIndex = 3;
            this.rb_PrintProperties_FitToPage.TabStop = true;
            this.rb_PrintProperties_FitToPage.Text = "Fit to page";
            this.rb_PrintProperties_FitToPage.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_FitToPage.Click += new System.EventHandler(this.rb_PrintProperties_FitToPage_Click);
            // 
            // numUpDown_PrintProperties_SizePercent
            // 
            this.numUpDown_PrintProperties_SizePercent.DecimalPlaces = 2;
            this.numUpDown_PrintProperties_SizePercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numUpDown_PrintProperties_SizePercent.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numUpDown_PrintProperties_SizePercent.Location = new System.Drawing.Point(122, 13);
            this.numUpDown_PrintProperties_SizePercent.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numUpDown_PrintProperties_SizePercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_PrintProperties_SizePercent.Name = "numUpDown_PrintProperties_SizePercent";
            this.numUpDown_PrintProperties_SizePercent.Size = new System.Drawing.Size(70, 20);
            this.numUpDown_PrintProperties_SizePercent.TabIndex = 1;
            this.numUpDown_PrintProperties_SizePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown_PrintProperties_SizePercent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_PrintProperties_SizePercent.Enter += new System.EventHandler(this.numUpDown_PrintProperties_SizePercent_Enter);
            this.numUpDown_PrintProperties_SizePercent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDown_PrintProperties_SizePercent_MouseUp);
            this.numUpDown_PrintProperties_SizePercent.Validated += new System.EventHandler(this.numUpDown_PrintProperties_SizePercent_Validated);
            // 
            // lbl_PrintProperties_SizePercentPercentSign
            // 
            this.lbl_PrintProperties_SizePercentPercentSign.AutoSize = true;
            this.lbl_PrintProperties_SizePercentPercentSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_SizePercentPercentSign.Location = new System.Drawing.Point(198, 10);
            this.lbl_PrintProperties_SizePercentPercentSign.Name = "lbl_PrintProperties_SizePercentPercentSign";
            this.lbl_PrintProperties_SizePercentPercentSign.Size = new System.Drawing.Size(15, 26);
            this.lbl_PrintProperties_SizePercentPercentSign.TabIndex = 2;
            this.lbl_PrintProperties_SizePercentPercentSign.Text = "%";
            this.lbl_PrintProperties_SizePercentPercentSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_PrintProperties_FitToPageWidth
            // 
            this.rb_PrintProperties_FitToPageWidth.AutoSize = true;
            this.rb_PrintProperties_FitToPageWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_PrintProperties_FitToPageWidth.Location = new System.Drawing.Point(13, 62);
            this.rb_PrintProperties_FitToPageWidth.Name = "rb_PrintProperties_FitToPageWidth";
            this.rb_PrintProperties_FitToPageWidth.Size = new System.Drawing.Size(103, 17);
            this.rb_PrintProperties_FitToPageWidth.TabIndex = 4;
            this.rb_PrintProperties_FitToPageWidth.TabStop = true;
            this.rb_PrintProperties_FitToPageWidth.Text = "Fit to page width";
            this.rb_PrintProperties_FitToPageWidth.UseVisualStyleBackColor = true;
            this.rb_PrintProperties_FitToPageWidth.Click += new System.EventHandler(this.rb_PrintProperties_FitToPageWidth_Click);
            // 
            // tabPage_PrintProperties_Margin
            // 
            this.tabPage_PrintProperties_Margin.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_PrintProperties_Margin.Controls.Add(this.movableTableLayout7);
            this.tabPage_PrintProperties_Margin.Location = new System.Drawing.Point(4, 23);
            this.tabPage_PrintProperties_Margin.Name = "tabPage_PrintProperties_Margin";
            this.tabPage_PrintProperties_Margin.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PrintProperties_Margin.Size = new System.Drawing.Size(608, 453);
            this.tabPage_PrintProperties_Margin.TabIndex = 2;
            this.tabPage_PrintProperties_Margin.Text = "Margin";
            // 
            // movableTableLayout7
            // 
            this.movableTableLayout7.ColumnCount = 3;
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.Controls.Add(this.groupBox_PrintProperties_Margins, 1, 1);
            this.movableTableLayout7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout7.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout7.Name = "movableTableLayout7";
            this.movableTableLayout7.RowCount = 3;
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout7.Size = new System.Drawing.Size(602, 447);
            this.movableTableLayout7.TabIndex = 0;
            // 
            // groupBox_PrintProperties_Margins
            // 
            this.groupBox_PrintProperties_Margins.Controls.Add(this.movableTableLayout8);
            this.groupBox_PrintProperties_Margins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PrintProperties_Margins.Location = new System.Drawing.Point(13, 13);
            this.groupBox_PrintProperties_Margins.Name = "groupBox_PrintProperties_Margins";
            this.groupBox_PrintProperties_Margins.Size = new System.Drawing.Size(576, 421);
            this.groupBox_PrintProperties_Margins.TabIndex = 0;
            this.groupBox_PrintProperties_Margins.TabStop = false;
            this.groupBox_PrintProperties_Margins.Text = "Margins (inches)";
            // 
            // movableTableLayout8
            // 
            this.movableTableLayout8.ColumnCount = 4;
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 458F));
            this.movableTableLayout8.Controls.Add(this.lbl_PrintProperties_MarginTop, 1, 1);
            this.movableTableLayout8.Controls.Add(this.lbl_PrintProperties_MarginRight, 1, 2);
            this.movableTableLayout8.Controls.Add(this.lbl_PrintProperties_MarginBottom, 1, 3);
            this.movableTableLayout8.Controls.Add(this.lbl_PrintProperties_MarginLeft, 1, 4);
            this.movableTableLayout8.Controls.Add(this.numUpDown_PrintProperties_MarginTop, 2, 1);
            this.movableTableLayout8.Controls.Add(this.numUpDown_PrintProperties_MarginRight, 2, 2);
            this.movableTableLayout8.Controls.Add(this.numUpDown_PrintProperties_MarginBottom, 2, 3);
            this.movableTableLayout8.Controls.Add(this.numUpDown_PrintProperties_MarginLeft, 2, 4);
            this.movableTableLayout8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout8.Location = new System.Drawing.Point(3, 16);
            this.movableTableLayout8.Name = "movableTableLayout8";
            this.movableTableLayout8.RowCount = 6;
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout8.Size = new System.Drawing.Size(570, 402);
            this.movableTableLayout8.TabIndex = 0;
            // 
            // lbl_PrintProperties_MarginTop
            // 
            this.lbl_PrintProperties_MarginTop.AutoSize = true;
            this.lbl_PrintProperties_MarginTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_MarginTop.Location = new System.Drawing.Point(13, 10);
            this.lbl_PrintProperties_MarginTop.Name = "lbl_PrintProperties_MarginTop";
            this.lbl_PrintProperties_MarginTop.Size = new System.Drawing.Size(40, 26);
            this.lbl_PrintProperties_MarginTop.TabIndex = 0;
            this.lbl_PrintProperties_MarginTop.Text = "Top:";
            this.lbl_PrintProperties_MarginTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_PrintProperties_MarginRight
            // 
            this.lbl_PrintProperties_MarginRight.AutoSize = true;
            this.lbl_PrintProperties_MarginRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_MarginRight.Location = new System.Drawing.Point(13, 36);
            this.lbl_PrintProperties_MarginRight.Name = "lbl_PrintProperties_MarginRight";
            this.lbl_PrintProperties_MarginRight.Size = new System.Drawing.Size(40, 26);
            this.lbl_PrintProperties_MarginRight.TabIndex = 2;
            this.lbl_PrintProperties_MarginRight.Text = "Right:";
            this.lbl_PrintProperties_MarginRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_PrintProperties_MarginBottom
            // 
            this.lbl_PrintProperties_MarginBottom.AutoSize = true;
            this.lbl_PrintProperties_MarginBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_MarginBottom.Location = new System.Drawing.Point(13, 62);
            this.lbl_PrintProperties_MarginBottom.Name = "lbl_PrintProperties_MarginBottom";
            this.lbl_PrintProperties_MarginBottom.Size = new System.Drawing.Size(40, 26);
            this.lbl_PrintProperties_MarginBottom.TabIndex = 4;
            this.lbl_PrintProperties_MarginBottom.Text = "Bottom";
            this.lbl_PrintProperties_MarginBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_PrintProperties_MarginLeft
            // 
            this.lbl_PrintProperties_MarginLeft.AutoSize = true;
            this.lbl_PrintProperties_MarginLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PrintProperties_MarginLeft.Location = new System.Drawing.Point(13, 88);
            this.lbl_PrintProperties_MarginLeft.Name = "lbl_PrintProperties_MarginLeft";
            this.lbl_PrintProperties_MarginLeft.Size = new System.Drawing.Size(40, 26);
            this.lbl_PrintProperties_MarginLeft.TabIndex = 6;
            this.lbl_PrintProperties_MarginLeft.Text = "Left:";
            this.lbl_PrintProperties_MarginLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUpDown_PrintProperties_MarginTop
            // 
            this.numUpDown_PrintProperties_MarginTop.DecimalPlaces = 2;
            this.numUpDown_PrintProperties_MarginTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numUpDown_PrintProperties_MarginTop.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numUpDown_PrintProperties_MarginTop.Location = new System.Drawing.Point(59, 13);
            this.numUpDown_PrintProperties_MarginTop.Name = "numUpDown_PrintProperties_MarginTop";
            this.numUpDown_PrintProperties_MarginTop.Size = new System.Drawing.Size(70, 20);
            this.numUpDown_PrintProperties_MarginTop.TabIndex = 1;
            this.numUpDown_PrintProperties_MarginTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown_PrintProperties_MarginTop.Enter += new System.EventHandler(this.numUpDown_PrintProperties_MarginTop_Enter);
            this.numUpDown_PrintProperties_MarginTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDown_PrintProperties_MarginTop_MouseUp);
            this.numUpDown_PrintProperties_MarginTop.Validated += new System.EventHandler(this.numUpDown_PrintProperties_MarginTop_Validated);
            // 
            // numUpDown_PrintProperties_MarginRight
            // 
            this.numUpDown_PrintProperties_MarginRight.DecimalPlaces = 2;
            this.numUpDown_PrintProperties_MarginRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numUpDown_PrintProperties_MarginRight.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numUpDown_PrintProperties_MarginRight.Location = new System.Drawing.Point(59, 39);
            this.numUpDown_PrintProperties_MarginRight.Name = "numUpDown_PrintProperties_MarginRight";
            this.numUpDown_PrintProperties_MarginRight.Size = new System.Drawing.Size(70, 20);
            this.numUpDown_PrintProperties_MarginRight.TabIndex = 3;
            this.numUpDown_PrintProperties_MarginRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown_PrintProperties_MarginRight.Enter += new System.EventHandler(this.numUpDown_PrintProperties_MarginRight_Enter);
            this.numUpDown_PrintProperties_MarginRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDown_PrintProperties_MarginRight_MouseUp);
            this.numUpDown_PrintProperties_MarginRight.Validated += new System.EventHandler(this.numUpDown_PrintProperties_MarginRight_Validated);
            // 
            // numUpDown_PrintProperties_MarginBottom
            // 
            this.numUpDown_PrintProperties_MarginBottom.DecimalPlaces = 2;
            this.numUpDown_PrintProperties_MarginBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numUpDown_PrintProperties_MarginBottom.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numUpDown_PrintProperties_MarginBottom.Location = new System.Drawing.Point(59, 65);
            this.numUpDown_PrintProperties_MarginBottom.Name = "numUpDown_PrintProperties_MarginBottom";
            this.numUpDown_PrintProperties_MarginBottom.Size = new System.Drawing.Size(70, 20);
            this.numUpDown_PrintProperties_MarginBottom.TabIndex = 5;
            this.numUpDown_PrintProperties_MarginBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown_PrintProperties_MarginBottom.Enter += new System.EventHandler(this.numUpDown_PrintProperties_MarginBottom_Enter);
            this.numUpDown_PrintProperties_MarginBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDown_PrintProperties_MarginBottom_MouseUp);
            this.numUpDown_PrintProperties_MarginBottom.Validated += new System.EventHandler(this.numUpDown_PrintProperties_MarginBottom_Validated);
            // 
            // numUpDown_PrintProperties_MarginLeft
            // 
            this.numUpDown_PrintProperties_MarginLeft.DecimalPlaces = 2;
            this.numUpDown_PrintProperties_MarginLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numUpDown_PrintProperties_MarginLeft.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numUpDown_PrintProperties_MarginLeft.Location = new System.Drawing.Point(59, 91);
            this.numUpDown_PrintProperties_MarginLeft.Name = "numUpDown_PrintProperties_MarginLeft";
            this.numUpDown_PrintProperties_MarginLeft.Size = new System.Drawing.Size(70, 20);
            this.numUpDown_PrintProperties_MarginLeft.TabIndex = 7;
            this.numUpDown_PrintProperties_MarginLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown_PrintProperties_MarginLeft.Enter += new System.EventHandler(this.numUpDown_PrintProperties_MarginLeft_Enter);
            this.numUpDown_PrintProperties_MarginLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDown_PrintProperties_MarginLeft_MouseUp);
            this.numUpDown_PrintProperties_MarginLeft.Validated += new System.EventHandler(this.numUpDown_PrintProperties_MarginLeft_Validated);
            // 
            // tabPage_PrintProperties_HeaderFooter
            // 
            this.tabPage_PrintProperties_HeaderFooter.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_PrintProperties_HeaderFooter.Controls.Add(this.movableTableLayout10);
            this.tabPage_PrintProperties_HeaderFooter.Location = new System.Drawing.Point(4, 23);
            this.tabPage_PrintProperties_HeaderFooter.Name = "tabPage_PrintProperties_HeaderFooter";
            this.tabPage_PrintProperties_HeaderFooter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PrintProperties_HeaderFooter.Size = new System.Drawing.Size(608, 453);
            this.tabPage_PrintProperties_HeaderFooter.TabIndex = 3;
            this.tabPage_PrintProperties_HeaderFooter.Text = "Header/Footer";
            // 
            // movableTableLayout10
            // 
            this.movableTableLayout10.ColumnCount = 3;
            this.movableTableLayout10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout10.Controls.Add(this.groupBox_PrintProperties_Header, 1, 1);
            this.movableTableLayout10.Controls.Add(this.groupBox_PrintProperties_Footer, 1, 2);
            this.movableTableLayout10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout10.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout10.Name = "movableTableLayout10";
            this.movableTableLayout10.RowCount = 4;
            this.movableTableLayout10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout10.Size = new System.Drawing.Size(602, 447);
            this.movableTableLayout10.TabIndex = 0;
            // 
            // groupBox_PrintProperties_Header
            // 
            this.groupBox_PrintProperties_Header.Controls.Add(this.movableTableLayout11);
            this.groupBox_PrintProperties_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PrintProperties_Header.Location = new System.Drawing.Point(13, 13);
            this.groupBox_PrintProperties_Header.Name = "groupBox_PrintProperties_Header";
            this.groupBox_PrintProperties_Header.Size = new System.Drawing.Size(576, 207);
            this.groupBox_PrintProperties_Header.TabIndex = 0;
            this.groupBox_PrintProperties_Header.TabStop = false;
            this.groupBox_PrintProperties_Header.Text = "Header";
            // 
            // movableTableLayout11
            // 
            this.movableTableLayout11.ColumnCount = 9;
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.0473F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.0473F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.47752F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.47752F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.47519F));
            this.movableTableLayout11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.47519F));
            this.movableTableLayout11.Controls.Add(this.chkbx_PrintProperties_HeaderFirstPageOnly, 0, 0);
            this.movableTableLayout11.Controls.Add(this.lbl_PrintProperties_LeftHeader, 0, 1);
            this.movableTableLayout11.Controls.Add(this.txt_PrintProperties_LeftHeader, 0, 2);
            this.movableTableLayout11.Controls.Add(this.txt_PrintProperties_CenterHeader, 4, 2);
            this.movableTableLayout11.Controls.Add(this.lbl_PrintProperties_CenterHeader, 4, 1);
            this.movableTableLayout11.Controls.Add(this.chkbx_PrintProperties_DisplayDateRange, 0, 3);
            this.movableTableLayout11.Controls.Add(this.txt_PrintProperties_RightHeader, 7, 2);
            this.movableTableLayout11.Controls.Add(this.lbl_PrintProperties_RightHeader, 7, 1);
            this.movableTableLayout11.Controls.Add(this.chkbx_PrintProperties_DisplayDatePrinted, 5, 3);
        }
    }
}
