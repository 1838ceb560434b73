// Stand-in for combit List & Label 20 (combit.ListLabel20.dll): the ListLabel component with its
// Variables/Fields collections, data binding, Print/Design, events, event args, delegates, exceptions and
// callback structs; only the members this project calls. It renders nothing: a print job's variables and
// rows are recorded by LlCore and written out as readable text. DrawPage is never raised (its handlers
// call GDI through P/Invoke); the designer (Design) is a renderer feature and does nothing here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;

namespace combit.ListLabel20
{
    public delegate void DrawPageHandler(object sender, DrawPageEventArgs e);
    public delegate void AutoDefineNewPageHandler(object sender, AutoDefineNewPageEventArgs e);
    public delegate void DefineVariablesHandler(object sender, DefineElementsEventArgs e);
    public delegate void DefineFieldsHandler(object sender, DefineElementsEventArgs e);
    public delegate int LlCallbackHandler(short wParam, IntPtr lParam, int lUserParam);

    public class ListLabel : Component
    {
        DataSet _data;
        string _dataMember;

        public ListLabel()
        {
            Core = new LlCore();
            Variables = new VariableCollection(Core);
            Fields = new FieldCollection(Core);
        }

        public LlCore Core { get; }
        public VariableCollection Variables { get; }
        public FieldCollection Fields { get; }
        public DesignerWorkspace DesignerWorkspace { get; } = new DesignerWorkspace();
        public bool AddVarsToFields { get; set; }
        public bool ConvertCRLF { get; set; }
        public bool DelayTableHeader { get; set; }
        public bool EnableCallbacks { get; set; }
        public bool IncrementalPreview { get; set; }
        public string LicensingInfo { get; set; }
        public string DebugLogFilePath { get; set; }
        public LlUnits Unit { get; set; }
        public LlAutoMasterMode AutoMasterMode { get; set; }

        public event AutoDefineNewPageHandler AutoDefineNewPage;
        public event DefineVariablesHandler DefineVariables;
        public event DefineFieldsHandler DefineFields;
        // Never raised: no page is rendered (the project's handlers call GDI on the page's device context).
        public event DrawPageHandler DrawPage { add { } remove { } }

        public void SetDataBinding(DataSet data) { SetDataBinding(data, null); }

        public void SetDataBinding(DataSet data, string dataMember)
        {
            _data = data;
            _dataMember = dataMember;
        }

        public void Design(object userData, IntPtr window, string title, LlProject project, string projectFile, bool showFileSelect)
        {
        }

        // Runs one job: the bound master rows (AsVariables) or the DefineVariables event give the variables,
        // the other bound tables or the DefineFields event (until IsLastRecord) give the rows.
        public void Print(object userData, LlProject project, string projectFile, bool showFileSelect, LlPrintMode mode, LlBoxType boxType, IntPtr window, string title, bool showPrintOptions, string tempPath)
        {
            Core.LlPrintWithBoxStart(project, projectFile, mode, boxType, window, title);
            if (showPrintOptions)
                Core.LlPrintOptionsDialogTitle(window, title, null);
            var e = new DefineElementsEventArgs(userData);
            DataTable master = AutoMasterMode == LlAutoMasterMode.AsVariables && _dataMember != null ? _data.Tables[_dataMember] : null;
            if (master != null)
            {
                foreach (DataRow row in master.Rows)
                {
                    Define(row, Core.LlDefineVariableExt);
                    AutoDefineNewPage?.Invoke(this, new AutoDefineNewPageEventArgs());
                    Core.LlPrint();
                }
            }
            else
            {
                AutoDefineNewPage?.Invoke(this, new AutoDefineNewPageEventArgs());
                DefineVariables?.Invoke(this, e);
                Core.LlPrint();
            }
            if (_data != null)
            {
                foreach (DataTable table in _data.Tables)
                    if (table != master)
                        foreach (DataRow row in table.Rows)
                        {
                            Define(row, Core.LlDefineFieldExt);
                            Core.LlPrintFields();
                        }
            }
            else if (DefineFields != null)
            {
                do
                {
                    DefineFields(this, e);
                    Core.LlPrintFields();
                } while (!e.IsLastRecord);
            }
            Core.LlPrintEnd(0);
            if ((mode & LlPrintMode.Preview) != 0 && Core.IsPreviewOutput)
            {
                Core.LlPreviewDisplay(projectFile, tempPath, window);
                Core.LlPreviewDeleteFiles(projectFile, tempPath);
            }
        }

        static void Define(DataRow row, Action<string, string, LlFieldType> define)
        {
            foreach (DataColumn column in row.Table.Columns)
                define(row.Table.TableName + "." + column.ColumnName, Convert.ToString(row[column], CultureInfo.InvariantCulture), LlFieldType.Text);
        }
    }

    public class VariableCollection
    {
        readonly LlCore _core;

        internal VariableCollection(LlCore core) { _core = core; }

        public void Add(string name, string value) { Add(name, value, LlFieldType.Text); }
        public void Add(string name, string value, LlFieldType type) { _core.LlDefineVariableExt(name, value, type); }
        public void Add(string name, double value) { Add(name, value.ToString(CultureInfo.InvariantCulture), LlFieldType.Numeric); }
        public void Add(string name, bool value) { Add(name, value.ToString(), LlFieldType.Boolean); }

        public void AddFromDictionary(IDictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> pair in values)
                Add(pair.Key, Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
        }
    }

    public class FieldCollection
    {
        readonly LlCore _core;

        internal FieldCollection(LlCore core) { _core = core; }

        public void Add(string name, string value) { _core.LlDefineFieldExt(name, value, LlFieldType.Text); }
        public void Add(string name, bool value) { _core.LlDefineFieldExt(name, value.ToString(), LlFieldType.Boolean); }
    }

    public class DesignerWorkspace
    {
        public List<LlDesignerAction> ProhibitedActions { get; } = new List<LlDesignerAction>();
    }

    public class AutoDefineNewPageEventArgs : EventArgs
    {
        public bool IsDesignMode { get; }
    }

    public class DefineElementsEventArgs : EventArgs
    {
        public DefineElementsEventArgs(object userData) { UserData = userData; }

        public object UserData { get; }
        public bool IsDesignMode { get; }
        public bool IsLastRecord { get; set; }
    }

    public class DrawPageEventArgs : EventArgs
    {
        public LlPage CallbackData { get; }
    }

    // Callback structures, read by the project with Marshal.PtrToStructure.
    [StructLayout(LayoutKind.Sequential)]
    public struct LlPage
    {
        public bool bPreDraw;
        public IntPtr hPaintDC;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct LlExtFct
    {
        public bool bEvaluate;
    }

    public class LL_User_Aborted_Exception : Exception
    {
        public LL_User_Aborted_Exception() : base("The user aborted the print job.") { }
    }

    public class LL_LicenseViolation_Exception : Exception { }
    public class LL_Expression_Exception : Exception { }
}
