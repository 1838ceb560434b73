namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {

        public static string frm_Print_GridLines
        {
            get
            {
                return ResourceManager.GetString("frm_Print_GridLines", resourceCulture);
            }
        }

        public static string frm_Print_Help
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Help", resourceCulture);
            }
        }

        public static string frm_Print_Include
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Include", resourceCulture);
            }
        }

        public static string frm_Print_Landscape
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Landscape", resourceCulture);
            }
        }

        public static string frm_Print_Orientation
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Orientation", resourceCulture);
            }
        }

        public static string frm_Print_PageSize
        {
            get
            {
                return ResourceManager.GetString("frm_Print_PageSize", resourceCulture);
            }
        }

        public static string frm_Print_Portrait
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Portrait", resourceCulture);
            }
        }

        public static string frm_Print_Range
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Range", resourceCulture);
            }
        }

        public static string frm_Print_Save
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Save", resourceCulture);
            }
        }

        public static string frm_Print_Selected
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Selected", resourceCulture);
            }
        }

        public static string frm_Print_Status
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Status", resourceCulture);
            }
        }

        public static string frm_Print_Title
        {
            get
            {
                return ResourceManager.GetString("frm_Print_Title", resourceCulture);
            }
        }

        public static string frm_Pvsw_Create
        {
            get
            {
                return ResourceManager.GetString("frm_Pvsw_Create", resourceCulture);
            }
        }

        public static string frm_Pvsw_Database
        {
            get
            {
                return ResourceManager.GetString("frm_Pvsw_Database", resourceCulture);
            }
        }

        public static string frm_Pvsw_Path
        {
            get
            {
                return ResourceManager.GetString("frm_Pvsw_Path", resourceCulture);
            }
        }

        public static string frm_Pvsw_Server
        {
            get
            {
                return ResourceManager.GetString("frm_Pvsw_Server", resourceCulture);
            }
        }

        public static string frm_PvswCreate_Instruction
        {
            get
            {
                return ResourceManager.GetString("frm_PvswCreate_Instruction", resourceCulture);
            }
        }

        public static string frm_PvswLogin_Instruction
        {
            get
            {
                return ResourceManager.GetString("frm_PvswLogin_Instruction", resourceCulture);
            }
        }

        public static string frm_PvswLogin_Title
        {
            get
            {
                return ResourceManager.GetString("frm_PvswLogin_Title", resourceCulture);
            }
        }

        public static string frm_PvswSrvr_Instruction
        {
            get
            {
                return ResourceManager.GetString("frm_PvswSrvr_Instruction", resourceCulture);
            }
        }

        public static string frm_PvswSrvr_Password
        {
            get
            {
                return ResourceManager.GetString("frm_PvswSrvr_Password", resourceCulture);
            }
        }

        public static string frm_PvswSrvr_Title
        {
            get
            {
                return ResourceManager.GetString("frm_PvswSrvr_Title", resourceCulture);
            }
        }

        public static string frm_PvswSrvr_User
        {
            get
            {
                return ResourceManager.GetString("frm_PvswSrvr_User", resourceCulture);
            }
        }

        public static string frm_Sampling_Help
        {
            get
            {
                return ResourceManager.GetString("frm_Sampling_Help", resourceCulture);
            }
        }

        public static string frm_Sampling_Print_Detail
        {
            get
            {
                return ResourceManager.GetString("frm_Sampling_Print_Detail", resourceCulture);
            }
        }

        public static string frm_Sampling_Print_List
        {
            get
            {
                return ResourceManager.GetString("frm_Sampling_Print_List", resourceCulture);
            }
        }

        public static string frm_Septic_Hauling_Print_Detail
        {
            get
            {
                return ResourceManager.GetString("frm_Septic_Hauling_Print_Detail", resourceCulture);
            }
        }

        public static string frm_Septic_Hauling_Print_List
        {
            get
            {
                return ResourceManager.GetString("frm_Septic_Hauling_Print_List", resourceCulture);
            }
        }

        public static string frm_Setup_IpName
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_IpName", resourceCulture);
            }
        }

        public static string frm_Setup_lbl_BillTo
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_lbl_BillTo", resourceCulture);
            }
        }

        public static string frm_Setup_lbl_PurchasingAddresses
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_lbl_PurchasingAddresses", resourceCulture);
            }
        }

        public static string frm_Setup_lbl_ShipTo
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_lbl_ShipTo", resourceCulture);
            }
        }

        public static string frm_Setup_lbl_WOOptions
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_lbl_WOOptions", resourceCulture);
            }
        }

        public static string frm_Setup_Node_Department
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_Node_Department", resourceCulture);
            }
        }

        public static string frm_Setup_Node_Server
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_Node_Server", resourceCulture);
            }
        }

        public static string frm_Setup_Node_Setup
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_Node_Setup", resourceCulture);
            }
        }

        public static string frm_Setup_PortNumber
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_PortNumber", resourceCulture);
            }
        }

        public static string frm_Setup_Server
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_Server", resourceCulture);
            }
        }

        public static string frm_Setup_Title
        {
            get
            {
                return ResourceManager.GetString("frm_Setup_Title", resourceCulture);
            }
        }

        public static string frm_Shortcuts
        {
            get
            {
                return ResourceManager.GetString("frm_Shortcuts", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Address
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Address", resourceCulture);
            }
        }

        public static string frm_SiteDetail_ApprovalNo
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_ApprovalNo", resourceCulture);
            }
        }

        public static string frm_SiteDetail_btnCopyFrom
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_btnCopyFrom", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Contact
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Contact", resourceCulture);
            }
        }

        public static string frm_SiteDetail_County
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_County", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Date
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Date", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Distance
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Distance", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Help
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Help", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Latitude
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Latitude", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Longitude
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Longitude", resourceCulture);
            }
        }

        public static string frm_SiteDetail_MapNo
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_MapNo", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Owner
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Owner", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Remarks
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Remarks", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Restrictions
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Restrictions", resourceCulture);
            }
        }

        public static string frm_SiteDetail_SetAside
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_SetAside", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Slope
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Slope", resourceCulture);
            }
        }

        public static string frm_SiteDetail_SoilTexture
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_SoilTexture", resourceCulture);
            }
        }

        public static string frm_SiteDetail_StartDate
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_StartDate", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Status
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Status", resourceCulture);
            }
        }

        public static string frm_SiteDetail_Title
        {
            get
            {
                return ResourceManager.GetString("frm_SiteDetail_Title", resourceCulture);
            }
        }

        public static string frm_SiteOwner_Delete
        {
            get
            {
                return ResourceManager.GetString("frm_SiteOwner_Delete", resourceCulture);
            }
        }

        public static string frm_Surcharge_Title
        {
            get
            {
                return ResourceManager.GetString("frm_Surcharge_Title", resourceCulture);
            }
        }

        public static string frm_TransactionDetail
        {
            get
            {
                return ResourceManager.GetString("frm_TransactionDetail", resourceCulture);
            }
        }

        public static string frm_UserLogin_Help
        {
            get
            {
                return ResourceManager.GetString("frm_UserLogin_Help", resourceCulture);
            }
        }

        public static string frm_UserLogin_Password
        {
            get
            {
                return ResourceManager.GetString("frm_UserLogin_Password", resourceCulture);
            }
        }

        public static string frm_UserLogin_UserName
        {
            get
            {
                return ResourceManager.GetString("frm_UserLogin_UserName", resourceCulture);
            }
        }

        public static string frm_UserSecurity_PageFacility_Help
        {
            get
            {
                return ResourceManager.GetString("frm_UserSecurity_PageFacility_Help", resourceCulture);
            }
        }

        public static string frm_UserSecurity_PageGroups_Help
        {
            get
            {
                return ResourceManager.GetString("frm_UserSecurity_PageGroups_Help", resourceCulture);
            }
        }

        public static string frm_UserSecurity_PageLPs_Help
        {
            get
            {
                return ResourceManager.GetString("frm_UserSecurity_PageLPs_Help", resourceCulture);
            }
        }

        public static string frm_UserSecurity_PageUser_Help
        {
            get
            {
                return ResourceManager.GetString("frm_UserSecurity_PageUser_Help", resourceCulture);
            }
        }

        public static string frm_WOBuilder_Title
        {
            get
            {
                return ResourceManager.GetString("frm_WOBuilder_Title", resourceCulture);
            }
        }

        public static string frm_WOQuickAdd_Title
        {
            get
            {
                return ResourceManager.GetString("frm_WOQuickAdd_Title", resourceCulture);
            }
        }

        public static string frmDeptImportExport_BeginExport
        {
            get
            {
                return ResourceManager.GetString("frmDeptImportExport_BeginExport", resourceCulture);
            }
        }

        public static string frmDeptImportExport_BeginImport
        {
            get
            {
                return ResourceManager.GetString("frmDeptImportExport_BeginImport", resourceCulture);
            }
        }

        public static string frmDeptImportExport_CopyData
        {
            get
            {
                return ResourceManager.GetString("frmDeptImportExport_CopyData", resourceCulture);
            }
        }

        public static string frmDeptImportExport_Export
        {
            get
            {
                return ResourceManager.GetString("frmDeptImportExport_Export", resourceCulture);
            }
        }

        public static string frmDeptImportExport_Import
        {
            get
            {
                return ResourceManager.GetString("frmDeptImportExport_Import", resourceCulture);
            }
        }

        public static string frmDeptImportExport_WriteXML
        {
            get
            {
                return ResourceManager.GetString("frmDeptImportExport_WriteXML", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_AddToArchive
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_AddToArchive", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_BeginExport
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_BeginExport", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_BeginImport
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_BeginImport", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_CopyData
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_CopyData", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_Export
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_Export", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_Import
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_Import", resourceCulture);
            }
        }

        public static string frmFacilityImportExport_WriteXML
        {
            get
            {
                return ResourceManager.GetString("frmFacilityImportExport_WriteXML", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Funnel_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Funnel_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Funnel_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Funnel_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Add_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Add_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Add_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Add_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_AddFolder_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_AddFolder_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_AddFolder_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_AddFolder_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_AddReportSet_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_AddReportSet_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_AddReportSet_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_AddReportSet_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_AnimatedClock_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_AnimatedClock_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Backup_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Backup_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Backup_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Backup_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Calendar_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Calendar_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Calendar_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Calendar_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Clock_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Clock_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ColumnSize_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ColumnSize_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ColumnSize_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ColumnSize_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Connected_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Connected_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Connected_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Connected_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_CurrentValue_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_CurrentValue_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_CurrentValue_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_CurrentValue_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Delete_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Delete_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Delete_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Delete_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_DetailView_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_DetailView_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_DetailView_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_DetailView_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Disconnected_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Disconnected_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Disconnected_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Disconnected_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Edit_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Edit_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Edit_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Edit_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Exit_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Exit_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Exit_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Exit_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_IconView_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_IconView_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_IconView_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_IconView_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Info_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Info_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Info_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Info_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_LinkReport_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_LinkReport_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_LinkReport_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_LinkReport_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_LinkSetup_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_LinkSetup_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_LinkSetup_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_LinkSetup_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ListView_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ListView_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ListView_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ListView_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_LogFile_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_LogFile_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_LogFile_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_LogFile_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Login_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Login_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Login_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Login_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Manual_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Manual_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Manual_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Manual_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_MoveDown_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_MoveDown_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_MoveDown_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_MoveDown_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_MoveUp_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_MoveUp_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_MoveUp_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_MoveUp_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_NewReport_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_NewReport_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_NewReport_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_NewReport_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_OK_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_OK_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_OK_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_OK_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Options_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Options_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Options_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Options_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ProduceReports_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ProduceReports_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ProduceReports_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ProduceReports_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Refresh_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Refresh_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Refresh_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Refresh_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ReportsList_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ReportsList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_ReportsList_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_ReportsList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Restore_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Restore_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Restore_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Restore_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Save_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Save_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Save_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Save_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Schedule_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Schedule_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Schedule_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Schedule_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Select_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Select_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Select_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Select_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_SelectedOnly_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_SelectedOnly_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_SelectedOnly_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_SelectedOnly_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_StartCollection_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_StartCollection_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_StartCollection_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_StartCollection_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Trash_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Trash_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_Trash_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_Trash_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_UnlinkReport_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_UnlinkReport_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Gen2_UnlinkReport_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Gen2_UnlinkReport_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Go2_Icon
        {
            get
            {
                object obj = ResourceManager.GetObject("Go2_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Go2Tech_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Go2Tech_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Go2Tech_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Go2Tech_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Graphing_16x
        {
            get
            {
                object obj = ResourceManager.GetObject("Graphing_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
