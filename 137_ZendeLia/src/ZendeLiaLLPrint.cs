using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace ZendeLia
{
    /// <summary>
    /// Class to handle printing of Operator Clerk reports.
    /// </summary>
    public sealed class ZendeLiaLLPrint : IDisposable
    {
        /// <summary>
        /// List &amp; Label warning: the data has to be printed again on the next page.
        /// </summary>
        private const int WarnRepeatData = -998;

        /// <summary>
        /// Callback notification for an external function in the layout.
        /// </summary>
        private const short CallbackExtFunction = 12;

        /// <summary>
        /// Callback notification for a page being drawn.
        /// </summary>
        private const short CallbackPage = 21;

        /// <summary>
        /// The engine wrapper is created once per instance and released only in Dispose.
        /// </summary>
        private ZendeLiaListLabel LL;
        private IntPtr _owner;
        private bool _isEditing;
        private bool _isEvaluation;
        private string _projectFile;
        private string _outputType;
        private Dictionary<string, object> _printVariables;
        /// <summary>
        /// The delegate is kept in a field so it stays alive while the native engine holds the
        /// notification callback.
        /// </summary>
        private LlCallbackHandler _callback;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ZendeLiaLLPrint()
        {
            LL = new ZendeLiaListLabel();
            // The page handler reads _printVariables, which this class never assigns, so the
            // handler depends on that field having been set before a page is defined.
            LL.AutoDefineNewPage += new AutoDefineNewPageHandler(LL_AutoDefineNewPage);
            _callback = new LlCallbackHandler(CallbackHandler);
        }

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        public void Dispose()
        {
            // The engine is released here; printer and temporary file cleanup already happen in
            // Open's finally block.
            LL?.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Open the report in print mode.
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="header"></param>
        public bool Open(IntPtr Owner, string Header)
        {
            return Open(Owner, Header, null, LlOrientation.Portrait, false, false);
        }

        /// <summary>
        /// Open the report optionally in edit or print mode.
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="Header"></param>
        /// <param name="editing"></param>
        public bool Open(IntPtr Owner, string Header, bool Editing)
        {
            return Open(Owner, Header, null, LlOrientation.Portrait, Editing, false);
        }

        /// <summary>
        /// Open the report with an optional RTF.
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="Header"></param>
        /// <param name="rtf"></param>
        public bool Open(IntPtr Owner, string Header, string RTF)
        {
            return Open(Owner, Header, RTF, LlOrientation.Portrait, false, false);
        }

        /// <summary>
        /// Open the report with a given orientation.
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="Header"></param>
        /// <param name="RTF"></param>
        /// <param name="Orientation"></param>
        public bool Open(IntPtr Owner, string Header, string RTF, LlOrientation Orientation)
        {
            return Open(Owner, Header, RTF, Orientation, false, false);
        }

        /// <summary>
        /// Open the report in the desired mode (printing or editing.)
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="Header"></param>
        /// <param name="Editing"></param>
        public bool Open(IntPtr Owner, string Header, string RTF, LlOrientation Orientation, bool Editing)
        {
            return Open(Owner, Header, RTF, Orientation, Editing, false);
        }

        /// <summary>
        /// Open the report in the desired orientation and print mode.
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="Header"></param>
        /// <param name="RTF"></param>
        /// <param name="Orientation"></param>
        /// <param name="Editing"></param>
        /// <param name="Evaluation"></param>
        public bool Open(IntPtr Owner, string Header, string RTF, LlOrientation Orientation, bool Editing, bool Evaluation)
        {
            // Restore starts as null so RestoreDefault does nothing if the printer check throws
            // before assigning it.
            string restore = null;
            string usablePrinter;
            try
            {
                // Remember the system default printer so we can put it back once we're
                // done. If the configured default printer has been deleted, some of the
                // list label functions will destroy their report objects on the way out 
                // and cause a fatal application exception. Fix it before this happens.
                PrinterHelper.TryEnsureUsablePrinter(out restore, out usablePrinter);

                // 1. Set up the LL project file name.
                _owner = Owner;
                // The file name comes from the orientation value minus one, formatted to two
                // digits. Portrait and landscape map to rpt_op00 and rpt_op01, matching the
                // resources written below.
                var projfile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"rpt_op{(int)Orientation - 1:D2}.lst");

                // 2. Get the file from resources if needed.
                if (Orientation == LlOrientation.Portrait)
                {
                    // The layout is rewritten from resources on every call, so edits made in the
                    // designer are overwritten the next time this runs.
                    File.WriteAllText(projfile, ZendeLia.SharedResources.Properties.Resources.rpt_op00);
                }
                else
                {
                    File.WriteAllText(projfile, ZendeLia.SharedResources.Properties.Resources.rpt_op01);
                }

                // 3. Define a few variables.
                _projectFile = projfile;
                _isEditing = Editing;
                _isEvaluation = Evaluation;
                // Null header or RTF text is replaced with an empty string before being defined as
                // a text variable.
                var h = Header ?? "";
                var r = RTF ?? "";
                LL.Core.LlPreviewSetTempPath(Path.GetTempPath());
                LL.Core.LlDefineVariableExt("Header", h, LlFieldType.Text);
                LL.Core.LlDefineVariableExt("RTF", r, LlFieldType.Text);

                // 4. Define regular fields
                LL.Core.LlDefineFieldExt("Width1", "7.5", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width2", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width3", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width4", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width5", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width6", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width7", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width8", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width9", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Width10", "0", LlFieldType.Numeric);
                LL.Core.LlDefineFieldExt("Col1", "Col1", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col2", "Col2", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col3", "Col3", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col4", "Col4", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col5", "Col5", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col6", "Col6", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col7", "Col7", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col8", "Col8", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col9", "Col9", LlFieldType.Text);
                LL.Core.LlDefineFieldExt("Col10", "Col10", LlFieldType.Text);

                // 5a. Set the callback function.
                LL.Core.LlSetNotificationCallback(_callback);

                // 5. Show the report.
                if (_isEditing)
                {
                    // In editing mode the designer opens on the temporary file and no print job is
                    // started, so SetWidths, AddLine and Print do nothing.
                    LL.Core.LlDefineLayout(_owner, "Designer", LlProject.List, _projectFile);
                }
                else
                {
                    // Open only starts the job and prints the first page. Rows are added later
                    // with AddLine and the job is finished with Print.
                    LL.Core.LlPrintWithBoxStart(LlProject.List, _projectFile, LlPrintMode.Export, LlBoxType.StandardAbort, _owner, "Printing Report...");
                    LL.Core.LlPrintSetOptionString(LlPrintOptionString.PrintJobName, ZendeLiaLicense.AppSplit("Operator10® Document"));
                    // Using short.MinValue for Page and Copies, then defaulting the export target
                    // to the preview, sets what the options dialog shows before the user chooses.
                    LL.Core.LlPrintSetOption(LlPrintOption.Page, short.MinValue);
                    LL.Core.LlPrintSetOption(LlPrintOption.Copies, short.MinValue);
                    LL.Core.LlPrintSetOptionString(LlPrintOptionString.Export, "PRV");

                    // Added this post-facto because we do not want these options
                    // applied for the window-based reports.
                    LL.Core.LlPrintOptionsDialogTitle(_owner, "Output Options", "Set output options for the selected reports");
                    // The user's chosen target is read back so that Print only deletes preview
                    // files when the output actually went to the preview.
                    _outputType = LL.Core.LlPrintGetOptionString(LlPrintOptionString.Export);

                    // Run the actual print job.
                    while (true)
                    {
                        // LlPrint is called until it returns true. A call that keeps returning
                        // false never leaves this loop.
                        if (LL.Core.LlPrint() == true)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // User abort, licence violations and missing engine entry points return false
                // without an error message.
                if (!(ex is LL_User_Aborted_Exception)
                    && !(ex is LL_LicenseViolation_Exception)
                    && !(ex is EntryPointNotFoundException))
                {
                    // _projectFile may still be null if the failure happened before it was
                    // assigned, so an empty name is shown in that case.
                    ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, (_projectFile ?? String.Empty).Replace('\\', '/')), ex);
                }
                return false;
            }
            finally
            {
                 // 8. Delete temporary files
                if (_projectFile != null)
                {
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(_projectFile, ".~lst"));
                    // These are the side files next to the temporary project file. File.Delete does
                    // not throw when a file is missing.
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(_projectFile, ".lsp"));
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(_projectFile, ".lsv"));
                }

                // ... and then if there had been a change, set it back.
                PrinterHelper.RestoreDefault(restore);
            }
            // True means the job was started or the designer was closed, not that anything has
            // been printed yet.
            return true;
        }

        /// <summary>
        /// Sets the widths of columns for use in the @width@ token.
        /// </summary>
        /// <param name="width1"></param>
        /// <param name="width2"></param>
        /// <param name="width3"></param>
        /// <param name="width4"></param>
        /// <param name="width5"></param>
        /// <param name="width6"></param>
        /// <param name="width7"></param>
        /// <param name="width8"></param>
        /// <param name="width9"></param>
        /// <param name="width10"></param>
        public void SetWidths(double Width1 = 0.0, double Width2 = 0.0, double Width3 = 0.0, double Width4 = 0.0, double Width5 = 0.0, double Width6 = 0.0, double Width7 = 0.0, double Width8 = 0.0, double Width9 = 0.0, double Width10 = 0.0)
        {
            // Negative widths leave the previous value in place; zero is still written. Values are
            // formatted with three decimals in the invariant culture, so 7.5 becomes "7.500".
            if (LL != null && !_isEditing)
            {
                if (Width1 >= 0.0) LL.Core.LlDefineFieldExt("Width1", Width1.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width2 >= 0.0) LL.Core.LlDefineFieldExt("Width2", Width2.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width3 >= 0.0) LL.Core.LlDefineFieldExt("Width3", Width3.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width4 >= 0.0) LL.Core.LlDefineFieldExt("Width4", Width4.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width5 >= 0.0) LL.Core.LlDefineFieldExt("Width5", Width5.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width6 >= 0.0) LL.Core.LlDefineFieldExt("Width6", Width6.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width7 >= 0.0) LL.Core.LlDefineFieldExt("Width7", Width7.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width8 >= 0.0) LL.Core.LlDefineFieldExt("Width8", Width8.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width9 >= 0.0) LL.Core.LlDefineFieldExt("Width9", Width9.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
                if (Width10 >= 0.0) LL.Core.LlDefineFieldExt("Width10", Width10.ToString("0.000", CultureInfo.InvariantCulture), LlFieldType.Numeric);
            }
        }

        /// <summary>
        /// Adds a line to the report.
        /// </summary>
        /// <param name="Col1"></param>
        /// <param name="Col2"></param>
        /// <param name="Col3"></param>
        /// <param name="Col4"></param>
        /// <param name="Col5"></param>
        /// <param name="Col6"></param>
        /// <param name="Col7"></param>
        /// <param name="Col8"></param>
        /// <param name="Col9"></param>
        /// <param name="Col10"></param>
        public void AddLine(string Col1=null, string Col2=null, string Col3=null, string Col4=null, string Col5=null, string Col6=null, string Col7=null, string Col8=null, string Col9=null, string Col10=null)
        {
            // Null columns keep their previous value, so passing null repeats the cell from the
            // last line instead of blanking it.
            if (LL != null && !_isEditing)
            {
                while (true)
                {
                    // Define fields to add
                    if (Col1 != null) LL.Core.LlDefineFieldExt("Col1", Col1, LlFieldType.Text);
                    if (Col2 != null) LL.Core.LlDefineFieldExt("Col2", Col2, LlFieldType.Text);
                    if (Col3 != null) LL.Core.LlDefineFieldExt("Col3", Col3, LlFieldType.Text);
                    if (Col4 != null) LL.Core.LlDefineFieldExt("Col4", Col4, LlFieldType.Text);
                    if (Col5 != null) LL.Core.LlDefineFieldExt("Col5", Col5, LlFieldType.Text);
                    if (Col6 != null) LL.Core.LlDefineFieldExt("Col6", Col6, LlFieldType.Text);
                    if (Col7 != null) LL.Core.LlDefineFieldExt("Col7", Col7, LlFieldType.Text);
                    if (Col8 != null) LL.Core.LlDefineFieldExt("Col8", Col8, LlFieldType.Text);
                    if (Col9 != null) LL.Core.LlDefineFieldExt("Col9", Col9, LlFieldType.Text);
                    if (Col10 != null) LL.Core.LlDefineFieldExt("Col10", Col10, LlFieldType.Text);

                    // Print the fields inside the table.
                    if (LL.Core.LlPrintFields() != WarnRepeatData)
                    {
                        break;
                    }
                    // A repeat-data warning means the row did not fit on the page. A new page is
                    // started and the same row is printed again there.
                    LL.Core.LlPrint();
                }
            }
        }

        /// <summary>
        /// Method to actually start the print job.
        /// </summary>
        public void Print()
        {
            if (LL != null && !_isEditing)
            {
                // Footers that do not fit cause the same repeat warning, so a page is started
                // until they all fit before the job is ended.
                while (LL.Core.LlPrintFieldsEnd() == WarnRepeatData)
                {
                    // Print all fields marked as "for footers only", for this table.
                    LL.Core.LlPrint();
                }
                LL.Core.LlPrintEnd(0);

                // Delete the preview files when the output went to the preview.
                if (_outputType == "PRV")
                {
                    // _outputType is null in designer mode and after a failed Open, so preview
                    // files are deleted only after a real preview run.
                    LL.Core.LlPreviewDeleteFiles(_projectFile, System.IO.Path.GetTempPath());
                }
            }
        }

        /// <summary>
        /// List&Label callback function.
        /// </summary>
        private int CallbackHandler(short wParam, IntPtr lParam, int lUserParam)
        {
            switch (wParam)
            {
                case CallbackExtFunction:
                    // Returns the value of any function called in the layout.
                    // If the function is not evaluated later, we use 0 to stand in, 
                    // or we would get an error message.
                    if (lParam != IntPtr.Zero)
                    {
                        // The structure is read only to reach bEvaluate. No value is written back,
                        // and the handler always returns 0.
                        LlExtFct extFct = (LlExtFct)Marshal.PtrToStructure(lParam, typeof(LlExtFct));
                        if (extFct.bEvaluate)
                        {
                        }
                    }
                    break;
                case CallbackPage:
                    // Allows overdrawing of elements.
                    if (lParam != IntPtr.Zero)
                    {
                        LlPage page = (LlPage)Marshal.PtrToStructure(lParam, typeof(LlPage));
                        // The cross-out is drawn only after the page content, so it sits on top
                        // rather than being covered.
                        if (_isEvaluation && page.bPreDraw == false)
                        {
                            if (page.hPaintDC != IntPtr.Zero)
                            {
                                using (var g = System.Drawing.Graphics.FromHdc(page.hPaintDC))
                                {
                                    using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black))
                                    {
                                        // The two diagonals span the clip bounds of the page
                                        // device context, which mark the area being painted.
                                        g.DrawLine(p, new System.Drawing.PointF(g.ClipBounds.Left, g.ClipBounds.Top), new System.Drawing.PointF(g.ClipBounds.Right, g.ClipBounds.Bottom));
                                        g.DrawLine(p, new System.Drawing.PointF(g.ClipBounds.Right, g.ClipBounds.Top), new System.Drawing.PointF(g.ClipBounds.Left, g.ClipBounds.Bottom));
                                    }
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
            return 0;
        }


        /// <summary>
        /// Design mode gets each name as its own value so the designer lists the variables; a real
        /// run gets the actual values.
        /// </summary>
        private void LL_AutoDefineNewPage(object sender, AutoDefineNewPageEventArgs e)
        {
            ZendeLiaListLabel ll = (ZendeLiaListLabel)sender;
            if (e.IsDesignMode)
            {
                // In designmode we just need to know about the variable.
                foreach (string k in _printVariables.Keys)
                {
                    ll.Variables.Add(k, k);
                }
            }
            else
            {
                // Now we can add the actual variable values.
                ll.Variables.AddFromDictionary(_printVariables);
            }
        }
    }
}
