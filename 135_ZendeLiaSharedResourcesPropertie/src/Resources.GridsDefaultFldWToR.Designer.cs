namespace ZendeLia.SharedResources.Properties
{
    public partial class Resources
    {
        public static string grd_Default_fldWOIncludeEqComments
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOIncludeEqComments", resourceCulture);
            }
        }

        public static string grd_Default_fldWOIncludeRecentNotes
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOIncludeRecentNotes", resourceCulture);
            }
        }

        public static string grd_Default_fldWOLaborID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOLaborID", resourceCulture);
            }
        }

        public static string grd_Default_fldWOLastEqNotes
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOLastEqNotes", resourceCulture);
            }
        }

        public static string grd_Default_fldWOLastEqTaskNotes
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOLastEqTaskNotes", resourceCulture);
            }
        }

        public static string grd_Default_fldWOMeterID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOMeterID", resourceCulture);
            }
        }

        public static string grd_Default_fldWONum
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWONum", resourceCulture);
            }
        }

        public static string grd_Default_fldWONumber
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWONumber", resourceCulture);
            }
        }

        public static string grd_Default_fldWOPartID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOPartID", resourceCulture);
            }
        }

        public static string grd_Default_fldWOPriorityCode
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOPriorityCode", resourceCulture);
            }
        }

        public static string grd_Default_fldWOPriorityID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOPriorityID", resourceCulture);
            }
        }

        public static string grd_Default_fldWORate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWORate", resourceCulture);
            }
        }

        public static string grd_Default_fldWOReqFileExpDays
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOReqFileExpDays", resourceCulture);
            }
        }

        public static string grd_Default_fldWOReqFileName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOReqFileName", resourceCulture);
            }
        }

        public static string grd_Default_fldWOReqFilePath
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOReqFilePath", resourceCulture);
            }
        }

        public static string grd_Default_fldWORequestGUID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWORequestGUID", resourceCulture);
            }
        }

        public static string grd_Default_fldWORequestHistoryID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWORequestHistoryID", resourceCulture);
            }
        }

        public static string grd_Default_fldWorkstation
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWorkstation", resourceCulture);
            }
        }

        public static string grd_Default_fldWOSubID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOSubID", resourceCulture);
            }
        }

        public static string grd_Default_fldWOTypeCode
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOTypeCode", resourceCulture);
            }
        }

        public static string grd_Default_fldWOTypeID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOTypeID", resourceCulture);
            }
        }

        public static string grd_Default_fldWOUnits
        {
            get
            {
                return ResourceManager.GetString("grd_Default_fldWOUnits", resourceCulture);
            }
        }

        public static string grd_Default_FlowPercent
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FlowPercent", resourceCulture);
            }
        }

        public static string grd_Default_FontBold
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FontBold", resourceCulture);
            }
        }

        public static string grd_Default_FontItalic
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FontItalic", resourceCulture);
            }
        }

        public static string grd_Default_FontName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FontName", resourceCulture);
            }
        }

        public static string grd_Default_FontSize
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FontSize", resourceCulture);
            }
        }

        public static string grd_Default_Footer2Color
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Footer2Color", resourceCulture);
            }
        }

        public static string grd_Default_Footer2Font
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Footer2Font", resourceCulture);
            }
        }

        public static string grd_Default_FooterCenter
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterCenter", resourceCulture);
            }
        }

        public static string grd_Default_FooterCenterColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterCenterColor", resourceCulture);
            }
        }

        public static string grd_Default_FooterCenterFont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterCenterFont", resourceCulture);
            }
        }

        public static string grd_Default_FooterLastPageOnly
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterLastPageOnly", resourceCulture);
            }
        }

        public static string grd_Default_FooterLeft
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterLeft", resourceCulture);
            }
        }

        public static string grd_Default_FooterLeftColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterLeftColor", resourceCulture);
            }
        }

        public static string grd_Default_FooterLeftFont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterLeftFont", resourceCulture);
            }
        }

        public static string grd_Default_FooterRight
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterRight", resourceCulture);
            }
        }

        public static string grd_Default_FooterRightColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterRightColor", resourceCulture);
            }
        }

        public static string grd_Default_FooterRightFont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FooterRightFont", resourceCulture);
            }
        }

        public static string grd_Default_FormulaName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FormulaName", resourceCulture);
            }
        }

        public static string grd_Default_FormulaText
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FormulaText", resourceCulture);
            }
        }

        public static string grd_Default_Frequency
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Frequency", resourceCulture);
            }
        }

        public static string grd_Default_FrequencyType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FrequencyType", resourceCulture);
            }
        }

        public static string grd_Default_FullColumnColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FullColumnColor", resourceCulture);
            }
        }

        public static string grd_Default_FullDescription
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FullDescription", resourceCulture);
            }
        }

        public static string grd_Default_FullName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_FullName", resourceCulture);
            }
        }

        public static string grd_Default_Gallons
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Gallons", resourceCulture);
            }
        }

        public static string grd_Default_GMean
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GMean", resourceCulture);
            }
        }

        public static string grd_Default_GridLines
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GridLines", resourceCulture);
            }
        }

        public static string grd_Default_GroupDescription
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GroupDescription", resourceCulture);
            }
        }

        public static string grd_Default_GroupHeader
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GroupHeader", resourceCulture);
            }
        }

        public static string grd_Default_GroupHeaders
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GroupHeaders", resourceCulture);
            }
        }

        public static string grd_Default_GroupID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GroupID", resourceCulture);
            }
        }

        public static string grd_Default_GroupName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_GroupName", resourceCulture);
            }
        }

        public static string grd_Default_HasViolation
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HasViolation", resourceCulture);
            }
        }

        public static string grd_Default_Hauler
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Hauler", resourceCulture);
            }
        }

        public static string grd_Default_HaulerAddress
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HaulerAddress", resourceCulture);
            }
        }

        public static string grd_Default_Header
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Header", resourceCulture);
            }
        }

        public static string grd_Default_Header2Color
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Header2Color", resourceCulture);
            }
        }

        public static string grd_Default_Header2Font
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Header2Font", resourceCulture);
            }
        }

        public static string grd_Default_HeaderCenter
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderCenter", resourceCulture);
            }
        }

        public static string grd_Default_HeaderCenterColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderCenterColor", resourceCulture);
            }
        }

        public static string grd_Default_HeaderCenterFont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderCenterFont", resourceCulture);
            }
        }

        public static string grd_Default_HeaderDataRange
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderDataRange", resourceCulture);
            }
        }

        public static string grd_Default_HeaderDateRange
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderDateRange", resourceCulture);
            }
        }

        public static string grd_Default_HeaderFirstPageOnly
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderFirstPageOnly", resourceCulture);
            }
        }

        public static string grd_Default_HeaderLeft
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderLeft", resourceCulture);
            }
        }

        public static string grd_Default_HeaderLeftColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderLeftColor", resourceCulture);
            }
        }

        public static string grd_Default_HeaderLeftFont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderLeftFont", resourceCulture);
            }
        }

        public static string grd_Default_HeaderPrintDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderPrintDate", resourceCulture);
            }
        }

        public static string grd_Default_HeaderRight
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderRight", resourceCulture);
            }
        }

        public static string grd_Default_HeaderRightColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderRightColor", resourceCulture);
            }
        }

        public static string grd_Default_HeaderRightFont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HeaderRightFont", resourceCulture);
            }
        }

        public static string grd_Default_Historian
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Historian", resourceCulture);
            }
        }

        public static string grd_Default_HostIP
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HostIP", resourceCulture);
            }
        }

        public static string grd_Default_HostName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HostName", resourceCulture);
            }
        }

        public static string grd_Default_Hourly
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Hourly", resourceCulture);
            }
        }

        public static string grd_Default_HourlyInterval
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HourlyInterval", resourceCulture);
            }
        }

        public static string grd_Default_HourlyType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HourlyType", resourceCulture);
            }
        }

        public static string grd_Default_HRType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_HRType", resourceCulture);
            }
        }

        public static string grd_Default_ID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ID", resourceCulture);
            }
        }

        public static string grd_Default_ImageName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ImageName", resourceCulture);
            }
        }

        public static string grd_Default_Include
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Include", resourceCulture);
            }
        }

        public static string grd_Default_IncludeFac
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IncludeFac", resourceCulture);
            }
        }

        public static string grd_Default_IndustryName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IndustryName", resourceCulture);
            }
        }

        public static string grd_Default_InService
        {
            get
            {
                return ResourceManager.GetString("grd_Default_InService", resourceCulture);
            }
        }

        public static string grd_Default_Intermittent
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Intermittent", resourceCulture);
            }
        }

        public static string grd_Default_IntermittentValues
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IntermittentValues", resourceCulture);
            }
        }

        public static string grd_Default_Inverted
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Inverted", resourceCulture);
            }
        }

        public static string grd_Default_IPv4Address
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IPv4Address", resourceCulture);
            }
        }

        public static string grd_Default_IsDefault
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IsDefault", resourceCulture);
            }
        }

        public static string grd_Default_IsOpcLink
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IsOpcLink", resourceCulture);
            }
        }

        public static string grd_Default_IsWritingToPreviousDay
        {
            get
            {
                return ResourceManager.GetString("grd_Default_IsWritingToPreviousDay", resourceCulture);
            }
        }

        public static string grd_Default_Item
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Item", resourceCulture);
            }
        }

        public static string grd_Default_LabCert
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LabCert", resourceCulture);
            }
        }

        public static string grd_Default_Labor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Labor", resourceCulture);
            }
        }

        public static string grd_Default_Landscape
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Landscape", resourceCulture);
            }
        }

        public static string grd_Default_LastAttempt
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LastAttempt", resourceCulture);
            }
        }

        public static string grd_Default_LastAttemptSuccess
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LastAttemptSuccess", resourceCulture);
            }
        }

        public static string grd_Default_LastAttemptType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LastAttemptType", resourceCulture);
            }
        }

        public static string grd_Default_LastAttemptValue
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LastAttemptValue", resourceCulture);
            }
        }

        public static string grd_Default_LeftMargin
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LeftMargin", resourceCulture);
            }
        }

        public static string grd_Default_Length
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Length", resourceCulture);
            }
        }

        public static string grd_Default_LessThanAsData
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LessThanAsData", resourceCulture);
            }
        }

        public static string grd_Default_License
        {
            get
            {
                return ResourceManager.GetString("grd_Default_License", resourceCulture);
            }
        }

        public static string grd_Default_Limit
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Limit", resourceCulture);
            }
        }

        public static string grd_Default_LinkDesc
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LinkDesc", resourceCulture);
            }
        }

        public static string grd_Default_LinkID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LinkID", resourceCulture);
            }
        }

        public static string grd_Default_LinkName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LinkName", resourceCulture);
            }
        }

        public static string grd_Default_LinkServer
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LinkServer", resourceCulture);
            }
        }

        public static string grd_Default_Location
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Location", resourceCulture);
            }
        }

        public static string grd_Default_LocDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LocDate", resourceCulture);
            }
        }

        public static string grd_Default_LocDesc
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LocDesc", resourceCulture);
            }
        }

        public static string grd_Default_LocGroup
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LocGroup", resourceCulture);
            }
        }

        public static string grd_Default_LocID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LocID", resourceCulture);
            }
        }

        public static string grd_Default_LockedData
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LockedData", resourceCulture);
            }
        }

        public static string grd_Default_LocName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LocName", resourceCulture);
            }
        }

        public static string grd_Default_LocType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LocType", resourceCulture);
            }
        }

        public static string grd_Default_LogDateTime
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LogDateTime", resourceCulture);
            }
        }

        public static string grd_Default_LogID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LogID", resourceCulture);
            }
        }

        public static string grd_Default_LowerLimit
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LowerLimit", resourceCulture);
            }
        }

        public static string grd_Default_LowLimit
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LowLimit", resourceCulture);
            }
        }

        public static string grd_Default_LPName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LPName", resourceCulture);
            }
        }

        public static string grd_Default_LPUsage
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LPUsage", resourceCulture);
            }
        }

        public static string grd_Default_LTType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_LTType", resourceCulture);
            }
        }

        public static string grd_Default_Max
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Max", resourceCulture);
            }
        }

        public static string grd_Default_Max7Day1st
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Max7Day1st", resourceCulture);
            }
        }

        public static string grd_Default_Max7DayCont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Max7DayCont", resourceCulture);
            }
        }

        public static string grd_Default_MaximumLength
        {
            get
            {
                return ResourceManager.GetString("grd_Default_MaximumLength", resourceCulture);
            }
        }

        public static string grd_Default_MethodNum
        {
            get
            {
                return ResourceManager.GetString("grd_Default_MethodNum", resourceCulture);
            }
        }

        public static string grd_Default_MethodType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_MethodType", resourceCulture);
            }
        }

        public static string grd_Default_Metric
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Metric", resourceCulture);
            }
        }

        public static string grd_Default_Min
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Min", resourceCulture);
            }
        }

        public static string grd_Default_Min7Day1st
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Min7Day1st", resourceCulture);
            }
        }

        public static string grd_Default_Min7DayCont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Min7DayCont", resourceCulture);
            }
        }

        public static string grd_Default_MonthLimit
        {
            get
            {
                return ResourceManager.GetString("grd_Default_MonthLimit", resourceCulture);
            }
        }

        public static string grd_Default_Multi
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Multi", resourceCulture);
            }
        }

        public static string grd_Default_Multiple
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Multiple", resourceCulture);
            }
        }

        public static string grd_Default_Name
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Name", resourceCulture);
            }
        }

        public static string grd_Default_Nitrogen
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Nitrogen", resourceCulture);
            }
        }

        public static string grd_Default_NodeClass
        {
            get
            {
                return ResourceManager.GetString("grd_Default_NodeClass", resourceCulture);
            }
        }

        public static string grd_Default_NodeId
        {
            get
            {
                return ResourceManager.GetString("grd_Default_NodeId", resourceCulture);
            }
        }

        public static string grd_Default_None
        {
            get
            {
                return ResourceManager.GetString("grd_Default_None", resourceCulture);
            }
        }

        public static string grd_Default_Note
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Note", resourceCulture);
            }
        }

        public static string grd_Default_NoteDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_NoteDate", resourceCulture);
            }
        }

        public static string grd_Default_NoteID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_NoteID", resourceCulture);
            }
        }

        public static string grd_Default_Notes
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Notes", resourceCulture);
            }
        }

        public static string grd_Default_NoteText
        {
            get
            {
                return ResourceManager.GetString("grd_Default_NoteText", resourceCulture);
            }
        }

        public static string grd_Default_OpcDdeLinkID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OpcDdeLinkID", resourceCulture);
            }
        }

        public static string grd_Default_OpcServerClsId
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OpcServerClsId", resourceCulture);
            }
        }

        public static string grd_Default_OpcServerID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OpcServerID", resourceCulture);
            }
        }

        public static string grd_Default_OpcServerName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OpcServerName", resourceCulture);
            }
        }

        public static string grd_Default_OpcServerProgId
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OpcServerProgId", resourceCulture);
            }
        }

        public static string grd_Default_OperatorName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OperatorName", resourceCulture);
            }
        }

        public static string grd_Default_Order
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Order", resourceCulture);
            }
        }

        public static string grd_Default_OverLimitColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OverLimitColor", resourceCulture);
            }
        }

        public static string grd_Default_Owner
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Owner", resourceCulture);
            }
        }

        public static string grd_Default_OwnerName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_OwnerName", resourceCulture);
            }
        }

        public static string grd_Default_PageNumber
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PageNumber", resourceCulture);
            }
        }

        public static string grd_Default_Pager
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Pager", resourceCulture);
            }
        }

        public static string grd_Default_PageScalingOption
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PageScalingOption", resourceCulture);
            }
        }

        public static string grd_Default_PaperSizeHeight
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PaperSizeHeight", resourceCulture);
            }
        }

        public static string grd_Default_PaperSizeWidth
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PaperSizeWidth", resourceCulture);
            }
        }

        public static string grd_Default_Parameter
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Parameter", resourceCulture);
            }
        }

        public static string grd_Default_ParDecimal
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ParDecimal", resourceCulture);
            }
        }

        public static string grd_Default_ParDesc
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ParDesc", resourceCulture);
            }
        }

        public static string grd_Default_ParID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ParID", resourceCulture);
            }
        }

        public static string grd_Default_ParName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ParName", resourceCulture);
            }
        }

        public static string grd_Default_Parsed
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Parsed", resourceCulture);
            }
        }

        public static string grd_Default_ParType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ParType", resourceCulture);
            }
        }

        public static string grd_Default_ParUnits
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ParUnits", resourceCulture);
            }
        }

        public static string grd_Default_Password
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Password", resourceCulture);
            }
        }

        public static string grd_Default_Percent
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Percent", resourceCulture);
            }
        }

        public static string grd_Default_Periods
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Periods", resourceCulture);
            }
        }

        public static string grd_Default_Permission
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Permission", resourceCulture);
            }
        }

        public static string grd_Default_PermitDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PermitDate", resourceCulture);
            }
        }

        public static string grd_Default_PermitEffDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PermitEffDate", resourceCulture);
            }
        }

        public static string grd_Default_PermitFee
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PermitFee", resourceCulture);
            }
        }

        public static string grd_Default_PermitNumber
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PermitNumber", resourceCulture);
            }
        }

        public static string grd_Default_Pervasive
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Pervasive", resourceCulture);
            }
        }

        public static string grd_Default_Phone
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Phone", resourceCulture);
            }
        }

        public static string grd_Default_PortName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PortName", resourceCulture);
            }
        }

        public static string grd_Default_Position
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Position", resourceCulture);
            }
        }

        public static string grd_Default_PreIndustry
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PreIndustry", resourceCulture);
            }
        }

        public static string grd_Default_PreviousNum
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PreviousNum", resourceCulture);
            }
        }

        public static string grd_Default_PrimaryContact
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PrimaryContact", resourceCulture);
            }
        }

        public static string grd_Default_PrinterState
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PrinterState", resourceCulture);
            }
        }

        public static string grd_Default_PriorityReview
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PriorityReview", resourceCulture);
            }
        }

        public static string grd_Default_ProcessBatch
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ProcessBatch", resourceCulture);
            }
        }

        public static string grd_Default_ProcessCont
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ProcessCont", resourceCulture);
            }
        }

        public static string grd_Default_ProcessName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ProcessName", resourceCulture);
            }
        }

        public static string grd_Default_ProcessType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ProcessType", resourceCulture);
            }
        }

        public static string grd_Default_Production
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Production", resourceCulture);
            }
        }

        public static string grd_Default_Properties
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Properties", resourceCulture);
            }
        }

        public static string grd_Default_Protected
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Protected", resourceCulture);
            }
        }

        public static string grd_Default_PwsIDNum
        {
            get
            {
                return ResourceManager.GetString("grd_Default_PwsIDNum", resourceCulture);
            }
        }

        public static string grd_Default_QACode
        {
            get
            {
                return ResourceManager.GetString("grd_Default_QACode", resourceCulture);
            }
        }

        public static string grd_Default_QCDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_QCDate", resourceCulture);
            }
        }

        public static string grd_Default_QuickNoteColor
        {
            get
            {
                return ResourceManager.GetString("grd_Default_QuickNoteColor", resourceCulture);
            }
        }

        public static string grd_Default_Range
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Range", resourceCulture);
            }
        }

        public static string grd_Default_RangeEnd
        {
            get
            {
                return ResourceManager.GetString("grd_Default_RangeEnd", resourceCulture);
            }
        }

        public static string grd_Default_RangeStart
        {
            get
            {
                return ResourceManager.GetString("grd_Default_RangeStart", resourceCulture);
            }
        }

        public static string grd_Default_RangeType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_RangeType", resourceCulture);
            }
        }

        public static string grd_Default_Reason
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Reason", resourceCulture);
            }
        }

        public static string grd_Default_RecentDate
        {
            get
            {
                return ResourceManager.GetString("grd_Default_RecentDate", resourceCulture);
            }
        }

        public static string grd_Default_Region
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Region", resourceCulture);
            }
        }

        public static string grd_Default_ReleaseNumber
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReleaseNumber", resourceCulture);
            }
        }

        public static string grd_Default_Remark
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Remark", resourceCulture);
            }
        }

        public static string grd_Default_Remarks
        {
            get
            {
                return ResourceManager.GetString("grd_Default_Remarks", resourceCulture);
            }
        }

        public static string grd_Default_ReportGroup
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReportGroup", resourceCulture);
            }
        }

        public static string grd_Default_ReportID
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReportID", resourceCulture);
            }
        }

        public static string grd_Default_ReportName
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReportName", resourceCulture);
            }
        }

        public static string grd_Default_ReportState
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReportState", resourceCulture);
            }
        }

        public static string grd_Default_ReportType
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReportType", resourceCulture);
            }
        }

        public static string grd_Default_ReportVersion
        {
            get
            {
                return ResourceManager.GetString("grd_Default_ReportVersion", resourceCulture);
            }
        }
    }
}
