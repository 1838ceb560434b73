using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraBars;

namespace ZendeLia
{
    partial class frmChartsMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartsMain));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DColumn chartControlCommandGalleryItemGroup2DColumn1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DColumn();
            DevExpress.XtraCharts.UI.CreateBarChartItem createBarChartItem1 = new DevExpress.XtraCharts.UI.CreateBarChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedBarChartItem createFullStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedBarChartItem();
            DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBarChartItem createSideBySideFullStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBarChartItem();
            DevExpress.XtraCharts.UI.CreateSideBySideStackedBarChartItem createSideBySideStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateSideBySideStackedBarChartItem();
            DevExpress.XtraCharts.UI.CreateStackedBarChartItem createStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedBarChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DColumn chartControlCommandGalleryItemGroup3DColumn1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DColumn();
            DevExpress.XtraCharts.UI.CreateBar3DChartItem createBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedBar3DChartItem createFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateManhattanBarChartItem createManhattanBarChartItem1 = new DevExpress.XtraCharts.UI.CreateManhattanBarChartItem();
            DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBar3DChartItem createSideBySideFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateSideBySideStackedBar3DChartItem createSideBySideStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateSideBySideStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateStackedBar3DChartItem createStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupCylinderColumn chartControlCommandGalleryItemGroupCylinderColumn1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupCylinderColumn();
            DevExpress.XtraCharts.UI.CreateCylinderBar3DChartItem createCylinderBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateCylinderBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateCylinderFullStackedBar3DChartItem createCylinderFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateCylinderFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateCylinderManhattanBarChartItem createCylinderManhattanBarChartItem1 = new DevExpress.XtraCharts.UI.CreateCylinderManhattanBarChartItem();
            DevExpress.XtraCharts.UI.CreateCylinderSideBySideFullStackedBar3DChartItem createCylinderSideBySideFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateCylinderSideBySideFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateCylinderSideBySideStackedBar3DChartItem createCylinderSideBySideStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateCylinderSideBySideStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateCylinderStackedBar3DChartItem createCylinderStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateCylinderStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupConeColumn chartControlCommandGalleryItemGroupConeColumn1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupConeColumn();
            DevExpress.XtraCharts.UI.CreateConeBar3DChartItem createConeBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateConeBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateConeFullStackedBar3DChartItem createConeFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateConeFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateConeManhattanBarChartItem createConeManhattanBarChartItem1 = new DevExpress.XtraCharts.UI.CreateConeManhattanBarChartItem();
            DevExpress.XtraCharts.UI.CreateConeSideBySideFullStackedBar3DChartItem createConeSideBySideFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateConeSideBySideFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateConeSideBySideStackedBar3DChartItem createConeSideBySideStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateConeSideBySideStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreateConeStackedBar3DChartItem createConeStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreateConeStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPyramidColumn chartControlCommandGalleryItemGroupPyramidColumn1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPyramidColumn();
            DevExpress.XtraCharts.UI.CreatePyramidBar3DChartItem createPyramidBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreatePyramidBar3DChartItem();
            DevExpress.XtraCharts.UI.CreatePyramidFullStackedBar3DChartItem createPyramidFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreatePyramidFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreatePyramidManhattanBarChartItem createPyramidManhattanBarChartItem1 = new DevExpress.XtraCharts.UI.CreatePyramidManhattanBarChartItem();
            DevExpress.XtraCharts.UI.CreatePyramidSideBySideFullStackedBar3DChartItem createPyramidSideBySideFullStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreatePyramidSideBySideFullStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreatePyramidSideBySideStackedBar3DChartItem createPyramidSideBySideStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreatePyramidSideBySideStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.CreatePyramidStackedBar3DChartItem createPyramidStackedBar3DChartItem1 = new DevExpress.XtraCharts.UI.CreatePyramidStackedBar3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DLine chartControlCommandGalleryItemGroup2DLine1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DLine();
            DevExpress.XtraCharts.UI.CreateLineChartItem createLineChartItem1 = new DevExpress.XtraCharts.UI.CreateLineChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedLineChartItem createFullStackedLineChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedLineChartItem();
            DevExpress.XtraCharts.UI.CreateSplineChartItem createSplineChartItem1 = new DevExpress.XtraCharts.UI.CreateSplineChartItem();
            DevExpress.XtraCharts.UI.CreateStackedLineChartItem createStackedLineChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedLineChartItem();
            DevExpress.XtraCharts.UI.CreateStepLineChartItem createStepLineChartItem1 = new DevExpress.XtraCharts.UI.CreateStepLineChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DLine chartControlCommandGalleryItemGroup3DLine1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DLine();
            DevExpress.XtraCharts.UI.CreateLine3DChartItem createLine3DChartItem1 = new DevExpress.XtraCharts.UI.CreateLine3DChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedLine3DChartItem createFullStackedLine3DChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedLine3DChartItem();
            DevExpress.XtraCharts.UI.CreateSpline3DChartItem createSpline3DChartItem1 = new DevExpress.XtraCharts.UI.CreateSpline3DChartItem();
            DevExpress.XtraCharts.UI.CreateStackedLine3DChartItem createStackedLine3DChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedLine3DChartItem();
            DevExpress.XtraCharts.UI.CreateStepLine3DChartItem createStepLine3DChartItem1 = new DevExpress.XtraCharts.UI.CreateStepLine3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DPie chartControlCommandGalleryItemGroup2DPie1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DPie();
            DevExpress.XtraCharts.UI.CreatePieChartItem createPieChartItem1 = new DevExpress.XtraCharts.UI.CreatePieChartItem();
            DevExpress.XtraCharts.UI.CreateDoughnutChartItem createDoughnutChartItem1 = new DevExpress.XtraCharts.UI.CreateDoughnutChartItem();
            DevExpress.XtraCharts.UI.CreateNestedDoughnutChartItem createNestedDoughnutChartItem1 = new DevExpress.XtraCharts.UI.CreateNestedDoughnutChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DPie chartControlCommandGalleryItemGroup3DPie1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DPie();
            DevExpress.XtraCharts.UI.CreatePie3DChartItem createPie3DChartItem1 = new DevExpress.XtraCharts.UI.CreatePie3DChartItem();
            DevExpress.XtraCharts.UI.CreateDoughnut3DChartItem createDoughnut3DChartItem1 = new DevExpress.XtraCharts.UI.CreateDoughnut3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DBar chartControlCommandGalleryItemGroup2DBar1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DBar();
            DevExpress.XtraCharts.UI.CreateRotatedBarChartItem createRotatedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateRotatedBarChartItem();
            DevExpress.XtraCharts.UI.CreateRotatedFullStackedBarChartItem createRotatedFullStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateRotatedFullStackedBarChartItem();
            DevExpress.XtraCharts.UI.CreateRotatedSideBySideFullStackedBarChartItem createRotatedSideBySideFullStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateRotatedSideBySideFullStackedBarChartItem();
            DevExpress.XtraCharts.UI.CreateRotatedSideBySideStackedBarChartItem createRotatedSideBySideStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateRotatedSideBySideStackedBarChartItem();
            DevExpress.XtraCharts.UI.CreateRotatedStackedBarChartItem createRotatedStackedBarChartItem1 = new DevExpress.XtraCharts.UI.CreateRotatedStackedBarChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DArea chartControlCommandGalleryItemGroup2DArea1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DArea();
            DevExpress.XtraCharts.UI.CreateAreaChartItem createAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateAreaChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedAreaChartItem createFullStackedAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedAreaChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedSplineAreaChartItem createFullStackedSplineAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedSplineAreaChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedStepAreaChartItem createFullStackedStepAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedStepAreaChartItem();
            DevExpress.XtraCharts.UI.CreateSplineAreaChartItem createSplineAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateSplineAreaChartItem();
            DevExpress.XtraCharts.UI.CreateStackedAreaChartItem createStackedAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedAreaChartItem();
            DevExpress.XtraCharts.UI.CreateStackedStepAreaChartItem createStackedStepAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedStepAreaChartItem();
            DevExpress.XtraCharts.UI.CreateStackedSplineAreaChartItem createStackedSplineAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedSplineAreaChartItem();
            DevExpress.XtraCharts.UI.CreateStepAreaChartItem createStepAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateStepAreaChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DArea chartControlCommandGalleryItemGroup3DArea1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DArea();
            DevExpress.XtraCharts.UI.CreateArea3DChartItem createArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateArea3DChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedArea3DChartItem createFullStackedArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedArea3DChartItem();
            DevExpress.XtraCharts.UI.CreateFullStackedSplineArea3DChartItem createFullStackedSplineArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateFullStackedSplineArea3DChartItem();
            DevExpress.XtraCharts.UI.CreateSplineArea3DChartItem createSplineArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateSplineArea3DChartItem();
            DevExpress.XtraCharts.UI.CreateStackedArea3DChartItem createStackedArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedArea3DChartItem();
            DevExpress.XtraCharts.UI.CreateStackedSplineArea3DChartItem createStackedSplineArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateStackedSplineArea3DChartItem();
            DevExpress.XtraCharts.UI.CreateStepArea3DChartItem createStepArea3DChartItem1 = new DevExpress.XtraCharts.UI.CreateStepArea3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPoint chartControlCommandGalleryItemGroupPoint1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPoint();
            DevExpress.XtraCharts.UI.CreatePointChartItem createPointChartItem1 = new DevExpress.XtraCharts.UI.CreatePointChartItem();
            DevExpress.XtraCharts.UI.CreateBubbleChartItem createBubbleChartItem1 = new DevExpress.XtraCharts.UI.CreateBubbleChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupFunnel chartControlCommandGalleryItemGroupFunnel1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupFunnel();
            DevExpress.XtraCharts.UI.CreateFunnelChartItem createFunnelChartItem1 = new DevExpress.XtraCharts.UI.CreateFunnelChartItem();
            DevExpress.XtraCharts.UI.CreateFunnel3DChartItem createFunnel3DChartItem1 = new DevExpress.XtraCharts.UI.CreateFunnel3DChartItem();
            DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupRadar chartControlCommandGalleryItemGroupRadar1 = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupRadar();
            DevExpress.XtraCharts.UI.CreateRadarPointChartItem createRadarPointChartItem1 = new DevExpress.XtraCharts.UI.CreateRadarPointChartItem();
            DevExpress.XtraCharts.UI.CreateRadarLineChartItem createRadarLineChartItem1 = new DevExpress.XtraCharts.UI.CreateRadarLineChartItem();
            DevExpress.XtraCharts.UI.CreateRadarAreaChartItem createRadarAreaChartItem1 = new DevExpress.XtraCharts.UI.CreateRadarAreaChartItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject49 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject50 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject51 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject52 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject53 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject54 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject55 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject56 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Skins.SkinPaddingEdges skinPaddingEdges1 = new DevExpress.Skins.SkinPaddingEdges();
            DevExpress.Skins.SkinPaddingEdges skinPaddingEdges2 = new DevExpress.Skins.SkinPaddingEdges();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageView = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.bsviewAppInfoClient = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblApplicationInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblLicense = new DevExpress.XtraEditors.LabelControl();
            this.lblSupport = new DevExpress.XtraEditors.LabelControl();
            this.lblFeatures = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentUser = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblDBEngine = new DevExpress.XtraEditors.LabelControl();
            this.lblServerDB = new DevExpress.XtraEditors.LabelControl();
            this.lblLicenseData = new DevExpress.XtraEditors.LabelControl();
            this.lblSupportData = new DevExpress.XtraEditors.LabelControl();
            this.lblFeaturesData = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentUserData = new DevExpress.XtraEditors.LabelControl();
            this.lblVersionData = new DevExpress.XtraEditors.LabelControl();
            this.lblDBEngineData = new DevExpress.XtraEditors.LabelControl();
            this.lblServerDBData = new DevExpress.XtraEditors.LabelControl();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinAppLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinDataPortLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinOPCDDELog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinImportLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinInstallLog = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl2 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel3 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel4 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rpinAppManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinDataPortManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.rpinReportDesignerManual = new DevExpress.XtraBars.Ribbon.RecentPinItem();
            this.backstageViewClientControl5 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl6 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl7 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.bstabAppInfo = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabOpenDB = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabLoggedDocs = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabLogFiles = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabManuals = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabHelp = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabAbout = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bstabWhatsNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bsbtnExit = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.smallImages = new DevExpress.Utils.ImageCollection(this.components);
            this.rbtnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProperties = new DevExpress.XtraBars.BarButtonItem();
            this.rdateStartDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rdateEndDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rmenuDisplayRange = new DevExpress.XtraBars.BarSubItem();
            this.rmenuHourlyInterval = new DevExpress.XtraBars.BarSubItem();
            this.rbtnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuSave = new DevExpress.XtraBars.BarSubItem();
            this.rbtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSave = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuChartType = new DevExpress.XtraCharts.UI.CreateBarBaseItem();
            this.commandBarGalleryDropDown1 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(this.components);
            this.rmenuSwitch = new DevExpress.XtraBars.BarSubItem();
            this.rmdiChildList = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.rmenuArrange = new DevExpress.XtraBars.BarSubItem();
            this.rbtnCascade = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTileHorz = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnTileVert = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnArrangeIcons = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnMinimizeAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRestoreAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnCloseAll = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnGo2Tech = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnEmail = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnWebsite = new DevExpress.XtraBars.BarButtonItem();
            this.reditPrevNext = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rbtnLicense = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnFileVersions = new DevExpress.XtraBars.BarButtonItem();
            this.rstaticClock = new DevExpress.XtraBars.BarStaticItem();
            this.rbtnAdvancedProperties = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnBackgroundColor = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnChartColor = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnLegendColor = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnChangePalette = new DevExpress.XtraCharts.UI.ChangePaletteGalleryBaseItem();
            this.paletteGalleryDropDown = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(this.components);
            this.rbtnChangeAppearance = new DevExpress.XtraCharts.UI.ChangeAppearanceGalleryBaseBarManagerItem();
            this.commandBarGalleryDropDown8 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(this.components);
            this.rbtnShowCrosshair = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuPrint = new DevExpress.XtraBars.BarSubItem();
            this.rbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnPreview = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuCopyTo = new DevExpress.XtraBars.BarSubItem();
            this.rbtnImage = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnRawData = new DevExpress.XtraBars.BarButtonItem();
            this.rmenuExport = new DevExpress.XtraBars.BarSubItem();
            this.rbtnExportPDF = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportXLS = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportXLSX = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportImage = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportHTML = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportRTF = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExportMHT = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnResetZoom = new DevExpress.XtraBars.BarButtonItem();
            this.largeImages = new DevExpress.Utils.ImageCollection(this.components);
            this.rpageChart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.Charts = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupProperties = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupDateRange = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupChartType = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupAppearance = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupOutput = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupArrange = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpageSupport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgroupContact = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgroupLicense = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.popupMenuProperties = new DevExpress.XtraBars.PopupMenu(this.components);
            this.chartBarController = new DevExpress.XtraCharts.UI.ChartBarController();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).BeginInit();
            this.backstageView.SuspendLayout();
            this.bsviewAppInfoClient.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).BeginInit();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paletteGalleryDropDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarController)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageView;
            this.ribbon.ApplicationButtonText = "File";
            this.ribbon.AutoSizeItems = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.smallImages;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.rbtnOpen,
            this.rbtnNew,
            this.rbtnProperties,
            this.rdateStartDate,
            this.rdateEndDate,
            this.rmenuDisplayRange,
            this.rmenuHourlyInterval,
            this.rbtnRefresh,
            this.rmenuSave,
            this.rbtnSave,
            this.rbtnSaveAs,
            this.rmenuChartType,
            this.rmenuSwitch,
            this.rmdiChildList,
            this.rmenuArrange,
            this.rbtnCloseAll,
            this.rbtnCascade,
            this.rbtnTileHorz,
            this.rbtnTileVert,
            this.rbtnArrangeIcons,
            this.rbtnMinimizeAll,
            this.rbtnRestoreAll,
            this.rbtnGo2Tech,
            this.rbtnEmail,
            this.rbtnWebsite,
            this.reditPrevNext,
            this.rbtnLicense,
            this.rbtnUpdates,
            this.rbtnFileVersions,
            this.rstaticClock,
            this.rbtnAdvancedProperties,
            this.rbtnBackgroundColor,
            this.rbtnChartColor,
            this.rbtnLegendColor,
            this.rbtnChangePalette,
            this.rbtnChangeAppearance,
            this.rbtnShowCrosshair,
            this.rmenuPrint,
            this.rbtnPrint,
            this.rbtnPreview,
            this.rmenuCopyTo,
            this.rbtnImage,
            this.rbtnRawData,
            this.rmenuExport,
            this.rbtnExportPDF,
            this.rbtnExportHTML,
            this.rbtnExportMHT,
            this.rbtnExportXLS,
            this.rbtnExportXLSX,
            this.rbtnExportRTF,
            this.rbtnExportImage,
            this.rbtnResetZoom});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.LargeImages = this.largeImages;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageChart,
            this.rpageSupport});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemButtonEdit});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.Size = new System.Drawing.Size(1174, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.BeforeApplicationButtonContentControlShow += new System.EventHandler(this.ribbon_BeforeApplicationButtonContentControlShow);
            this.ribbon.SelectedPageChanging += new DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler(this.ribbon_SelectedPageChanging);
            // 
            // backstageView
            // 
            this.backstageView.Controls.Add(this.bsviewAppInfoClient);
            this.backstageView.Controls.Add(this.backstageViewClientControl3);
            this.backstageView.Controls.Add(this.backstageViewClientControl4);
            this.backstageView.Controls.Add(this.backstageViewClientControl1);
            this.backstageView.Controls.Add(this.backstageViewClientControl2);
            this.backstageView.Controls.Add(this.backstageViewClientControl5);
            this.backstageView.Controls.Add(this.backstageViewClientControl6);
            this.backstageView.Controls.Add(this.backstageViewClientControl7);
            this.backstageView.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.backstageView.Items.Add(this.bstabAppInfo);
            this.backstageView.Items.Add(this.bstabOpenDB);
            this.backstageView.Items.Add(this.bstabLoggedDocs);
            this.backstageView.Items.Add(this.bstabLogFiles);
            this.backstageView.Items.Add(this.bstabManuals);
            this.backstageView.Items.Add(this.bstabHelp);
            this.backstageView.Items.Add(this.bstabAbout);
            this.backstageView.Items.Add(this.bstabWhatsNew);
            this.backstageView.Items.Add(this.bsbtnExit);
            this.backstageView.Location = new System.Drawing.Point(12, 149);
            this.backstageView.Name = "backstageView";
            this.backstageView.OwnerControl = this.ribbon;
            this.backstageView.SelectedTab = this.bstabAppInfo;
            this.backstageView.SelectedTabIndex = 0;
            this.backstageView.Size = new System.Drawing.Size(1036, 581);
            this.backstageView.TabIndex = 2;
            // 
            // bsviewAppInfoClient
            // 
            this.bsviewAppInfoClient.Controls.Add(this.tableLayoutPanel);
            this.bsviewAppInfoClient.Location = new System.Drawing.Point(167, 63);
            this.bsviewAppInfoClient.Name = "bsviewAppInfoClient";
            this.bsviewAppInfoClient.Size = new System.Drawing.Size(868, 517);
            this.bsviewAppInfoClient.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Controls.Add(this.lblApplicationInfo, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblLicense, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSupport, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.lblFeatures, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.lblCurrentUser, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.lblVersion, 1, 10);
            this.tableLayoutPanel.Controls.Add(this.lblDBEngine, 1, 12);
            this.tableLayoutPanel.Controls.Add(this.lblServerDB, 1, 14);
            this.tableLayoutPanel.Controls.Add(this.lblLicenseData, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSupportData, 3, 4);
            this.tableLayoutPanel.Controls.Add(this.lblFeaturesData, 3, 6);
            this.tableLayoutPanel.Controls.Add(this.lblCurrentUserData, 3, 8);
            this.tableLayoutPanel.Controls.Add(this.lblVersionData, 3, 10);
            this.tableLayoutPanel.Controls.Add(this.lblDBEngineData, 3, 12);
            this.tableLayoutPanel.Controls.Add(this.lblServerDBData, 3, 14);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 16;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(868, 517);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblApplicationInfo
            // 
            this.lblApplicationInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.lblApplicationInfo.Appearance.Options.UseFont = true;
            this.tableLayoutPanel.SetColumnSpan(this.lblApplicationInfo, 3);
            this.lblApplicationInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApplicationInfo.Location = new System.Drawing.Point(33, 3);
            this.lblApplicationInfo.Name = "lblApplicationInfo";
            this.lblApplicationInfo.Size = new System.Drawing.Size(802, 45);
            this.lblApplicationInfo.TabIndex = 0;
            this.lblApplicationInfo.Text = "Application Information";
            // 
            // lblLicense
            // 
            this.lblLicense.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLicense.Appearance.Options.UseFont = true;
            this.lblLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicense.Location = new System.Drawing.Point(33, 64);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(101, 17);
            this.lblLicense.TabIndex = 1;
            this.lblLicense.Text = "License:";
            // 
            // lblSupport
            // 
            this.lblSupport.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSupport.Appearance.Options.UseFont = true;
            this.lblSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupport.Location = new System.Drawing.Point(33, 97);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(101, 17);
            this.lblSupport.TabIndex = 2;
            this.lblSupport.Text = "Support:";
            // 
            // lblFeatures
            // 
            this.lblFeatures.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFeatures.Appearance.Options.UseFont = true;
            this.lblFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFeatures.Location = new System.Drawing.Point(33, 130);
            this.lblFeatures.Name = "lblFeatures";
            this.lblFeatures.Size = new System.Drawing.Size(101, 17);
            this.lblFeatures.TabIndex = 3;
            this.lblFeatures.Text = "Features:";
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblCurrentUser.Appearance.Options.UseFont = true;
            this.lblCurrentUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentUser.Location = new System.Drawing.Point(33, 163);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(101, 17);
            this.lblCurrentUser.TabIndex = 4;
            this.lblCurrentUser.Text = "Current User:";
            // 
            // lblVersion
            // 
            this.lblVersion.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblVersion.Appearance.Options.UseFont = true;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersion.Location = new System.Drawing.Point(33, 196);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(101, 17);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "Version:";
            // 
            // lblDBEngine
            // 
            this.lblDBEngine.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDBEngine.Appearance.Options.UseFont = true;
            this.lblDBEngine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDBEngine.Location = new System.Drawing.Point(33, 229);
            this.lblDBEngine.Name = "lblDBEngine";
            this.lblDBEngine.Size = new System.Drawing.Size(101, 17);
            this.lblDBEngine.TabIndex = 6;
            this.lblDBEngine.Text = "Database Engine:";
            // 
            // lblServerDB
            // 
            this.lblServerDB.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblServerDB.Appearance.Options.UseFont = true;
            this.lblServerDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerDB.Location = new System.Drawing.Point(33, 262);
            this.lblServerDB.Name = "lblServerDB";
            this.lblServerDB.Size = new System.Drawing.Size(101, 17);
            this.lblServerDB.TabIndex = 7;
            this.lblServerDB.Text = "Server/Database:";
            // 
            // lblLicenseData
            // 
            this.lblLicenseData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLicenseData.Appearance.Options.UseFont = true;
            this.lblLicenseData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLicenseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseData.Location = new System.Drawing.Point(150, 64);
            this.lblLicenseData.Name = "lblLicenseData";
            this.lblLicenseData.Size = new System.Drawing.Size(685, 17);
            this.lblLicenseData.TabIndex = 8;
            this.lblLicenseData.Text = "License Data";
            this.lblLicenseData.Click += new System.EventHandler(this.lblLicenseData_Click);
            // 
            // lblSupportData
            // 
            this.lblSupportData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSupportData.Appearance.Options.UseFont = true;
            this.lblSupportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupportData.Location = new System.Drawing.Point(150, 97);
            this.lblSupportData.Name = "lblSupportData";
            this.lblSupportData.Size = new System.Drawing.Size(685, 17);
            this.lblSupportData.TabIndex = 9;
            this.lblSupportData.Text = "Support Data";
            // 
            // lblFeaturesData
            // 
            this.lblFeaturesData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFeaturesData.Appearance.Options.UseFont = true;
            this.lblFeaturesData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFeaturesData.Location = new System.Drawing.Point(150, 130);
            this.lblFeaturesData.Name = "lblFeaturesData";
            this.lblFeaturesData.Size = new System.Drawing.Size(685, 17);
            this.lblFeaturesData.TabIndex = 10;
            this.lblFeaturesData.Text = "Features Data";
            // 
            // lblCurrentUserData
            // 
            this.lblCurrentUserData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblCurrentUserData.Appearance.Options.UseFont = true;
            this.lblCurrentUserData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentUserData.Location = new System.Drawing.Point(150, 163);
            this.lblCurrentUserData.Name = "lblCurrentUserData";
            this.lblCurrentUserData.Size = new System.Drawing.Size(685, 17);
            this.lblCurrentUserData.TabIndex = 11;
            this.lblCurrentUserData.Text = "Current User Data";
            // 
            // lblVersionData
            // 
            this.lblVersionData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblVersionData.Appearance.Options.UseFont = true;
            this.lblVersionData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersionData.Location = new System.Drawing.Point(150, 196);
            this.lblVersionData.Name = "lblVersionData";
            this.lblVersionData.Size = new System.Drawing.Size(685, 17);
            this.lblVersionData.TabIndex = 12;
            this.lblVersionData.Text = "Version Data";
            // 
            // lblDBEngineData
            // 
            this.lblDBEngineData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDBEngineData.Appearance.Options.UseFont = true;
            this.lblDBEngineData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDBEngineData.Location = new System.Drawing.Point(150, 229);
            this.lblDBEngineData.Name = "lblDBEngineData";
            this.lblDBEngineData.Size = new System.Drawing.Size(685, 17);
            this.lblDBEngineData.TabIndex = 13;
            this.lblDBEngineData.Text = "Database Engine Data";
            // 
            // lblServerDBData
            // 
            this.lblServerDBData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblServerDBData.Appearance.Options.UseFont = true;
            this.lblServerDBData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblServerDBData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerDBData.Location = new System.Drawing.Point(150, 262);
            this.lblServerDBData.Name = "lblServerDBData";
            this.lblServerDBData.Size = new System.Drawing.Size(685, 17);
            this.lblServerDBData.TabIndex = 14;
            this.lblServerDBData.Text = "Server/Database Data";
            this.lblServerDBData.Click += new System.EventHandler(this.lblServerDBData_Click);
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl3.TabIndex = 12;
            // 
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            this.backstageViewClientControl4.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl4.TabIndex = 13;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.recentItemControl1);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl1.TabIndex = 10;
            // 
            // recentItemControl1
            // 
            this.recentItemControl1.DefaultContentPanel = this.recentStackPanel1;
            this.recentItemControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl1.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl1.MainPanel = this.recentStackPanel2;
            this.recentItemControl1.Name = "recentItemControl1";
            this.recentItemControl1.SelectedTab = null;
            this.recentItemControl1.Size = new System.Drawing.Size(868, 517);
            this.recentItemControl1.SplitterPosition = 400;
            this.recentItemControl1.TabIndex = 1;
            this.recentItemControl1.Title = "Log Files";
            // 
            // recentStackPanel1
            // 
            this.recentStackPanel1.Name = "recentStackPanel1";
            this.recentStackPanel1.SelectedItem = null;
            // 
            // recentStackPanel2
            // 
            this.recentStackPanel2.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinAppLog,
            this.rpinDataPortLog,
            this.rpinOPCDDELog,
            this.rpinImportLog,
            this.rpinInstallLog});
            this.recentStackPanel2.Name = "recentStackPanel2";
            this.recentStackPanel2.SelectedItem = null;
            // 
            // rpinAppLog
            // 
            this.rpinAppLog.Caption = "Application Log";
            this.rpinAppLog.Description = null;
            this.rpinAppLog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinAppLog.Glyph")));
            this.rpinAppLog.Name = "rpinAppLog";
            this.rpinAppLog.SuperTip = null;
            this.rpinAppLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinAppLog_ItemClick);
            // 
            // rpinDataPortLog
            // 
            this.rpinDataPortLog.Caption = "DataPort Log";
            this.rpinDataPortLog.Description = null;
            this.rpinDataPortLog.Name = "rpinDataPortLog";
            this.rpinDataPortLog.SuperTip = null;
            this.rpinDataPortLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinDataPortLog_ItemClick);
            // 
            // rpinOPCDDELog
            // 
            this.rpinOPCDDELog.Caption = "OPC/DDE Log";
            this.rpinOPCDDELog.Description = null;
            this.rpinOPCDDELog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinOPCDDELog.Glyph")));
            this.rpinOPCDDELog.Name = "rpinOPCDDELog";
            this.rpinOPCDDELog.SuperTip = null;
            this.rpinOPCDDELog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinOPCDDELog_ItemClick);
            // 
            // rpinImportLog
            // 
            this.rpinImportLog.Caption = "Import Log";
            this.rpinImportLog.Description = null;
            this.rpinImportLog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinImportLog.Glyph")));
            this.rpinImportLog.Name = "rpinImportLog";
            this.rpinImportLog.SuperTip = null;
            this.rpinImportLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinImportLog_ItemClick);
            // 
            // rpinInstallLog
            // 
            this.rpinInstallLog.Caption = "Installation Log";
            this.rpinInstallLog.Description = null;
            this.rpinInstallLog.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinInstallLog.Glyph")));
            this.rpinInstallLog.Name = "rpinInstallLog";
            this.rpinInstallLog.SuperTip = null;
            this.rpinInstallLog.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinInstallLog_ItemClick);
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.recentItemControl2);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl2.TabIndex = 11;
            // 
            // recentItemControl2
            // 
            this.recentItemControl2.DefaultContentPanel = this.recentStackPanel3;
            this.recentItemControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl2.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl2.MainPanel = this.recentStackPanel4;
            this.recentItemControl2.Name = "recentItemControl2";
            this.recentItemControl2.SelectedTab = null;
            this.recentItemControl2.Size = new System.Drawing.Size(868, 517);
            this.recentItemControl2.SplitterPosition = 400;
            this.recentItemControl2.TabIndex = 1;
            this.recentItemControl2.Title = "Manuals";
            // 
            // recentStackPanel3
            // 
            this.recentStackPanel3.Name = "recentStackPanel3";
            this.recentStackPanel3.SelectedItem = null;
            // 
            // recentStackPanel4
            // 
            this.recentStackPanel4.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rpinAppManual,
            this.rpinDataPortManual,
            this.rpinReportDesignerManual});
            this.recentStackPanel4.Name = "recentStackPanel4";
            this.recentStackPanel4.SelectedItem = null;
            // 
            // rpinAppManual
            // 
            this.rpinAppManual.Caption = "Application Manual";
            this.rpinAppManual.Description = null;
            this.rpinAppManual.Name = "rpinAppManual";
            this.rpinAppManual.SuperTip = null;
            this.rpinAppManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinAppManual_ItemClick);
            // 
            // rpinDataPortManual
            // 
            this.rpinDataPortManual.Caption = "DataPort Manual";
            this.rpinDataPortManual.Description = null;
            this.rpinDataPortManual.Name = "rpinDataPortManual";
            this.rpinDataPortManual.SuperTip = null;
            this.rpinDataPortManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinDataPortManual_ItemClick);
            // 
            // rpinReportDesignerManual
            // 
            this.rpinReportDesignerManual.Caption = "Report Designer Manual";
            this.rpinReportDesignerManual.Description = null;
            this.rpinReportDesignerManual.Glyph = ((System.Drawing.Image)(resources.GetObject("rpinReportDesignerManual.Glyph")));
            this.rpinReportDesignerManual.Name = "rpinReportDesignerManual";
            this.rpinReportDesignerManual.SuperTip = null;
            this.rpinReportDesignerManual.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(this.rpinReportDesignerManual_ItemClick);
            // 
            // backstageViewClientControl5
            // 
            this.backstageViewClientControl5.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl5.Name = "backstageViewClientControl5";
            this.backstageViewClientControl5.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl5.TabIndex = 14;
            // 
            // backstageViewClientControl6
            // 
            this.backstageViewClientControl6.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl6.Name = "backstageViewClientControl6";
            this.backstageViewClientControl6.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl6.TabIndex = 15;
            // 
            // backstageViewClientControl7
            // 
            this.backstageViewClientControl7.Location = new System.Drawing.Point(167, 63);
            this.backstageViewClientControl7.Name = "backstageViewClientControl7";
            this.backstageViewClientControl7.Size = new System.Drawing.Size(868, 517);
            this.backstageViewClientControl7.TabIndex = 16;
            // 
            // bstabAppInfo
            // 
            this.bstabAppInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAppInfo.Appearance.Options.UseFont = true;
            this.bstabAppInfo.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAppInfo.AppearanceDisabled.Options.UseFont = true;
            this.bstabAppInfo.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAppInfo.AppearanceHover.Options.UseFont = true;
            this.bstabAppInfo.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAppInfo.AppearanceSelected.Options.UseFont = true;
            this.bstabAppInfo.Caption = "Application Info";
            this.bstabAppInfo.ContentControl = this.bsviewAppInfoClient;
            this.bstabAppInfo.Name = "bstabAppInfo";
            this.bstabAppInfo.Selected = true;
            this.bstabAppInfo.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsviewAppInfo_SelectedChanged);
            // 
            // bstabOpenDB
            // 
            this.bstabOpenDB.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabOpenDB.Appearance.Options.UseFont = true;
            this.bstabOpenDB.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabOpenDB.AppearanceDisabled.Options.UseFont = true;
            this.bstabOpenDB.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabOpenDB.AppearanceHover.Options.UseFont = true;
            this.bstabOpenDB.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabOpenDB.AppearanceSelected.Options.UseFont = true;
            this.bstabOpenDB.Caption = "Open Database";
            this.bstabOpenDB.ContentControl = this.backstageViewClientControl3;
            this.bstabOpenDB.Name = "bstabOpenDB";
            this.bstabOpenDB.Selected = false;
            this.bstabOpenDB.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bstabOpenDB_SelectedChanged);
            // 
            // bstabLoggedDocs
            // 
            this.bstabLoggedDocs.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLoggedDocs.Appearance.Options.UseFont = true;
            this.bstabLoggedDocs.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLoggedDocs.AppearanceDisabled.Options.UseFont = true;
            this.bstabLoggedDocs.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLoggedDocs.AppearanceHover.Options.UseFont = true;
            this.bstabLoggedDocs.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLoggedDocs.AppearanceSelected.Options.UseFont = true;
            this.bstabLoggedDocs.Caption = "Logged Documents";
            this.bstabLoggedDocs.ContentControl = this.backstageViewClientControl4;
            this.bstabLoggedDocs.Name = "bstabLoggedDocs";
            this.bstabLoggedDocs.Selected = false;
            this.bstabLoggedDocs.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bstabLoggedDocs_SelectedChanged);
            // 
            // bstabLogFiles
            // 
            this.bstabLogFiles.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLogFiles.Appearance.Options.UseFont = true;
            this.bstabLogFiles.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLogFiles.AppearanceDisabled.Options.UseFont = true;
            this.bstabLogFiles.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLogFiles.AppearanceHover.Options.UseFont = true;
            this.bstabLogFiles.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabLogFiles.AppearanceSelected.Options.UseFont = true;
            this.bstabLogFiles.Caption = "Log Files";
            this.bstabLogFiles.ContentControl = this.backstageViewClientControl1;
            this.bstabLogFiles.Name = "bstabLogFiles";
            this.bstabLogFiles.Selected = false;
            // 
            // bstabManuals
            // 
            this.bstabManuals.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabManuals.Appearance.Options.UseFont = true;
            this.bstabManuals.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabManuals.AppearanceDisabled.Options.UseFont = true;
            this.bstabManuals.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabManuals.AppearanceHover.Options.UseFont = true;
            this.bstabManuals.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabManuals.AppearanceSelected.Options.UseFont = true;
            this.bstabManuals.Caption = "Manuals";
            this.bstabManuals.ContentControl = this.backstageViewClientControl2;
            this.bstabManuals.Name = "bstabManuals";
            this.bstabManuals.Selected = false;
            // 
            // bstabHelp
            // 
            this.bstabHelp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabHelp.Appearance.Options.UseFont = true;
            this.bstabHelp.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabHelp.AppearanceDisabled.Options.UseFont = true;
            this.bstabHelp.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabHelp.AppearanceHover.Options.UseFont = true;
            this.bstabHelp.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabHelp.AppearanceSelected.Options.UseFont = true;
            this.bstabHelp.Caption = "Help";
            this.bstabHelp.ContentControl = this.backstageViewClientControl5;
            this.bstabHelp.Name = "bstabHelp";
            this.bstabHelp.Selected = false;
            this.bstabHelp.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bstabHelp_SelectedChanged);
            // 
            // bstabAbout
            // 
            this.bstabAbout.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAbout.Appearance.Options.UseFont = true;
            this.bstabAbout.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAbout.AppearanceDisabled.Options.UseFont = true;
            this.bstabAbout.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAbout.AppearanceHover.Options.UseFont = true;
            this.bstabAbout.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabAbout.AppearanceSelected.Options.UseFont = true;
            this.bstabAbout.Caption = "About";
            this.bstabAbout.ContentControl = this.backstageViewClientControl6;
            this.bstabAbout.Name = "bstabAbout";
            this.bstabAbout.Selected = false;
            this.bstabAbout.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bstabAbout_SelectedChanged);
            // 
            // bstabWhatsNew
            // 
            this.bstabWhatsNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabWhatsNew.Appearance.Options.UseFont = true;
            this.bstabWhatsNew.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabWhatsNew.AppearanceDisabled.Options.UseFont = true;
            this.bstabWhatsNew.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabWhatsNew.AppearanceHover.Options.UseFont = true;
            this.bstabWhatsNew.AppearanceSelected.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bstabWhatsNew.AppearanceSelected.Options.UseFont = true;
            this.bstabWhatsNew.Caption = "What\'s New?";
            this.bstabWhatsNew.ContentControl = this.backstageViewClientControl7;
            this.bstabWhatsNew.Name = "bstabWhatsNew";
            this.bstabWhatsNew.Selected = false;
            this.bstabWhatsNew.SelectedChanged += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bstabWhatsNew_SelectedChanged);
            // 
            // bsbtnExit
            // 
            this.bsbtnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.Appearance.Options.UseFont = true;
            this.bsbtnExit.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.AppearanceDisabled.Options.UseFont = true;
            this.bsbtnExit.AppearanceHover.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.AppearanceHover.Options.UseFont = true;
            this.bsbtnExit.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.bsbtnExit.AppearancePressed.Options.UseFont = true;
            this.bsbtnExit.Caption = "Exit";
            this.bsbtnExit.Name = "bsbtnExit";
            this.bsbtnExit.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.bsbtnExit_ItemClick);
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImages.ImageStream")));
            this.smallImages.RegisterAssemblies(new string[] {
        "SharedResources"});
            this.smallImages.Images.SetKeyName(0, "go2tech_16x.png");
            this.smallImages.InsertImage(ZendeLia.Properties.Resources.Key_16x, "Key_16x.png", typeof(global::ZendeLia.Properties.Resources), 1);
            this.smallImages.Images.SetKeyName(1, "Key_16x.png");
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.Caption = "Open";
            this.rbtnOpen.Id = 1;
            this.rbtnOpen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnOpen.ImageOptions.Image")));
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.Text = "Open an existing chart";
            superToolTip1.Items.Add(toolTipItem1);
            this.rbtnOpen.SuperTip = superToolTip1;
            this.rbtnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnOpen_ItemClick);
            // 
            // rbtnNew
            // 
            this.rbtnNew.Caption = "New";
            this.rbtnNew.Id = 2;
            this.rbtnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnNew.ImageOptions.Image")));
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem2.Text = "Start a new chart";
            superToolTip2.Items.Add(toolTipItem2);
            this.rbtnNew.SuperTip = superToolTip2;
            this.rbtnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnNew_ItemClick);
            // 
            // rbtnProperties
            // 
            this.rbtnProperties.Caption = "Properties";
            this.rbtnProperties.Id = 3;
            this.rbtnProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnProperties.ImageOptions.Image")));
            this.rbtnProperties.Name = "rbtnProperties";
            this.rbtnProperties.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem3.Text = "Edit the current chart";
            superToolTip3.Items.Add(toolTipItem3);
            this.rbtnProperties.SuperTip = superToolTip3;
            this.rbtnProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProperties_ItemClick);
            // 
            // rdateStartDate
            // 
            this.rdateStartDate.Caption = "Start Date:";
            this.rdateStartDate.Edit = this.repositoryItemDateEdit1;
            this.rdateStartDate.EditWidth = 100;
            this.rdateStartDate.Id = 4;
            this.rdateStartDate.Name = "rdateStartDate";
            this.rdateStartDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem4.Text = "Select start date";
            superToolTip4.Items.Add(toolTipItem4);
            this.rdateStartDate.SuperTip = superToolTip4;
            this.rdateStartDate.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.rdateStartDate_HiddenEditor);
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit1.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit1.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemDateEdit1.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit1.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 16, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemDateEdit1.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject47, "", null, null, true)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // rdateEndDate
            // 
            this.rdateEndDate.CanOpenEdit = false;
            this.rdateEndDate.Caption = "End Date:";
            this.rdateEndDate.Edit = this.repositoryItemDateEdit2;
            this.rdateEndDate.EditWidth = 100;
            this.rdateEndDate.Id = 5;
            this.rdateEndDate.Name = "rdateEndDate";
            this.rdateEndDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem5.Text = "Select end date";
            superToolTip5.Items.Add(toolTipItem5);
            this.rdateEndDate.SuperTip = superToolTip5;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit2.AllowFocused = false;
            this.repositoryItemDateEdit2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceDropDown.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceDropDown.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceFocused.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.repositoryItemDateEdit2.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", 16, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject48, "", null, null, true)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.ReadOnly = true;
            // 
            // rmenuDisplayRange
            // 
            this.rmenuDisplayRange.Caption = "Display Range";
            this.rmenuDisplayRange.Id = 9;
            this.rmenuDisplayRange.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuDisplayRange.ImageOptions.Image")));
            this.rmenuDisplayRange.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuDisplayRange.ImageOptions.LargeImage")));
            this.rmenuDisplayRange.Name = "rmenuDisplayRange";
            this.rmenuDisplayRange.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem6.Text = "Set the display range for the current chart";
            superToolTip6.Items.Add(toolTipItem6);
            this.rmenuDisplayRange.SuperTip = superToolTip6;
            // 
            // rmenuHourlyInterval
            // 
            this.rmenuHourlyInterval.Caption = "Hourly Interval";
            this.rmenuHourlyInterval.Id = 10;
            this.rmenuHourlyInterval.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuHourlyInterval.ImageOptions.Image")));
            this.rmenuHourlyInterval.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuHourlyInterval.ImageOptions.LargeImage")));
            this.rmenuHourlyInterval.Name = "rmenuHourlyInterval";
            this.rmenuHourlyInterval.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem7.Text = "Set the hourly interval for the current chart";
            superToolTip7.Items.Add(toolTipItem7);
            this.rmenuHourlyInterval.SuperTip = superToolTip7;
            // 
            // rbtnRefresh
            // 
            this.rbtnRefresh.Caption = "Refresh";
            this.rbtnRefresh.Id = 11;
            this.rbtnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRefresh.ImageOptions.Image")));
            this.rbtnRefresh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnRefresh.ImageOptions.LargeImage")));
            this.rbtnRefresh.Name = "rbtnRefresh";
            this.rbtnRefresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem8.Text = "Refresh the current chart";
            superToolTip8.Items.Add(toolTipItem8);
            this.rbtnRefresh.SuperTip = superToolTip8;
            this.rbtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRefresh_ItemClick);
            // 
            // rmenuSave
            // 
            this.rmenuSave.Caption = "Save";
            this.rmenuSave.Id = 15;
            this.rmenuSave.Name = "rmenuSave";
            // 
            // rbtnSave
            // 
            this.rbtnSave.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.rbtnSave.Caption = "Save";
            this.rbtnSave.DropDownControl = this.popupMenuSave;
            this.rbtnSave.Id = 16;
            this.rbtnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSave.ImageOptions.Image")));
            this.rbtnSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnSave.ImageOptions.LargeImage")));
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem9.Text = "Save the current chart";
            superToolTip9.Items.Add(toolTipItem9);
            this.rbtnSave.SuperTip = superToolTip9;
            this.rbtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSave_ItemClick);
            // 
            // popupMenuSave
            // 
            this.popupMenuSave.ItemLinks.Add(this.rbtnSaveAs);
            this.popupMenuSave.Name = "popupMenuSave";
            this.popupMenuSave.Ribbon = this.ribbon;
            // 
            // rbtnSaveAs
            // 
            this.rbtnSaveAs.Caption = "Save As...";
            this.rbtnSaveAs.Id = 18;
            this.rbtnSaveAs.Name = "rbtnSaveAs";
            this.rbtnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSaveAs_ItemClick);
            // 
            // rmenuChartType
            // 
            this.rmenuChartType.Caption = "Gallery";
            this.rmenuChartType.DropDownControl = this.commandBarGalleryDropDown1;
            this.rmenuChartType.Enabled = false;
            this.rmenuChartType.Id = 1;
            this.rmenuChartType.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuChartType.ImageOptions.Image")));
            this.rmenuChartType.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuChartType.ImageOptions.LargeImage")));
            this.rmenuChartType.Name = "rmenuChartType";
            this.rmenuChartType.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // commandBarGalleryDropDown1
            // 
            this.commandBarGalleryDropDown1.Gallery.AllowFilter = false;
            this.commandBarGalleryDropDown1.Gallery.ColumnCount = 4;
            chartControlCommandGalleryItemGroup2DColumn1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createBarChartItem1,
            createFullStackedBarChartItem1,
            createSideBySideFullStackedBarChartItem1,
            createSideBySideStackedBarChartItem1,
            createStackedBarChartItem1});
            chartControlCommandGalleryItemGroup3DColumn1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createBar3DChartItem1,
            createFullStackedBar3DChartItem1,
            createManhattanBarChartItem1,
            createSideBySideFullStackedBar3DChartItem1,
            createSideBySideStackedBar3DChartItem1,
            createStackedBar3DChartItem1});
            chartControlCommandGalleryItemGroupCylinderColumn1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createCylinderBar3DChartItem1,
            createCylinderFullStackedBar3DChartItem1,
            createCylinderManhattanBarChartItem1,
            createCylinderSideBySideFullStackedBar3DChartItem1,
            createCylinderSideBySideStackedBar3DChartItem1,
            createCylinderStackedBar3DChartItem1});
            chartControlCommandGalleryItemGroupConeColumn1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createConeBar3DChartItem1,
            createConeFullStackedBar3DChartItem1,
            createConeManhattanBarChartItem1,
            createConeSideBySideFullStackedBar3DChartItem1,
            createConeSideBySideStackedBar3DChartItem1,
            createConeStackedBar3DChartItem1});
            chartControlCommandGalleryItemGroupPyramidColumn1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createPyramidBar3DChartItem1,
            createPyramidFullStackedBar3DChartItem1,
            createPyramidManhattanBarChartItem1,
            createPyramidSideBySideFullStackedBar3DChartItem1,
            createPyramidSideBySideStackedBar3DChartItem1,
            createPyramidStackedBar3DChartItem1});
            chartControlCommandGalleryItemGroup2DLine1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createLineChartItem1,
            createFullStackedLineChartItem1,
            createSplineChartItem1,
            createStackedLineChartItem1,
            createStepLineChartItem1});
            chartControlCommandGalleryItemGroup3DLine1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createLine3DChartItem1,
            createFullStackedLine3DChartItem1,
            createSpline3DChartItem1,
            createStackedLine3DChartItem1,
            createStepLine3DChartItem1});
            chartControlCommandGalleryItemGroup2DPie1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createPieChartItem1,
            createDoughnutChartItem1,
            createNestedDoughnutChartItem1});
            chartControlCommandGalleryItemGroup3DPie1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createPie3DChartItem1,
            createDoughnut3DChartItem1});
            chartControlCommandGalleryItemGroup2DBar1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createRotatedBarChartItem1,
            createRotatedFullStackedBarChartItem1,
            createRotatedSideBySideFullStackedBarChartItem1,
            createRotatedSideBySideStackedBarChartItem1,
            createRotatedStackedBarChartItem1});
            chartControlCommandGalleryItemGroup2DArea1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createAreaChartItem1,
            createFullStackedAreaChartItem1,
            createFullStackedSplineAreaChartItem1,
            createFullStackedStepAreaChartItem1,
            createSplineAreaChartItem1,
            createStackedAreaChartItem1,
            createStackedStepAreaChartItem1,
            createStackedSplineAreaChartItem1,
            createStepAreaChartItem1});
            chartControlCommandGalleryItemGroup3DArea1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createArea3DChartItem1,
            createFullStackedArea3DChartItem1,
            createFullStackedSplineArea3DChartItem1,
            createSplineArea3DChartItem1,
            createStackedArea3DChartItem1,
            createStackedSplineArea3DChartItem1,
            createStepArea3DChartItem1});
            chartControlCommandGalleryItemGroupPoint1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createPointChartItem1,
            createBubbleChartItem1});
            chartControlCommandGalleryItemGroupFunnel1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createFunnelChartItem1,
            createFunnel3DChartItem1});
            chartControlCommandGalleryItemGroupRadar1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            createRadarPointChartItem1,
            createRadarLineChartItem1,
            createRadarAreaChartItem1});
            this.commandBarGalleryDropDown1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            chartControlCommandGalleryItemGroup2DColumn1,
            chartControlCommandGalleryItemGroup3DColumn1,
            chartControlCommandGalleryItemGroupCylinderColumn1,
            chartControlCommandGalleryItemGroupConeColumn1,
            chartControlCommandGalleryItemGroupPyramidColumn1,
            chartControlCommandGalleryItemGroup2DLine1,
            chartControlCommandGalleryItemGroup3DLine1,
            chartControlCommandGalleryItemGroup2DPie1,
            chartControlCommandGalleryItemGroup3DPie1,
            chartControlCommandGalleryItemGroup2DBar1,
            chartControlCommandGalleryItemGroup2DArea1,
            chartControlCommandGalleryItemGroup3DArea1,
            chartControlCommandGalleryItemGroupPoint1,
            chartControlCommandGalleryItemGroupFunnel1,
            chartControlCommandGalleryItemGroupRadar1});
            this.commandBarGalleryDropDown1.Gallery.ImageSize = new System.Drawing.Size(32, 32);
            this.commandBarGalleryDropDown1.Gallery.RowCount = 10;
            this.commandBarGalleryDropDown1.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.commandBarGalleryDropDown1.Name = "commandBarGalleryDropDown1";
            this.commandBarGalleryDropDown1.Ribbon = this.ribbon;
            // 
            // rmenuSwitch
            // 
            this.rmenuSwitch.Caption = "Switch";
            this.rmenuSwitch.Id = 26;
            this.rmenuSwitch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuSwitch.ImageOptions.Image")));
            this.rmenuSwitch.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuSwitch.ImageOptions.LargeImage")));
            this.rmenuSwitch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rmdiChildList)});
            this.rmenuSwitch.Name = "rmenuSwitch";
            this.rmenuSwitch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem10.Text = "Switch between open charts";
            superToolTip10.Items.Add(toolTipItem10);
            this.rmenuSwitch.SuperTip = superToolTip10;
            // 
            // rmdiChildList
            // 
            this.rmdiChildList.Caption = "MDI children";
            this.rmdiChildList.Id = 28;
            this.rmdiChildList.Name = "rmdiChildList";
            // 
            // rmenuArrange
            // 
            this.rmenuArrange.Caption = "Arrange";
            this.rmenuArrange.Id = 29;
            this.rmenuArrange.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuArrange.ImageOptions.Image")));
            this.rmenuArrange.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuArrange.ImageOptions.LargeImage")));
            this.rmenuArrange.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnCascade),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnTileHorz),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnTileVert),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnArrangeIcons),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnMinimizeAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnRestoreAll)});
            this.rmenuArrange.Name = "rmenuArrange";
            this.rmenuArrange.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem11.Text = "Arrange open charts";
            superToolTip11.Items.Add(toolTipItem11);
            this.rmenuArrange.SuperTip = superToolTip11;
            this.rmenuArrange.Popup += new System.EventHandler(this.rmenuArrange_Popup);
            // 
            // rbtnCascade
            // 
            this.rbtnCascade.Caption = "Cascade";
            this.rbtnCascade.Id = 1;
            this.rbtnCascade.Name = "rbtnCascade";
            this.rbtnCascade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCascade_ItemClick);
            // 
            // rbtnTileHorz
            // 
            this.rbtnTileHorz.Caption = "Tile Horizontally";
            this.rbtnTileHorz.Id = 2;
            this.rbtnTileHorz.Name = "rbtnTileHorz";
            this.rbtnTileHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTileHorz_ItemClick);
            // 
            // rbtnTileVert
            // 
            this.rbtnTileVert.Caption = "Tile Vertically";
            this.rbtnTileVert.Id = 3;
            this.rbtnTileVert.Name = "rbtnTileVert";
            this.rbtnTileVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnTileVert_ItemClick);
            // 
            // rbtnArrangeIcons
            // 
            this.rbtnArrangeIcons.Caption = "Arrange Icons";
            this.rbtnArrangeIcons.Id = 4;
            this.rbtnArrangeIcons.Name = "rbtnArrangeIcons";
            this.rbtnArrangeIcons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnArrangeIcons_ItemClick);
            // 
            // rbtnMinimizeAll
            // 
            this.rbtnMinimizeAll.Caption = "Minimize All";
            this.rbtnMinimizeAll.Id = 5;
            this.rbtnMinimizeAll.Name = "rbtnMinimizeAll";
            this.rbtnMinimizeAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnMinimizeAll_ItemClick);
            // 
            // rbtnRestoreAll
            // 
            this.rbtnRestoreAll.Caption = "Restore All";
            this.rbtnRestoreAll.Id = 6;
            this.rbtnRestoreAll.Name = "rbtnRestoreAll";
            this.rbtnRestoreAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRestoreAll_ItemClick);
            // 
            // rbtnCloseAll
            // 
            this.rbtnCloseAll.Caption = "Close All";
            this.rbtnCloseAll.Id = 30;
            this.rbtnCloseAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCloseAll.ImageOptions.Image")));
            this.rbtnCloseAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnCloseAll.ImageOptions.LargeImage")));
            this.rbtnCloseAll.Name = "rbtnCloseAll";
            this.rbtnCloseAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem12.Text = "Close all open charts";
            superToolTip12.Items.Add(toolTipItem12);
            this.rbtnCloseAll.SuperTip = superToolTip12;
            this.rbtnCloseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnCloseAll_ItemClick);
            // 
            // rbtnGo2Tech
            // 
            this.rbtnGo2Tech.Caption = "Go2Tech";
            this.rbtnGo2Tech.Id = 7;
            this.rbtnGo2Tech.ImageOptions.ImageIndex = 0;
            this.rbtnGo2Tech.ImageOptions.LargeImageIndex = 0;
            this.rbtnGo2Tech.Name = "rbtnGo2Tech";
            this.rbtnGo2Tech.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem13.Text = "Open Go2Tech web page";
            superToolTip13.Items.Add(toolTipItem13);
            this.rbtnGo2Tech.SuperTip = superToolTip13;
            this.rbtnGo2Tech.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnGo2Tech_ItemClick);
            // 
            // rbtnEmail
            // 
            this.rbtnEmail.Caption = "Send Email";
            this.rbtnEmail.Id = 8;
            this.rbtnEmail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.ImageOptions.Image")));
            this.rbtnEmail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnEmail.ImageOptions.LargeImage")));
            this.rbtnEmail.Name = "rbtnEmail";
            this.rbtnEmail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem14.Text = "Send Email to ZendeLia";
            superToolTip14.Items.Add(toolTipItem14);
            this.rbtnEmail.SuperTip = superToolTip14;
            this.rbtnEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEmail_ItemClick);
            // 
            // rbtnWebsite
            // 
            this.rbtnWebsite.Caption = "Visit Website";
            this.rbtnWebsite.Id = 9;
            this.rbtnWebsite.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnWebsite.ImageOptions.Image")));
            this.rbtnWebsite.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnWebsite.ImageOptions.LargeImage")));
            this.rbtnWebsite.Name = "rbtnWebsite";
            this.rbtnWebsite.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem15.Text = "Open ZendeLia website";
            superToolTip15.Items.Add(toolTipItem15);
            this.rbtnWebsite.SuperTip = superToolTip15;
            this.rbtnWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnWebsite_ItemClick);
            // 
            // reditPrevNext
            // 
            this.reditPrevNext.Edit = this.repositoryItemButtonEdit;
            this.reditPrevNext.EditValue = "";
            this.reditPrevNext.EditWidth = 157;
            this.reditPrevNext.Id = 10;
            this.reditPrevNext.Name = "reditPrevNext";
            this.reditPrevNext.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem16.Text = "Navigate date range";
            superToolTip16.Items.Add(toolTipItem16);
            this.reditPrevNext.SuperTip = superToolTip16;
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AllowFocused = false;
            this.repositoryItemButtonEdit.AllowMouseWheel = false;
            this.repositoryItemButtonEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.Appearance.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemButtonEdit.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            serializableAppearanceObject50.Options.UseBackColor = true;
            serializableAppearanceObject51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            serializableAppearanceObject51.Options.UseBackColor = true;
            serializableAppearanceObject52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            serializableAppearanceObject52.Options.UseBackColor = true;
            serializableAppearanceObject54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            serializableAppearanceObject54.Options.UseBackColor = true;
            serializableAppearanceObject55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            serializableAppearanceObject55.Options.UseBackColor = true;
            serializableAppearanceObject56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            serializableAppearanceObject56.Options.UseBackColor = true;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Previous", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit.Buttons"))), "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject49, serializableAppearanceObject50, serializableAppearanceObject51, serializableAppearanceObject52, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Next", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleRight, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit.Buttons1"))), "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject53, serializableAppearanceObject54, serializableAppearanceObject55, serializableAppearanceObject56, "", null, null, true)});
            this.repositoryItemButtonEdit.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rbtnLicense
            // 
            this.rbtnLicense.Caption = "License #";
            this.rbtnLicense.Id = 11;
            this.rbtnLicense.ImageOptions.ImageIndex = 1;
            this.rbtnLicense.ImageOptions.LargeImageIndex = 1;
            this.rbtnLicense.Name = "rbtnLicense";
            this.rbtnLicense.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem17.Text = "Enter a new keycode";
            superToolTip17.Items.Add(toolTipItem17);
            this.rbtnLicense.SuperTip = superToolTip17;
            this.rbtnLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLicense_ItemClick);
            // 
            // rbtnUpdates
            // 
            this.rbtnUpdates.Caption = "Check for Updates";
            this.rbtnUpdates.Id = 12;
            this.rbtnUpdates.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnUpdates.ImageOptions.Image")));
            this.rbtnUpdates.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnUpdates.ImageOptions.LargeImage")));
            this.rbtnUpdates.Name = "rbtnUpdates";
            this.rbtnUpdates.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem18.Text = "Check for program updates";
            superToolTip18.Items.Add(toolTipItem18);
            this.rbtnUpdates.SuperTip = superToolTip18;
            this.rbtnUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnUpdates_ItemClick);
            // 
            // rbtnFileVersions
            // 
            this.rbtnFileVersions.Caption = "File Versions";
            this.rbtnFileVersions.Id = 13;
            this.rbtnFileVersions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnFileVersions.ImageOptions.Image")));
            this.rbtnFileVersions.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFileVersions.ImageOptions.LargeImage")));
            this.rbtnFileVersions.Name = "rbtnFileVersions";
            this.rbtnFileVersions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem19.Text = "Check file versions";
            superToolTip19.Items.Add(toolTipItem19);
            this.rbtnFileVersions.SuperTip = superToolTip19;
            this.rbtnFileVersions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnFileVersions_ItemClick);
            // 
            // rstaticClock
            // 
            this.rstaticClock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.rstaticClock.Caption = "Clock";
            this.rstaticClock.Id = 14;
            this.rstaticClock.Name = "rstaticClock";
            this.rstaticClock.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // rbtnAdvancedProperties
            // 
            this.rbtnAdvancedProperties.Caption = "Advanced Properties";
            this.rbtnAdvancedProperties.Id = 2;
            this.rbtnAdvancedProperties.Name = "rbtnAdvancedProperties";
            this.rbtnAdvancedProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnAdvancedProperties_ItemClick);
            // 
            // rbtnBackgroundColor
            // 
            this.rbtnBackgroundColor.Caption = "Background";
            this.rbtnBackgroundColor.Id = 6;
            this.rbtnBackgroundColor.Name = "rbtnBackgroundColor";
            // 
            // rbtnChartColor
            // 
            this.rbtnChartColor.Caption = "Chart";
            this.rbtnChartColor.Id = 7;
            this.rbtnChartColor.Name = "rbtnChartColor";
            // 
            // rbtnLegendColor
            // 
            this.rbtnLegendColor.Caption = "Legend";
            this.rbtnLegendColor.Id = 8;
            this.rbtnLegendColor.Name = "rbtnLegendColor";
            // 
            // rbtnChangePalette
            // 
            this.rbtnChangePalette.Caption = "Palette";
            this.rbtnChangePalette.DropDownControl = this.paletteGalleryDropDown;
            this.rbtnChangePalette.Enabled = false;
            this.rbtnChangePalette.Id = 6;
            this.rbtnChangePalette.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnChangePalette.ImageOptions.Image")));
            this.rbtnChangePalette.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnChangePalette.ImageOptions.LargeImage")));
            this.rbtnChangePalette.Name = "rbtnChangePalette";
            this.rbtnChangePalette.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // paletteGalleryDropDown
            // 
            this.paletteGalleryDropDown.Gallery.AllowFilter = false;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseFont = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseTextOptions = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseFont = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseTextOptions = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Pressed.Options.UseFont = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Pressed.Options.UseTextOptions = true;
            this.paletteGalleryDropDown.Gallery.Appearance.ItemDescriptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paletteGalleryDropDown.Gallery.ColumnCount = 1;
            this.paletteGalleryDropDown.Gallery.ImageSize = new System.Drawing.Size(160, 10);
            this.paletteGalleryDropDown.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            this.paletteGalleryDropDown.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            skinPaddingEdges1.Bottom = -3;
            skinPaddingEdges1.Top = -3;
            this.paletteGalleryDropDown.Gallery.ItemImagePadding = skinPaddingEdges1;
            skinPaddingEdges2.Bottom = -3;
            skinPaddingEdges2.Top = -3;
            this.paletteGalleryDropDown.Gallery.ItemTextPadding = skinPaddingEdges2;
            this.paletteGalleryDropDown.Gallery.RowCount = 10;
            this.paletteGalleryDropDown.Gallery.ShowGroupCaption = false;
            this.paletteGalleryDropDown.Gallery.ShowItemText = true;
            this.paletteGalleryDropDown.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.paletteGalleryDropDown.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.paletteGalleryDropDown_Gallery_ItemClick);
            this.paletteGalleryDropDown.Manager = this.ribbon.Manager;
            this.paletteGalleryDropDown.Name = "paletteGalleryDropDown";
            this.paletteGalleryDropDown.Ribbon = this.ribbon;
            // 
            // rbtnChangeAppearance
            // 
            this.rbtnChangeAppearance.Caption = "Appearance";
            this.rbtnChangeAppearance.DropDownControl = this.commandBarGalleryDropDown8;
            this.rbtnChangeAppearance.Enabled = false;
            this.rbtnChangeAppearance.Id = 8;
            this.rbtnChangeAppearance.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnChangeAppearance.ImageOptions.Image")));
            this.rbtnChangeAppearance.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnChangeAppearance.ImageOptions.LargeImage")));
            this.rbtnChangeAppearance.Name = "rbtnChangeAppearance";
            this.rbtnChangeAppearance.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // commandBarGalleryDropDown8
            // 
            this.commandBarGalleryDropDown8.Gallery.AllowFilter = false;
            this.commandBarGalleryDropDown8.Gallery.ColumnCount = 7;
            this.commandBarGalleryDropDown8.Gallery.ImageSize = new System.Drawing.Size(80, 50);
            this.commandBarGalleryDropDown8.Gallery.RowCount = 4;
            this.commandBarGalleryDropDown8.Gallery.ShowGroupCaption = false;
            this.commandBarGalleryDropDown8.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.commandBarGalleryDropDown8.Manager = this.ribbon.Manager;
            this.commandBarGalleryDropDown8.Name = "commandBarGalleryDropDown8";
            this.commandBarGalleryDropDown8.Ribbon = this.ribbon;
            // 
            // rbtnShowCrosshair
            // 
            this.rbtnShowCrosshair.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.rbtnShowCrosshair.Caption = "Show Crosshair";
            this.rbtnShowCrosshair.Id = 17;
            this.rbtnShowCrosshair.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnShowCrosshair.ImageOptions.Image")));
            this.rbtnShowCrosshair.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnShowCrosshair.ImageOptions.LargeImage")));
            this.rbtnShowCrosshair.Name = "rbtnShowCrosshair";
            this.rbtnShowCrosshair.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnShowCrosshair.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnShowCrosshair_DownChanged);
            // 
            // rmenuPrint
            // 
            this.rmenuPrint.Caption = "Print";
            this.rmenuPrint.Id = 21;
            this.rmenuPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuPrint.ImageOptions.Image")));
            this.rmenuPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuPrint.ImageOptions.LargeImage")));
            this.rmenuPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnPreview)});
            this.rmenuPrint.Name = "rmenuPrint";
            this.rmenuPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnPrint
            // 
            this.rbtnPrint.Caption = "Print active chart";
            this.rbtnPrint.Id = 22;
            this.rbtnPrint.Name = "rbtnPrint";
            this.rbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPrint_ItemClick);
            // 
            // rbtnPreview
            // 
            this.rbtnPreview.Caption = "Preview active chart";
            this.rbtnPreview.Id = 23;
            this.rbtnPreview.Name = "rbtnPreview";
            this.rbtnPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnPreview_ItemClick);
            // 
            // rmenuCopyTo
            // 
            this.rmenuCopyTo.Caption = "Copy To";
            this.rmenuCopyTo.Id = 24;
            this.rmenuCopyTo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuCopyTo.ImageOptions.Image")));
            this.rmenuCopyTo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuCopyTo.ImageOptions.LargeImage")));
            this.rmenuCopyTo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnRawData)});
            this.rmenuCopyTo.Name = "rmenuCopyTo";
            this.rmenuCopyTo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnImage
            // 
            this.rbtnImage.Caption = "Image";
            this.rbtnImage.Id = 28;
            this.rbtnImage.Name = "rbtnImage";
            this.rbtnImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnImage_ItemClick);
            // 
            // rbtnRawData
            // 
            this.rbtnRawData.Caption = "Raw Data";
            this.rbtnRawData.Id = 29;
            this.rbtnRawData.Name = "rbtnRawData";
            this.rbtnRawData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnRawData_ItemClick);
            // 
            // rmenuExport
            // 
            this.rmenuExport.Caption = "Export";
            this.rmenuExport.Id = 30;
            this.rmenuExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rmenuExport.ImageOptions.Image")));
            this.rmenuExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rmenuExport.ImageOptions.LargeImage")));
            this.rmenuExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportXLS),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportXLSX),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportRTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnExportMHT)});
            this.rmenuExport.Name = "rmenuExport";
            this.rmenuExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // rbtnExportPDF
            // 
            this.rbtnExportPDF.Caption = "Export to PDF";
            this.rbtnExportPDF.Id = 31;
            this.rbtnExportPDF.Name = "rbtnExportPDF";
            this.rbtnExportPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportPDF_ItemClick);
            // 
            // rbtnExportXLS
            // 
            this.rbtnExportXLS.Caption = "Export to XLS";
            this.rbtnExportXLS.Id = 34;
            this.rbtnExportXLS.Name = "rbtnExportXLS";
            this.rbtnExportXLS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportXLS_ItemClick);
            // 
            // rbtnExportXLSX
            // 
            this.rbtnExportXLSX.Caption = "Export to XLSX";
            this.rbtnExportXLSX.Id = 35;
            this.rbtnExportXLSX.Name = "rbtnExportXLSX";
            this.rbtnExportXLSX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportXLSX_ItemClick);
            // 
            // rbtnExportImage
            // 
            this.rbtnExportImage.Caption = "Export to Image";
            this.rbtnExportImage.Id = 37;
            this.rbtnExportImage.Name = "rbtnExportImage";
            this.rbtnExportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportImage_ItemClick);
            // 
            // rbtnExportHTML
            // 
            this.rbtnExportHTML.Caption = "Export to HTML";
            this.rbtnExportHTML.Id = 32;
            this.rbtnExportHTML.Name = "rbtnExportHTML";
            this.rbtnExportHTML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportHTML_ItemClick);
            // 
            // rbtnExportRTF
            // 
            this.rbtnExportRTF.Caption = "Export to RTF";
            this.rbtnExportRTF.Id = 36;
            this.rbtnExportRTF.Name = "rbtnExportRTF";
            this.rbtnExportRTF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportRTF_ItemClick);
            // 
            // rbtnExportMHT
            // 
            this.rbtnExportMHT.Caption = "Export to MHT";
            this.rbtnExportMHT.Id = 33;
            this.rbtnExportMHT.Name = "rbtnExportMHT";
            this.rbtnExportMHT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExportMHT_ItemClick);
            // 
            // rbtnResetZoom
            // 
            this.rbtnResetZoom.Caption = "Reset Zoom";
            this.rbtnResetZoom.Id = 38;
            this.rbtnResetZoom.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rbtnResetZoom.ImageOptions.Image")));
            this.rbtnResetZoom.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnResetZoom.ImageOptions.LargeImage")));
            this.rbtnResetZoom.Name = "rbtnResetZoom";
            this.rbtnResetZoom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.rbtnResetZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnResetZoom_ItemClick);
            // 
            // largeImages
            // 
            this.largeImages.ImageSize = new Size(32, 32);
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImages.ImageStream")));
            this.largeImages.RegisterAssemblies(new string[] {
        "SharedResources"});
            this.largeImages.Images.SetKeyName(0, "go2tech_32x.png");
            this.largeImages.InsertImage(ZendeLia.Properties.Resources.Key_32x, "Key_32x.png", typeof(global::ZendeLia.Properties.Resources), 1);
            this.largeImages.Images.SetKeyName(1, "Key_32x.png");
            // 
            // rpageChart
            // 
            this.rpageChart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.Charts,
            this.rgroupSave,
            this.rgroupProperties,
            this.rgroupDateRange,
            this.rgroupChartType,
            this.rgroupAppearance,
            this.rgroupOutput,
            this.rgroupArrange});
            this.rpageChart.Name = "rpageChart";
            this.rpageChart.Text = "Chart";
            // 
            // Charts
            // 
            this.Charts.AllowTextClipping = false;
            this.Charts.Glyph = ((System.Drawing.Image)(resources.GetObject("Charts.Glyph")));
            this.Charts.ItemLinks.Add(this.rbtnOpen);
            this.Charts.ItemLinks.Add(this.rbtnNew);
            this.Charts.Name = "Charts";
            this.Charts.ShowCaptionButton = false;
            this.Charts.Text = "Charts";
            // 
            // rgroupSave
            // 
            this.rgroupSave.AllowTextClipping = false;
            this.rgroupSave.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupSave.Glyph")));
            this.rgroupSave.ItemLinks.Add(this.rbtnSave);
            this.rgroupSave.Name = "rgroupSave";
            this.rgroupSave.ShowCaptionButton = false;
            this.rgroupSave.Text = "Save";
            // 
            // rgroupProperties
            // 
            this.rgroupProperties.AllowTextClipping = false;
            this.rgroupProperties.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupProperties.Glyph")));
            this.rgroupProperties.ItemLinks.Add(this.rbtnProperties);
            this.rgroupProperties.Name = "rgroupProperties";
            this.rgroupProperties.ShowCaptionButton = false;
            this.rgroupProperties.Text = "Properties";
            // 
            // rgroupDateRange
            // 
            this.rgroupDateRange.AllowTextClipping = false;
            this.rgroupDateRange.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupDateRange.Glyph")));
            this.rgroupDateRange.ItemLinks.Add(this.rdateStartDate);
            this.rgroupDateRange.ItemLinks.Add(this.rdateEndDate);
            this.rgroupDateRange.ItemLinks.Add(this.reditPrevNext);
            this.rgroupDateRange.ItemLinks.Add(this.rmenuDisplayRange, true);
            this.rgroupDateRange.ItemLinks.Add(this.rmenuHourlyInterval);
            this.rgroupDateRange.ItemLinks.Add(this.rbtnRefresh);
            this.rgroupDateRange.Name = "rgroupDateRange";
            this.rgroupDateRange.ShowCaptionButton = false;
            this.rgroupDateRange.Text = "Date Range";
            // 
            // rgroupChartType
            // 
            this.rgroupChartType.AllowTextClipping = false;
            this.rgroupChartType.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupChartType.Glyph")));
            this.rgroupChartType.ItemLinks.Add(this.rmenuChartType);
            this.rgroupChartType.Name = "rgroupChartType";
            this.rgroupChartType.ShowCaptionButton = false;
            this.rgroupChartType.Text = "Chart Type";
            // 
            // rgroupAppearance
            // 
            this.rgroupAppearance.AllowTextClipping = false;
            this.rgroupAppearance.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupAppearance.Glyph")));
            this.rgroupAppearance.ItemLinks.Add(this.rbtnChangePalette);
            this.rgroupAppearance.ItemLinks.Add(this.rbtnChangeAppearance);
            this.rgroupAppearance.ItemLinks.Add(this.rbtnShowCrosshair);
            this.rgroupAppearance.ItemLinks.Add(this.rbtnResetZoom);
            this.rgroupAppearance.Name = "rgroupAppearance";
            this.rgroupAppearance.ShowCaptionButton = false;
            this.rgroupAppearance.Text = "Appearance";
            // 
            // rgroupOutput
            // 
            this.rgroupOutput.AllowTextClipping = false;
            this.rgroupOutput.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupOutput.Glyph")));
            this.rgroupOutput.ItemLinks.Add(this.rmenuPrint);
            this.rgroupOutput.ItemLinks.Add(this.rmenuCopyTo);
            this.rgroupOutput.ItemLinks.Add(this.rmenuExport);
            this.rgroupOutput.Name = "rgroupOutput";
            this.rgroupOutput.ShowCaptionButton = false;
            this.rgroupOutput.Text = "Output";
            // 
            // rgroupArrange
            // 
            this.rgroupArrange.AllowTextClipping = false;
            this.rgroupArrange.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupArrange.Glyph")));
            this.rgroupArrange.ItemLinks.Add(this.rmenuSwitch);
            this.rgroupArrange.ItemLinks.Add(this.rmenuArrange);
            this.rgroupArrange.ItemLinks.Add(this.rbtnCloseAll);
            this.rgroupArrange.Name = "rgroupArrange";
            this.rgroupArrange.ShowCaptionButton = false;
            this.rgroupArrange.Text = "Arrange";
            // 
            // rpageSupport
            // 
            this.rpageSupport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgroupContact,
            this.rgroupLicense});
            this.rpageSupport.Name = "rpageSupport";
            this.rpageSupport.Text = "Support";
            // 
            // rgroupContact
            // 
            this.rgroupContact.AllowTextClipping = false;
            this.rgroupContact.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupContact.Glyph")));
            this.rgroupContact.ItemLinks.Add(this.rbtnGo2Tech);
            this.rgroupContact.ItemLinks.Add(this.rbtnEmail);
            this.rgroupContact.ItemLinks.Add(this.rbtnWebsite);
            this.rgroupContact.Name = "rgroupContact";
            this.rgroupContact.ShowCaptionButton = false;
            this.rgroupContact.Text = "Contact ZendeLia";
            // 
            // rgroupLicense
            // 
            this.rgroupLicense.Glyph = ((System.Drawing.Image)(resources.GetObject("rgroupLicense.Glyph")));
            this.rgroupLicense.ItemLinks.Add(this.rbtnLicense);
            this.rgroupLicense.ItemLinks.Add(this.rbtnUpdates);
            this.rgroupLicense.ItemLinks.Add(this.rbtnFileVersions);
            this.rgroupLicense.Name = "rgroupLicense";
            this.rgroupLicense.ShowCaptionButton = false;
            this.rgroupLicense.Text = "Licensing/Maintenance";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.rstaticClock);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 736);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1174, 31);
            // 
            // popupMenuProperties
            // 
            this.popupMenuProperties.ItemLinks.Add(this.rbtnAdvancedProperties);
            this.popupMenuProperties.Name = "popupMenuProperties";
            this.popupMenuProperties.Ribbon = this.ribbon;
            // 
            // chartBarController
            // 
            this.chartBarController.BarItems.Add(this.rbtnChangePalette);
            this.chartBarController.BarItems.Add(this.rmenuChartType);
            this.chartBarController.BarItems.Add(this.rbtnChangeAppearance);
            // 
            // frmChartsMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1174, 767);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.backstageView);
            this.Controls.Add(this.ribbon);
            this.IsMdiContainer = true;
            this.Name = "frmChartsMain";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "frmChartsMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChartsMain_FormClosing);
            this.Load += new System.EventHandler(this.frmChartsMain_Load);
            this.Shown += new System.EventHandler(this.frmChartsMain_Shown);
            this.Resize += new System.EventHandler(this.frmChartsMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageView)).EndInit();
            this.backstageView.ResumeLayout(false);
            this.bsviewAppInfoClient.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).EndInit();
            this.backstageViewClientControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paletteGalleryDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
