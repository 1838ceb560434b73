// Stand-in for combit List & Label 20 (combit.ListLabel20.dll): LlCore, the print-job API (ListLabel.Core)
// and its static preview-storage functions; only the members this project calls. Nothing is rendered:
// the job's variables (at each LlPrint), field rows (at each LlPrintFields) and chart rows are recorded
// and LlPrintEnd writes them as readable text - for the preview ("PRV") to <temp path>\<project>.ll,
// for any other output to the print-destination file or <temp path>\<project>.<type>. A preview storage
// is that plain text file: appending, converting and printing copy its jobs; showing it writes
// <name>.txt beside it and, when the caller gives a window, shows the text in a window.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace combit.ListLabel20
{
    public class LlCore
    {
        readonly Dictionary<string, string> _variables = new Dictionary<string, string>();
        readonly Dictionary<string, string> _fields = new Dictionary<string, string>();
        readonly Dictionary<string, string> _chartFields = new Dictionary<string, string>();
        readonly Dictionary<LlOptionString, string> _options = new Dictionary<LlOptionString, string>();
        readonly Dictionary<LlPrintOptionString, string> _printOptions = new Dictionary<LlPrintOptionString, string>();
        readonly Dictionary<IntPtr, string> _rtfObjects = new Dictionary<IntPtr, string>();
        readonly List<string> _job = new List<string>();
        string _projectFile;
        string _tempPath;
        bool _newPage;

        public bool IsPrinting { get; private set; }

        internal bool IsPreviewOutput
        {
            get { string type = LlPrintGetOptionString(LlPrintOptionString.Export); return type == "" || type == "PRV"; }
        }

        public void LlSetOption(LlOption option, int value)
        {
            // Engine and layout options only change how pages are rendered.
        }

        public void LlSetOptionString(LlOptionString option, string value) { _options[option] = value; }

        public string LlGetOptionString(LlOptionString option)
        {
            return _options.TryGetValue(option, out string value) ? value : "";
        }

        public void LlSetPrinterDefaultsDir(string directory)
        {
            // Printer defaults are kept in the .lsp file by LlPrintCopyPrinterConfiguration.
        }

        public void LlXSetParameter(LlExtensionType type, string extensionName, string key, string value)
        {
            // Export-module parameters (mail dialog...): there are no export modules.
        }

        public void LlSetNotificationCallback(LlCallbackHandler callback)
        {
            // Callbacks report page drawing and layout functions; nothing is drawn, so none is made.
        }

        public void LlPreviewSetTempPath(string path) { _tempPath = path; }

        public void LlDefineVariableStart() { _variables.Clear(); }
        public void LlDefineFieldStart() { _fields.Clear(); }
        public void LlDefineChartFieldStart() { _chartFields.Clear(); }
        public void LlDefineVariableExt(string name, string value, LlFieldType type) { _variables[name] = value; }
        public void LlDefineFieldExt(string name, string value, LlFieldType type) { _fields[name] = value; }
        public void LlDefineChartFieldExt(string name, string value, LlFieldType type) { _chartFields[name] = value; }

        // The layout designer: nothing is drawn, so a project file it is given that is missing is saved as a
        // blank placeholder project (as lst\ holds for the reports), and one there is kept as it is.
        public int LlDefineLayout(IntPtr window, string title, LlProject project, string projectFile)
        {
            if (!File.Exists(projectFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(projectFile)));
                File.WriteAllText(projectFile, "");
            }
            return 0;
        }

        public void LlPrintStart(LlProject project, string projectFile, LlPrintMode mode)
        {
            _projectFile = projectFile;
            _printOptions.Clear();
            _job.Clear();
            _job.Add("[Job] " + Path.GetFileName(projectFile));
            _newPage = false;
            IsPrinting = true;
        }

        public void LlPrintWithBoxStart(LlProject project, string projectFile, LlPrintMode mode, LlBoxType boxType, IntPtr window, string title)
        {
            LlPrintStart(project, projectFile, mode);
        }

        public void LlPrintSetOption(LlPrintOption option, int value)
        {
            // Page and copies only matter to a printer driver.
        }

        public void LlPrintSetOptionString(LlPrintOptionString option, string value) { _printOptions[option] = value; }

        public string LlPrintGetOptionString(LlPrintOptionString option)
        {
            return _printOptions.TryGetValue(option, out string value) ? value : "";
        }

        // The output dialog: with no owner window the preset output stands; otherwise the user picks one of
        // the allowed outputs. Cancel aborts the job.
        public void LlPrintOptionsDialogTitle(IntPtr window, string title, string text)
        {
            if (window == IntPtr.Zero)
                return;
            string allowed = LlGetOptionString(LlOptionString.LL_OPTIONSTR_EXPORTS_ALLOWED);
            using (var form = new Form { Text = title, Width = 360, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            using (var list = new ComboBox { Left = 12, Top = 12, Width = 320, DropDownStyle = ComboBoxStyle.DropDownList })
            {
                list.Items.AddRange((allowed == "" ? "PRV;PRN" : allowed).Split(';'));
                list.SelectedItem = IsPreviewOutput ? "PRV" : LlPrintGetOptionString(LlPrintOptionString.Export);
                var ok = new Button { Text = "OK", Left = 176, Top = 60, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 257, Top = 60, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    throw new LL_User_Aborted_Exception();
                LlPrintSetOptionString(LlPrintOptionString.Export, (string)list.SelectedItem ?? "PRV");
            }
        }

        public void LlPrintCopyPrinterConfiguration(string file, LlPrinterConfiguration mode)
        {
            if (mode == LlPrinterConfiguration.LL_PRINTERCONFIG_SAVE)
                File.WriteAllLines(file, _printOptions.Select(o => o.Key + "=" + o.Value));
            else
                foreach (string line in File.ReadAllLines(file))
                    _printOptions[(LlPrintOptionString)Enum.Parse(typeof(LlPrintOptionString), line.Remove(line.IndexOf('=')))] = line.Substring(line.IndexOf('=') + 1);
        }

        public bool LlPrint()
        {
            _job.Add("[Variables]");
            _job.AddRange(_variables.Select(v => v.Key + " = " + v.Value));
            _newPage = false;
            return true;
        }

        public void LlPrintResetObjectStates() { _newPage = true; }

        public int LlPrintFields()
        {
            if (_newPage)
                LlPrint();
            _job.Add("[Row] " + string.Join(" | ", _fields.Select(f => f.Key + " = " + f.Value)));
            return 0;
        }

        public int LlPrintFieldsEnd() { return 0; }

        public int LlPrintGetRemainingSpacePerTable(string tableName, int unit) { return 0; }

        public void LlPrintDeclareChartRow(LlDeclareChartRow rowType)
        {
            _job.Add("[Chart] " + string.Join(" | ", _chartFields.Select(f => f.Key + " = " + f.Value)));
        }

        public void LlPrintAbort()
        {
            _job.Clear();
            IsPrinting = false;
        }

        public void LlPrintEnd(int pages)
        {
            string type = LlPrintGetOptionString(LlPrintOptionString.Export);
            string name = Path.GetFileNameWithoutExtension(_projectFile);
            string target = IsPreviewOutput ? PreviewFile(_projectFile, null)
                : LlPrintGetOptionString(LlPrintOptionString.LL_PRNOPTSTR_PRINTDST_FILENAME);
            if (target == "")
                target = Path.Combine(TempPath(), name + "." + type.Substring(type.LastIndexOf('_') + 1).ToLowerInvariant());
            File.WriteAllLines(target, _job);
            if (!IsPreviewOutput)
                _options[LlOptionString.LL_OPTIONSTR_EXPORTFILELIST] = target;
            IsPrinting = false;
        }

        public void LlPreviewDisplay(string projectFile, string path, IntPtr window)
        {
            string file = PreviewFile(projectFile, path);
            File.Copy(file, Path.ChangeExtension(file, ".txt"), true);
            if (window == IntPtr.Zero)
                return;
            using (var form = new Form { Text = Path.GetFileName(file), Width = 800, Height = 600, StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Lines = File.ReadAllLines(file) });
                form.ShowDialog();
            }
        }

        public void LlPreviewDeleteFiles(string projectFile, string path) { File.Delete(PreviewFile(projectFile, path)); }

        string TempPath() { return _tempPath ?? Path.GetDirectoryName(Path.GetFullPath(_projectFile)); }

        string PreviewFile(string projectFile, string path)
        {
            return Path.Combine(string.IsNullOrEmpty(path) ? TempPath() : path, Path.GetFileNameWithoutExtension(projectFile) + ".ll");
        }

        public IntPtr LlRTFCreateObject()
        {
            var handle = new IntPtr(_rtfObjects.Count + 1);
            _rtfObjects[handle] = "";
            return handle;
        }

        public void LlRTFSetText(IntPtr rtf, string text) { _rtfObjects[rtf] = text; }

        // The RTF editor: the text in a RichTextBox; a negative result when the user cancels.
        public int LlRTFEditObject(IntPtr rtf, IntPtr window, IntPtr printerDC, LlProject project, bool modal)
        {
            using (var form = new Form { Width = 800, Height = 600, StartPosition = FormStartPosition.CenterScreen })
            using (var box = new RichTextBox { Dock = DockStyle.Fill, Rtf = _rtfObjects[rtf] })
            {
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.AddRange(new Control[] { box, ok });
                if (form.ShowDialog() != DialogResult.OK)
                    return -1;
                _rtfObjects[rtf] = box.Rtf;
                return 0;
            }
        }

        // Evaluated text has each «Variable» replaced by its value.
        public string LlRTFGetText(IntPtr rtf, LlRTFTextMode mode, LlRTFContentMode content)
        {
            string text = _rtfObjects[rtf];
            if (content == LlRTFContentMode.Evaluated)
                foreach (KeyValuePair<string, string> v in _variables)
                    text = text.Replace("«" + v.Key + "»", v.Value).Replace(@"\'ab" + v.Key + @"\'bb", v.Value);
            return text;
        }

        // Preview storages: plain text files of jobs, opened by handle.
        static readonly Dictionary<IntPtr, string> _storages = new Dictionary<IntPtr, string>();
        static int _lastStorage;

        public static int LlStgsysStorageCreate(string file, string path)
        {
            File.WriteAllText(Path.Combine(path, file), "");
            return (int)LlStgsysStorageOpen(file, path, false, true);
        }

        public static IntPtr LlStgsysStorageOpen(string file, string path, bool readOnly, bool jobs)
        {
            string fullName = Path.Combine(path, file);
            if (!File.Exists(fullName))
                return IntPtr.Zero;
            var handle = new IntPtr(++_lastStorage);
            _storages[handle] = fullName;
            return handle;
        }

        public static string LlStgsysGetFilename(IntPtr storage, int job, int file) { return Path.GetFileName(_storages[storage]); }

        public static void LlStgsysAppend(IntPtr storage, IntPtr other) { File.AppendAllText(_storages[storage], File.ReadAllText(_storages[other])); }

        public static void LlStgsysStorageClose(IntPtr storage) { _storages.Remove(storage); }

        // Nothing is paged: a storage's pages are its jobs, as printing takes them.
        public static int LlStgsysGetPageCount(IntPtr storage) { return Regex.Matches(File.ReadAllText(_storages[storage]), @"^\[Job\] ", RegexOptions.Multiline).Count; }

        public static void LlStgsysConvert(IntPtr storage, string targetFile, string format) { File.Copy(_storages[storage], targetFile, true); }

        public static void LlGetDefaultPrinter(ref string printer) { printer = new PrinterSettings().PrinterName; }

        // Printing writes jobs firstJob..lastJob (1-based) of the storage, copies times, to <temp path>\<storage>.prn.
        public static void LlStgsysStoragePrint(string file, string tempPath, string printer, string printer2, int firstJob, int lastJob, int copies, LlStgsysPrintFlag flags, string message, IntPtr window)
        {
            string[] jobs = Regex.Split(File.ReadAllText(Path.Combine(tempPath, file)), @"(?=^\[Job\] )", RegexOptions.Multiline).Where(j => j != "").ToArray();
            string output = Path.Combine(tempPath, Path.GetFileNameWithoutExtension(file) + ".prn");
            for (int i = 0; i < copies; i++)
                File.AppendAllText(output, "[Printer] " + printer + Environment.NewLine + string.Concat(jobs.Skip(firstJob - 1).Take(lastJob - firstJob + 1)));
        }
    }
}
