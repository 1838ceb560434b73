/*
 * Collects the data and settings for printing one named report: layout values, a collection of
 * variables, rows of chart fields, rows of fields grouped by page, and a list of print commands.
 * Callers fill it through the Set and Add methods, read it back through the properties and Get
 * methods, and can change item values in place by name. Public page numbers are 1-based and map to
 * _fields[Page - 1], while row indexes are 0-based. Name lookups compare ordinally, ignoring case,
 * and return the first match, or null or false when a row index or page number is past the end.
 */
using System;
using System.Collections.Generic;

namespace ZendeLia {
    public class ReportMap {
        private string _facName;
        private string _reportName;
        private string _lstPath;
        private double _pageOffsetX = 0;
        private double _pageOffsetY = 0;
        private double _pageScale = 100;
        private int _numberOfPages = 1;
        /// <summary>
        /// Starts null until AddVariables is called; GetVariable enumerates it without a null
        /// check.
        /// </summary>
        private LLDataItemCollection _variables;
        /// <summary>
        /// Each entry is one row of chart fields, addressed by a 0-based index. AddChartFields
        /// replaces this whole list.
        /// </summary>
        private List<LLDataItemCollection> _chartFields = new List<LLDataItemCollection>();
        /// <summary>
        /// The outer list holds pages and each inner list holds that page's rows, so page N is
        /// stored at index N - 1.
        /// </summary>
        private List<List<LLDataItemCollection>> _fields = new List<List<LLDataItemCollection>>();
        /// <summary>
        /// Commands are kept in the order they were added, as the same instances passed in.
        /// </summary>
        private List<LLPrintCommand> _commands = new List<LLPrintCommand>();
        private IntPtr _windowHandle = IntPtr.Zero;
        private bool _fillToFooter;
        private bool _printChart;
        private bool _abort;

        public string FacName { get => _facName; set => _facName = value; }

        public string ReportName {
            get => _reportName;
        }

        /// <summary>
        /// Private setters like this one are called only by Clone. Other callers use the Set
        /// methods, which write the backing fields directly.
        /// </summary>
        public string LSTPath {
            get => _lstPath;
            private set => _lstPath = value;
        }

        public double PageScale {
            get => _pageScale;
            private set => _pageScale = value;
        }

        public double PageOffsetX {
            get => _pageOffsetX;
            private set => _pageOffsetX = value;
        }

        public double PageOffsetY {
            get => _pageOffsetY;
            private set => _pageOffsetY = value;
        }

        public int NumberOfPages {
            get => _numberOfPages;
            private set => _numberOfPages = value;
        }

        public LLDataItemCollection Variables {
            get => _variables;
            private set => _variables = value;
        }

        public List<LLDataItemCollection> ChartFields {
            get => _chartFields;
        }

        public List<List<LLDataItemCollection>> Fields {
            get => _fields;
        }

        public List<LLPrintCommand> Commands {
            get => _commands;
        }

        public IntPtr WindowHandle {
            get => _windowHandle;
            private set => _windowHandle = value;
        }

        public bool FillToFooter {
            get => _fillToFooter;
            set => _fillToFooter = value;
        }

        public bool PrintChart {
            get => _printChart;
            set => _printChart = value;
        }

        public bool Abort { get => _abort; set => _abort = value; }

        public ReportMap(string ReportName) {
            _reportName = ReportName;
        }

        /// <summary>
        /// Builds a copy whose variables, field rows and chart-field rows sit in new collections,
        /// filled with items made by the LLDataItem(item) constructor. Scalar settings are copied
        /// as values. Commands, FacName and Abort are not carried over, so the clone starts with an
        /// empty command list, a null FacName and Abort false.
        /// </summary>
        public ReportMap Clone() {
            ReportMap rpt = new ReportMap(_reportName);
            rpt.LSTPath = _lstPath;
            rpt.PageScale = _pageScale;
            rpt.PageOffsetX = _pageOffsetX;
            rpt.PageOffsetY = _pageOffsetY;
            rpt.NumberOfPages = _numberOfPages;
            rpt.WindowHandle = _windowHandle;
            rpt.FillToFooter = _fillToFooter;
            rpt.PrintChart = _printChart;
            // The clone keeps null variables when this map never received a collection, so the
            // clone keeps the unset state that AddVariable checks for.
            if (_variables != null) {
                rpt.Variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
                foreach (LLDataItem item in _variables) {
                    rpt.Variables.Add(new LLDataItem(item));
                }
            }

            // Pages and rows are rebuilt in the same order, so page numbers and row indexes in the
            // clone match this map.
            foreach (List<LLDataItemCollection> page in _fields) {
                List<LLDataItemCollection> p = new List<LLDataItemCollection>();
                foreach (LLDataItemCollection row in page) {
                    LLDataItemCollection r = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                    foreach (LLDataItem item in row) {
                        r.Add(new LLDataItem(item));
                    }
                    p.Add(r);
                }
                rpt.Fields.Add(p);
            }

            foreach (LLDataItemCollection row in _chartFields) {
                LLDataItemCollection r = new LLDataItemCollection(LLDataItemCollectionType.ChartFields);
                foreach (LLDataItem item in row) {
                    r.Add(new LLDataItem(item));
                }
                rpt.ChartFields.Add(r);
            }
            return rpt;
        }

        public void SetLSTPath(string Path) {
            _lstPath = Path;
        }

        public void SetPageScale(double Scale) {
            _pageScale = Scale;
        }

        /// <summary>
        /// The int offset is widened into the double field.
        /// </summary>
        public void SetPageOffsetX(int Offset) {
            _pageOffsetX = Offset;
        }

        public void SetPageOffsetY(int Offset) {
            _pageOffsetY = Offset;
        }

        public void SetNumberOfPages(int NumPages) {
            _numberOfPages = NumPages;
        }

        public void SetWindowHandle(IntPtr Handle) {
            _windowHandle = Handle;
        }

        /// <summary>
        /// Stores the caller's collection itself, so later AddVariable and SetVariableValue calls
        /// change that same collection.
        /// </summary>
        public void AddVariables(LLDataItemCollection Variables) {
            _variables = Variables;
        }

        /// <summary>
        /// Does nothing until AddVariables has supplied a collection. A name that is already
        /// present, compared ignoring case, has its value overwritten and no second entry is added.
        /// For example, adding "Total" when "TOTAL" exists updates "TOTAL".
        /// </summary>
        public void AddVariable(LLDataItem Item) {
            if (_variables != null) {
                LLDataItem itm = GetVariable(Item.Name);
                if (itm == null) {
                    _variables.Add(Item);
                } else {
                    itm.Value = Item.Value;
                }
            }
        }

        /// <summary>
        /// Replaces the chart-field rows rather than appending to them, and keeps a reference to
        /// the caller's list.
        /// </summary>
        public void AddChartFields(List<LLDataItemCollection> ChartFields) {
            _chartFields = ChartFields;
        }

        /// <summary>
        /// This single-page overload always puts the row on page 1.
        /// </summary>
        public void AddFieldsRow(LLDataItemCollection Fields) {
            AddFieldsRow(1, Fields);
        }

        /// <summary>
        /// Each call appends at most one page list, so pages are filled in order. With one page
        /// stored, Page 2 creates the second list and the row goes into _fields[1]. A Page of 0
        /// falls to the else branch and goes into _fields[0], the first page.
        /// </summary>
        public void AddFieldsRow(int Page, LLDataItemCollection Fields) {
            if (_fields.Count < Page) {
                _fields.Add(new List<LLDataItemCollection>());
            }
            if (Page > 0) {
                _fields[Page - 1].Add(Fields);
            } else {
                _fields[Page].Add(Fields);
            }
        }

        public void AddCommand(LLPrintCommandType CommandType) {
            _commands.Add(new LLPrintCommand(CommandType));
        }

        public void AddCommand(LLPrintCommand Command) {
            _commands.Add(Command);
        }

        /// <summary>
        /// Does a linear search, and the first variable whose name matches ignoring case is
        /// returned.
        /// </summary>
        public LLDataItem GetVariable(string VariableName) {
            foreach (LLDataItem itm in _variables) {
                if (itm.Name.Equals(VariableName, StringComparison.OrdinalIgnoreCase)) {
                    return itm;
                }
            }
            return null;
        }

        /// <summary>
        /// An index at or past the row count returns null instead of throwing.
        /// </summary>
        public LLDataItem GetChartField(int Index, string ChartFieldName) {
            if (_chartFields.Count > Index) {
                foreach (LLDataItem itm in _chartFields[Index]) {
                    if (itm.Name.Equals(ChartFieldName, StringComparison.OrdinalIgnoreCase)) {
                        return itm;
                    }
                }
            }
            return null;
        }

        public LLDataItem GetField(int Index, string FieldName) {
            return GetField(1, Index, FieldName);
        }

        /// <summary>
        /// The &amp;&amp; check stops _fields[Page - 1] from being read when the page is past the
        /// stored count. A page that exists but has too few rows also yields null.
        /// </summary>
        public LLDataItem GetField(int Page, int Index, string FieldName) {
            if (_fields.Count >= Page && _fields[Page - 1].Count > Index) {
                foreach (LLDataItem itm in _fields[Page - 1][Index]) {
                    if (itm.Name.Equals(FieldName, StringComparison.OrdinalIgnoreCase)) {
                        return itm;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scans pages in order and, within each page, rows from StartIndex onward, and returns the
        /// first row that holds a field with the given name. PageNumber comes back 1-based and
        /// FieldIndex 0-based, and both are -1 when nothing matches. StartIndex applies to every
        /// page, so with StartIndex 2, rows 0 and 1 of all pages are skipped.
        /// </summary>
        public bool FindFieldByName(string FieldName, out int PageNumber, out int FieldIndex, int StartIndex = 0) {
            PageNumber = -1;
            FieldIndex = -1;
            for (int pgIndex = 0; pgIndex < _fields.Count; pgIndex++) {
                for (int fddIndex = StartIndex; fddIndex < _fields[pgIndex].Count; fddIndex++) {
                    foreach (LLDataItem itm in _fields[pgIndex][fddIndex]) {
                        if (StringEx.EqualsNoCase(itm.Name, FieldName)) {
                            PageNumber = pgIndex + 1;
                            FieldIndex = fddIndex;
                            return true;
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// A name that is not present is ignored. Unlike AddVariable, this never adds a variable.
        /// </summary>
        public void SetVariableValue(string VariableName, string NewValue) {
            LLDataItem itm = GetVariable(VariableName);
            if (itm != null) {
                itm.Value = NewValue;
            }
        }

        public void SetChartFieldValue(int Index, string ChartFieldName, string NewValue) {
            LLDataItem itm = GetChartField(Index, ChartFieldName);
            if (itm != null) {
                itm.Value = NewValue;
            }
        }

        public void SetFieldValue(int Index, string FieldName, string NewValue) {
            SetFieldValue(1, Index, FieldName, NewValue);
        }

        /// <summary>
        /// Changes the existing item in place. A missing page, row or name leaves everything
        /// unchanged.
        /// </summary>
        public void SetFieldValue(int Page, int Index, string FieldName, string NewValue) {
            LLDataItem itm = GetField(Page, Index, FieldName);
            if (itm != null) {
                itm.Value = NewValue;
            }
        }

        public int GetChartFieldCount() {
            return _chartFields.Count;
        }

        public LLDataItemCollection GetChartFieldRow(int Index) {
            if (_chartFields.Count > Index) {
                return _chartFields[Index];
            }
            return null;
        }

        public int GetFieldCount() {
            return GetFieldCount(1);
        }

        /// <summary>
        /// A page past the stored count reports 0 rows rather than failing.
        /// </summary>
        public int GetFieldCount(int Page) {
            if (_fields.Count < Page) {
                return 0;
            }
            return _fields[Page - 1].Count;
        }

        public LLDataItemCollection GetFieldRow(int Index) {
            return GetFieldRow(1, Index);
        }

        public LLDataItemCollection GetFieldRow(int Page, int Index) {
            if (_fields.Count >= Page && _fields[Page - 1].Count > Index) {
                return _fields[Page - 1][Index];
            }
            return null;
        }

        public bool DeleteFieldRow(int Index) {
            return DeleteFieldRow(1, Index);
        }

        /// <summary>
        /// Returns false instead of throwing when the row or page is past the end. Removing a row
        /// shifts the later rows down, so after index 1 is deleted, the former index 2 becomes
        /// index 1.
        /// </summary>
        public bool DeleteFieldRow(int Page, int Index) {
            if (_fields.Count >= Page && _fields[Page - 1].Count > Index) {
                _fields[Page - 1].RemoveAt(Index);
                return true;
            }
            return false;
        }
    }
}
