// Stand-in for combit List & Label 20 (combit.ListLabel20.dll): the enums the project names, with only
// the values its code uses. Values that the code uses as aliases of one another share one number.
using System;

namespace combit.ListLabel20
{
    public enum LlFieldType
    {
        Alpha, Autohide, Boolean, Calendar, Constant, DatatypeDatetime, Date, Date_YMD, Date_yyyymmdd, Date_yyyyMMdd,
        Date_Yyyymmdd, Date_YYYYMMDD, Date8, DateDisplayOnly, DateGerman, DateStringCurrentCulture, Datetime, DateTime,
        FieldText, Format, FtDate, IsDate, LL_BOOLEAN, LL_DATE_YYYYMMDD, LL_NUMERIC, Number, Numeric, Numeric_Integer,
        NumericInt, Print_Q_Date, Q_Date, SingleText, String, SubDateDoFormat, Text, TypeFormulaResultsRow, User_data,
        UserFormat, UserFormatDate, Xml, ZeroFieldTextFormated
    }

    public enum LlAutoMasterMode { AsVariables = 1 }
    public enum LlBoxType { StandardAbort }
    public enum LlDeclareChartRow { LL_DECLARECHARTROW_FOR_OBJECTS = 1 }
    public enum LlDesignerAction { ActionMenu, Layout, MovingToAnotherSection, MovingToParentChild }
    public enum LlExtensionType { Export }

    public enum LlOption
    {
        AddVarsToFields, ConvertCRLF, HelpAvailable, IncrementalPreview, LL_OPTION_USELOCALEDECIMALPOINT, Metric,
        NoNoTableCheck, NoPrinterPathCheck, ProjectBackup, ShowPredefVars, SortVariables, SupportsPrnOptStrExport, Units
    }

    public enum LlOptionString { LibraryHelpFile, LicensingInfo, LL_OPTIONSTR_EXPORTFILELIST, LL_OPTIONSTR_EXPORTS_ALLOWED, LlxPathList }

    // The code builds "rpt_op{(int)o - 1:D2}.lst" from it, so Portrait is 1.
    public enum LlOrientation { Portrait = 1 }

    public enum LlPrinterConfiguration { LL_PRINTERCONFIG_SAVE, LL_PRINTERCONFIG_RESTORE }

    [Flags]
    public enum LlPrintMode { Export = 1, Preview = 2 }

    public enum LlPrintOption { Page, LL_PRNOPT_PAGE = Page, Copies, LL_PRNOPT_COPIES = Copies }

    public enum LlPrintOptionString
    {
        Export, LL_PRNOPTSTR_EXPORT = Export, PrintJobName, LL_PRNOPTSTR_PRINTJOBNAME = PrintJobName, LL_PRNOPTSTR_PRINTDST_FILENAME
    }

    public enum LlProject { Label = 1, List = 2, LL_PROJECT_LIST = List }
    public enum LlRTFContentMode { Raw, Evaluated }
    public enum LlRTFTextMode { Rtf, RTF = Rtf }
    public enum LlStgsysPrintFlag { LL_STGSYSPRINT_USETEMPPRINTERINFO = 1 }
    public enum LlUnits { Millimeter_1_100 }
}
