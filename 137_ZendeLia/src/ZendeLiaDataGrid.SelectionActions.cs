/*
 * Runs actions on the grid's current selection: reading cells aloud through System.Speech,
 * printing values or notes, editing a quick note, opening the review, summary and add-data
 * dialogs, freezing and unfreezing data series, and exporting the view as XML. Orientation decides
 * the axes. When it is Inverted, grid rows hold data series and grid columns hold dates; otherwise
 * the roles swap. Each method gets the DVColumn by indexing _dvColumns with the grid index of the
 * series line, and gets the date from the RowAttributes stored in the UserData of the date line.
 * The freeze methods move grid lines and _dvColumns entries together, so both stay indexed the
 * same way.
 */
namespace ZendeLia
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Speech.Synthesis;
    using System.Windows.Forms;
    using System.Xml;

    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Builds one prompt for the whole selection and speaks it asynchronously. It walks series
        /// lines on the outside and date lines on the inside, so all values of one series are read
        /// before the next. Speech settings come from fields: _readVoiceType, _readSpeed, and the
        /// _readColumnHeaders, _readDates and _readBlanks flags.
        /// </summary>
        public void ReadBlock()
        {
            // Stops any speech still queued on the current synthesizer before it is replaced, so
            // two reads never overlap.
            this._speechSynth.SpeakAsyncCancelAll();
            // Each read gets a new synthesizer, and its output goes to the default audio device.
            // CancelReadData then acts on this instance.
            this._speechSynth = new SpeechSynthesizer();
            this._speechSynth.SetOutputToDefaultAudioDevice();
            this._speechSynth.SelectVoiceByHints(this._readVoiceType);
            PromptBuilder promptBuilder = new PromptBuilder(CultureInfo.CurrentUICulture);
            // The voice and style opened here wrap every appended item and are closed in reverse
            // order after the loops.
            promptBuilder.StartVoice(this._readVoiceType);
            PromptStyle promptStyle = new PromptStyle()
            {
                Emphasis = PromptEmphasis.Moderate,
                Rate = this._readSpeed,
                Volume = PromptVolume.Default
            };
            promptBuilder.StartStyle(promptStyle);
            // Outer index runs over series lines: grid rows r1..r2 when Inverted, grid columns
            // c1..c2 otherwise. It indexes _dvColumns directly.
            int columnIndex = this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Selection.r1 : this.Selection.c1;
            while (columnIndex <= (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Selection.r2 : this.Selection.c2))
            {
                if (this._readColumnHeaders)
                    promptBuilder.AppendText(this._dvColumns[columnIndex].Caption);
                // Inner index runs over date lines on the other axis of the selection.
                int dateIndex = this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Selection.c1 : this.Selection.r1;
                while (dateIndex <= (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Selection.c2 : this.Selection.r2))
                {
                    // A date line is read only if it lies between the fixed header lines and
                    // LastDataEntryCell on its own axis and is visible. Header lines, lines past
                    // the last data entry and hidden dates are skipped, and they get no break.
                    if ((this._orientation != ZendeLiaDataGrid.GridOrientation.Inverted || dateIndex >= this.Cols.Fixed && dateIndex <= this.LastDataEntryCell.ColumnNumber) && ((this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted || dateIndex >= this.Rows.Fixed && dateIndex <= this.LastDataEntryCell.RowNumber) && (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted && this.Cols[dateIndex].Visible || this._orientation != ZendeLiaDataGrid.GridOrientation.Inverted && this.Rows[dateIndex].Visible)))
                    {
                        // The date comes from the RowAttributes in the date line's UserData and is
                        // used to look up the stored element for this series.
                        DateTime dateTime = (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Cols[dateIndex].UserData as RowAttributes : this.Rows[dateIndex].UserData as RowAttributes).RowDateTime;
                        DVColumn dvColumn = this._dvColumns[columnIndex];
                        TypedData elementByDateTime = dvColumn.DataArray.GetElementByDateTime(dateTime);
                        // The formatted display text, not the raw element, decides how the value
                        // is pronounced below.
                        string s = this.ApplyDisplayFormat(elementByDateTime, dvColumn);
                        if (this._readDates)
                        {
                            promptBuilder.AppendTextWithHint(dateTime.ToString(this._dateFormat), SayAs.Date);
                            promptBuilder.AppendBreak(PromptBreak.Small);
                        }
                        // A blank is spoken as the word "blank" only when _readBlanks is set.
                        // Otherwise a null or blank element with empty display text adds nothing
                        // except the break after it.
                        if (this._readBlanks && (elementByDateTime == null || elementByDateTime.IsBlank()))
                        {
                            promptBuilder.AppendText("blank");
                        }
                        else if (!string.IsNullOrEmpty(s))
                        {
                            // Text that starts with a digit is treated as a number and read as a
                            // cardinal.
                            if (char.IsNumber(s[0]))
                            {
                                // Doubled braces give literal braces, so a column Decimal of 3
                                // builds the format "{0:D3}", which is then applied to s.
                                s = string.Format(string.Format("{{0:D{0}}}", (object) dvColumn.Decimal), (object) s);
                                promptBuilder.AppendTextWithHint(s, SayAs.NumberCardinal);
                            }
                            else if ("<>~-".Contains<char>(s[0]))
                            {
                                if (s[0] == '<')
                                    promptBuilder.AppendText("less than");
                                else if (s[0] == '>')
                                    promptBuilder.AppendText("greater than");
                                else if (s[0] == '~')
                                    promptBuilder.AppendText("non detect");
                                else if (s[0] == '-')
                                    promptBuilder.AppendText("negative");
                                else
                                    promptBuilder.AppendText(s[0].ToString());
                                promptBuilder.AppendBreak(PromptBreak.Small);
                                promptBuilder.AppendTextWithHint(s.Substring(1), SayAs.NumberCardinal);
                            }
                            else if (s.Length <= 2 && !StringArrayEx.Contains(this._twoLetterWords, s))
                                promptBuilder.AppendTextWithHint(s, SayAs.SpellOut);
                            else
                                promptBuilder.AppendTextWithHint(s, SayAs.Text);
                        }
                        // Every included cell ends with a default break, so consecutive values are
                        // spoken separately.
                        promptBuilder.AppendBreak();
                    }
                    ++dateIndex;
                }
                ++columnIndex;
            }
            promptBuilder.EndStyle();
            promptBuilder.EndVoice();
            try
            {
                // When no text was appended, for example because every selected line was skipped,
                // a fixed message is spoken instead.
                if (promptBuilder.IsEmpty)
                    this._speechSynth.SpeakAsync("No data selected");
                else
                    this._speechSynth.SpeakAsync(promptBuilder);
            }
            catch (OperationCanceledException)
            {
            }
            promptBuilder.ClearContent();
        }

        /// <summary>
        /// Stops current and queued asynchronous speech on the synthesizer last set up by
        /// ReadBlock. Before any synthesizer exists it does nothing.
        /// </summary>
        public void CancelReadData()
        {
            if (this._speechSynth == null)
                return;
            this._speechSynth.SpeakAsyncCancelAll();
        }

        /// <summary>
        /// Prints the selected block, as date/series/value lines or, when AsDataNotes is set, as
        /// the notes attached to each selected cell. Both orientations walk date lines on the
        /// outside and series lines on the inside.
        /// </summary>
        public void PrintBlock(bool AsDataNotes)
        {
            if (!this.Selection.IsValid)
                return;
            string title = AsDataNotes ? "DataView Notes" : "DataView Block";
            using (ZendeLiaLLPrint zendeLiaLlPrint = new ZendeLiaLLPrint())
            {
                // If Open reports false, nothing is printed. The using block still disposes the
                // print helper.
                if (!zendeLiaLlPrint.Open(this.Handle, title))
                    return;
                if (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted)
                {
                    for (int dateIndex = this.Selection.c1; dateIndex <= this.Selection.c2; ++dateIndex)
                    {
                        RowAttributes userData = this.Cols[dateIndex].UserData as RowAttributes;
                        // In hourly views only dates whose minute is a multiple of 1440 / _periods
                        // are printed. With _periods 24 the step is 60, so only minute 0 passes;
                        // with 96 it is 15, so minutes 0, 15, 30 and 45 pass. Other view types
                        // print every selected date.
                        if (this._dvType != DataViewType.Hourly || userData.RowDateTime.Minute % (1440 / this._periods) == 0)
                        {
                            for (int columnIndex = this.Selection.r1; columnIndex <= this.Selection.r2; ++columnIndex)
                            {
                                if (AsDataNotes)
                                {
                                    // Notes are looked up by exact date only. A cell with no note
                                    // under that key prints nothing in notes mode.
                                    if (this._dvColumns[columnIndex].NotesArray.ContainsKey(userData.RowDateTime))
                                    {
                                        // Each note entry is the date, the
                                        // facility:location:parameter names in parentheses, then
                                        // the note text on an indented new line. This branch
                                        // always uses the full date-time text.
                                        string s = userData.RowDateTime.ToString() + " (" + this._dvColumns[columnIndex].FacName + ":" + this._dvColumns[columnIndex].LocName + ":" + this._dvColumns[columnIndex].ParName + ")\n   " + this._dvColumns[columnIndex].NotesArray[userData.RowDateTime];
                                        // CRLF pairs become single line feeds and outer whitespace
                                        // is trimmed, so a note that is all whitespace is not
                                        // printed.
                                        string lines = s.Replace(Environment.NewLine, "\n").Trim();
                                        if (!string.IsNullOrEmpty(lines))
                                        {
                                            // Notes use one wide first column. The value lines
                                            // below switch to three widths, so the widths are set
                                            // again before each kind of line.
                                            zendeLiaLlPrint.SetWidths(7.5, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0);
                                            zendeLiaLlPrint.AddLine(lines, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null);
                                            // A line holding one space separates consecutive
                                            // notes.
                                            zendeLiaLlPrint.AddLine(" ", (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null);
                                        }
                                    }
                                }
                                else
                                {
                                    // Summary lines carry a default DateTime, so their summary
                                    // type name is printed in place of a date. Hourly views print
                                    // the full date-time, and other views print the short date.
                                    string col1 = userData.RowDateTime.Equals(new DateTime()) ? userData.SummaryType.ToString() : (this._dvType == DataViewType.Hourly ? userData.RowDateTime.ToString() : userData.RowDateTime.ToShortDateString());
                                    string col2 = this._dvColumns[columnIndex].Caption;
                                    // Tabs and line breaks in the caption become spaces, so the
                                    // caption fits one printed cell.
                                    string captionLine = col2.Replace(Environment.NewLine, " ").Replace("\t", " ");
                                    TypedData elementByDateTime = this._dvColumns[columnIndex].DataArray.GetElementByDateTime(userData.RowDateTime);
                                    // In the Inverted branch the value comes from the series'
                                    // stored element; a missing or empty element prints as "--".
                                    string str = elementByDateTime == null ? (string) null : elementByDateTime.ToString();
                                    if (string.IsNullOrEmpty(str))
                                        str = "--";
                                    zendeLiaLlPrint.SetWidths(2.0, 4.0, 1.5, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0);
                                    zendeLiaLlPrint.AddLine(col1, captionLine, str, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null);
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int dateIndex = this.Selection.r1; dateIndex <= this.Selection.r2; ++dateIndex)
                    {
                        RowAttributes userData = this.Rows[dateIndex].UserData as RowAttributes;
                        if (this._dvType != DataViewType.Hourly || userData.RowDateTime.Minute % (1440 / this._periods) == 0)
                        {
                            for (int columnIndex = this.Selection.c1; columnIndex <= this.Selection.c2; ++columnIndex)
                            {
                                if (AsDataNotes)
                                {
                                    if (this._dvColumns[columnIndex].NotesArray.ContainsKey(userData.RowDateTime))
                                    {
                                        string dateText = this._dvType == DataViewType.Hourly ? userData.RowDateTime.ToString() : userData.RowDateTime.ToShortDateString();
                                        string noteText = dateText + " (" + this._dvColumns[columnIndex].FacName + ":" + this._dvColumns[columnIndex].LocName + ":" + this._dvColumns[columnIndex].ParName + ")\n   " + this._dvColumns[columnIndex].NotesArray[userData.RowDateTime];
                                        string lines = noteText.Replace(Environment.NewLine, "\n").Trim();
                                        if (!string.IsNullOrEmpty(lines))
                                        {
                                            zendeLiaLlPrint.SetWidths(7.5, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0);
                                            zendeLiaLlPrint.AddLine(lines, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null);
                                            zendeLiaLlPrint.AddLine(" ", (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null);
                                        }
                                    }
                                }
                                else
                                {
                                    string col1 = userData.RowDateTime.Equals(new DateTime()) ? userData.SummaryType.ToString() : (this._dvType == DataViewType.Hourly ? userData.RowDateTime.ToString() : userData.RowDateTime.ToShortDateString());
                                    string col2 = this._dvColumns[columnIndex].Caption;
                                    string captionLine = col2.Replace(Environment.NewLine, " ").Replace("\t", " ");
                                    // In this branch the value is the grid cell's content, used
                                    // only when it is a non-empty string. Any other content prints
                                    // as "--".
                                    string str = "--";
                                    if (!string.IsNullOrEmpty(this[dateIndex, columnIndex] as string))
                                        str = this[dateIndex, columnIndex].ToString();
                                    zendeLiaLlPrint.SetWidths(2.0, 4.0, 1.5, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0);
                                    zendeLiaLlPrint.AddLine(col1, captionLine, str, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null, (string) null);
                                }
                            }
                        }
                    }
                }
                // Lines are buffered by AddLine and sent out only here, after both loops finish.
                zendeLiaLlPrint.Print();
            }
        }

        /// <summary>
        /// Edits the note of the top-left selected cell in a dialog, then writes the result to the
        /// column's NotesArray and passes it to dataNotes.
        /// </summary>
        public void EditQuickNote()
        {
            int columnIndex = this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Selection.r1 : this.Selection.c1;
            DVColumn dvColumn = this._dvColumns[columnIndex];
            DateTime dateTime = (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Cols[this.Selection.c1].UserData as RowAttributes : this.Rows[this.Selection.r1].UserData as RowAttributes).RowDateTime;
            TypedData elementByDateTime = dvColumn.DataArray.GetElementByDateTime(dateTime);
            string noteText = (string) null;
            // A note matches when its key equals the cell date or falls exactly 1 ms before it.
            // For a date of 00:00:00 on one day, a key of 23:59:59.999 on the previous day also
            // counts. The first match in enumeration order wins.
            foreach (KeyValuePair<DateTime, string> keyValuePair in dvColumn.NotesArray)
            {
                if (keyValuePair.Key.Equals(dateTime))
                {
                    noteText = keyValuePair.Value;
                    break;
                }
                if (keyValuePair.Key.Equals(dateTime.AddMilliseconds(-1.0)))
                {
                    noteText = keyValuePair.Value;
                    break;
                }
            }
            // With no existing note, the editor opens with the facility:location:parameter names
            // and the licensed user name, e.g. "F:L:P (user)".
            if (noteText == null)
                noteText = string.Format("{0}:{1}:{2} ({3})", (object) dvColumn.FacName, (object) dvColumn.LocName, (object) dvColumn.ParName, (object) ZendeLiaLicense.UserName);
            // Hourly columns show the full date-time and others the short date. The current value
            // is passed as text, or null if no element exists.
            using (frmQuickNoteEditor quickNoteEditor = new frmQuickNoteEditor(dvColumn.FacDir, dvColumn.LocName, dvColumn.ParName, dvColumn.IsHourly ? dateTime.ToString() : dateTime.ToShortDateString(), elementByDateTime == null ? (string) null : elementByDateTime.ToString(), noteText))
            {
                // Any result other than OK leaves the notes unchanged.
                if (FormEx.ShowDialog((Form) quickNoteEditor, this.FindForm(), null) != DialogResult.OK)
                    return;
                noteText = quickNoteEditor.NoteText.Trim();
                // Writes go to whichever key matched, exact first and then 1 ms earlier. Empty
                // text removes an existing note. A new note is added only under the exact date and
                // only when the text is non-empty.
                if (dvColumn.NotesArray.ContainsKey(dateTime))
                {
                    if (string.IsNullOrEmpty(noteText))
                        dvColumn.NotesArray.Remove(dateTime);
                    else
                        dvColumn.NotesArray[dateTime] = noteText;
                }
                else if (dvColumn.NotesArray.ContainsKey(dateTime.AddMilliseconds(-1.0)))
                {
                    if (string.IsNullOrEmpty(noteText))
                        dvColumn.NotesArray.Remove(dateTime.AddMilliseconds(-1.0));
                    else
                        dvColumn.NotesArray[dateTime.AddMilliseconds(-1.0)] = noteText;
                }
                else if (!string.IsNullOrEmpty(noteText))
                    dvColumn.NotesArray.Add(dateTime, noteText);
                // The trimmed text is passed on in every OK case, including when it is empty after
                // a removal.
                dataNotes.UpdateItem(false, dvColumn.FacDir, dvColumn.LocName, dvColumn.ParName, dateTime, noteText);
                // Repaints only the selected range so the changed note shows without a full
                // redraw.
                this.Invalidate(this.Selection);
            }
        }

        /// <summary>
        /// Opens the associations view for the series at the top of the selection. The range covers
        /// the view's whole start-to-end date span, not just the selected dates.
        /// </summary>
        public void ReviewData()
        {
            DVColumn dvColumn = this._dvColumns[this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Selection.r1 : this.Selection.c1];
            dataData dataData = new dataData(dvColumn.FacName, dvColumn.LocName, dvColumn.ParName, StringEx.ToDateTime(this._startDate), StringEx.ToDateTime(this._endDate));
            dataData.AdditionalText = string.Format("Location: {0}\nParameter: {1}\nRange: {2} - {3}", (object) dvColumn.LocName, (object) dvColumn.ParName, (object) StringEx.ToDateTime(this._startDate).ToString(userVars.dateFormat), (object) StringEx.ToDateTime(this._endDate).ToString(userVars.dateFormat));
            dataData.ShowAssociations((Form) null, "LP");
        }

        /// <summary>
        /// Collects the selected cells into a TypedDataArray and shows them in a summary dialog.
        /// The header names collapse to "&lt;multiple&gt;" when the selection spans different
        /// series.
        /// </summary>
        public void BlockSummary()
        {
            string facName = "";
            string locName = "";
            string parName = "";
            int maxDecimal = 0;
            TypedDataArray typedDataArray = new TypedDataArray();
            // Loops run over grid coordinates: index1 over columns and index2 over rows.
            // Orientation then decides which one picks the series and which picks the date.
            for (int index1 = this.Selection.c1; index1 <= this.Selection.c2; ++index1)
            {
                for (int index2 = this.Selection.r1; index2 <= this.Selection.r2; ++index2)
                {
                    DVColumn dvColumn = this._dvColumns[this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? index2 : index1];
                    // The first non-empty name is kept. Any later different name sets
                    // "<multiple>", and further series that differ from that text keep it there.
                    // The same rule applies to location and parameter below.
                    if (string.IsNullOrEmpty(facName))
                        facName = dvColumn.FacName;
                    else if (!facName.Equals(dvColumn.FacName))
                        facName = "<multiple>";
                    if (string.IsNullOrEmpty(locName))
                        locName = dvColumn.LocName;
                    else if (!locName.Equals(dvColumn.LocName))
                        locName = "<multiple>";
                    if (string.IsNullOrEmpty(parName))
                        parName = dvColumn.ParName;
                    else if (!parName.Equals(dvColumn.ParName))
                        parName = "<multiple>";
                    // The dialog gets the largest Decimal among the selected series. For example,
                    // series with 1 and 3 decimals give 3.
                    maxDecimal = Math.Max(maxDecimal, this._dvColumns[this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? index2 : index1].Decimal);
                    DateTime dateTime = (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Cols[index1].UserData as RowAttributes : this.Rows[index2].UserData as RowAttributes).RowDateTime;
                    TypedData elementByDateTime = dvColumn.DataArray.GetElementByDateTime(dateTime);
                    // Cells with no stored element are left out of the summary entirely. TNTC
                    // elements are kept as the TNTC marker; other cells are rebuilt from the grid
                    // cell's content rather than from the stored element.
                    if (elementByDateTime != null)
                    {
                        if (elementByDateTime.IsTNTC())
                            typedDataArray.Add(TypedData.TNTC);
                        else
                            typedDataArray.Add(new TypedData(this[index2, index1]));
                    }
                }
            }
            using (frmBlockSummary frmBlockSummary = new frmBlockSummary(facName, locName, parName, maxDecimal, typedDataArray))
                FormEx.ShowDialog((Form) frmBlockSummary, this.FindForm(), null);
        }

        /// <summary>
        /// Opens the add-data dialog for the top-left selected cell. After values are added it may
        /// recompute a derived value, then refreshes the view.
        /// </summary>
        public void CallAddData()
        {
            if (!this.Selection.IsValid)
                return;
            DVColumn dvColumn = this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this._dvColumns[this.Selection.r1] : this._dvColumns[this.Selection.c1];
            string facName = dvColumn.FacName;
            string locName = dvColumn.LocName;
            string parName = dvColumn.ParName;
            DateTime dateTime = (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Cols[this.Selection.c1].UserData as RowAttributes : this.Rows[this.Selection.r1].UserData as RowAttributes).RowDateTime;
            // Nothing happens if any name is empty or the date is the default DateTime, which is
            // how summary lines are marked.
            if (string.IsNullOrEmpty(facName) || string.IsNullOrEmpty(locName) || (string.IsNullOrEmpty(parName) || dateTime == new DateTime()))
                return;
            bool isHourly = dvColumn.IsHourly;
            // The HourlyType value, cast to int, indexes the formula table below, so it is
            // expected to be 0 to 5.
            int hourlyType = (int)dvColumn.HourlyType;
            using (frmAddData frmAddData = new frmAddData(dateTime, isHourly, false))
            {
                frmAddData.FacName = facName;
                frmAddData.LocName = locName;
                frmAddData.ParName = parName;
                frmAddData.LimitColor = this._overLimitForeColor;
                FormEx.ShowDialog((Form)frmAddData, this.FindForm(), null);
                // When the dialog added nothing, the view is not refreshed.
                if (!frmAddData.AddedValues)
                    return;
                // For an hourly series shown in a non-hourly view, the value for this date is
                // recomputed from its hourly data and stored. Index 1 averages, 2 takes the
                // maximum, 3 the minimum, 4 sums and 5 counts. Index 0 passes an empty formula.
                if (isHourly && this._dvType != DataViewType.Hourly)
                {
                    string[] strArray = new string[6]
                    {
            "",
            "H_AVG(LP(~,~),0,0)",
            "H_MAX(LP(~,~),0,0)",
            "H_MIN(LP(~,~),0,0)",
            "H_SUM(LP(~,~),0,0)",
            "H_COUNT(LP(~,~),0,0)"
                    };
                    TypedData tdv = dataFormula.GetValue(strArray[hourlyType], new dataFormula.Context(facName, locName, parName, dateTime, TypedData.GenericMethod.Default));
                    dataData.UpdateItem(facName, locName, parName, dateTime, tdv);
                }
                this.RefreshDataView();
            }
        }

        /// <summary>
        /// Moves a series line into the frozen area and records the series' Index in the line's
        /// UserData as an int. UnFreezeColumn later uses that int to recognise the line and send it
        /// back.
        /// </summary>
        public void FreezeColumn(int ColIndex)
        {
            DVColumn dvColumn = this._dvColumns[ColIndex];
            if (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted)
            {
                this.Rows[ColIndex].UserData = (object)dvColumn.Index;
                // The line is placed right after the lines already frozen. With Frozen at 1 and
                // ColIndex 5, it moves to index 2 and Frozen becomes 2.
                this.Rows[ColIndex].Move(this.Rows.Frozen + 1);
                this.Rows.Frozen++;
            }
            else
            {
                this.Cols[ColIndex].UserData = (object)dvColumn.Index;
                this.Cols[ColIndex].Move(this.Cols.Frozen + 1);
                this.Cols.Frozen++;
            }
            // The DVColumn is moved to the new Frozen value (2 in the example), so _dvColumns
            // stays indexed like the grid lines.
            this._dvColumns.RemoveColumnAtIndex(ColIndex);
            this._dvColumns.InsertColumn(dvColumn, this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? this.Rows.Frozen : this.Cols.Frozen);
        }

        /// <summary>
        /// Undoes FreezeColumn. A marked line at Index is returned on its own. An unmarked Index
        /// inside the frozen area releases every line from Index to the end of that area.
        /// </summary>
        public void UnFreezeColumn(int Index)
        {
            if (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted)
            {
                // An int in UserData marks a frozen line. Date lines carry RowAttributes and
                // series lines not frozen carry null, so neither passes this test.
                if (this.Rows[Index].UserData != null && this.Rows[Index].UserData is int)
                {
                    int userData = (int)this.Rows[Index].UserData;
                    this.Rows[Index].UserData = (object)null;
                    DVColumn dvColumn = this._dvColumns[Index];
                    this.Rows[Index].Move(userData);
                    this._dvColumns.RemoveColumnAtIndex(Index);
                    // The DVColumn goes back at the stored position plus (Frozen - Index). With
                    // Frozen 3, Index 2 and stored value 7, the grid line moves to 7 and the
                    // DVColumn is inserted at 8. Frozen is reduced only after this step.
                    this._dvColumns.InsertColumn(dvColumn, userData + (this.Rows.Frozen - Index));
                    this.Rows.Frozen--;
                    return;
                }
                if (Index <= this.Rows.Frozen)
                {
                    int notFrozenCount = 0;
                    // The bound is read again on each pass and shrinks as lines leave. After a
                    // marked line moves out, --index makes the loop examine the line that shifted
                    // into the same position.
                    for (int index = Index; index <= this.Rows.Frozen; ++index)
                    {
                        if (this.Rows[index].UserData != null && this.Rows[index].UserData is int)
                        {
                            int userData = (int)this.Rows[index].UserData;
                            this.Rows[index].UserData = (object)null;
                            DVColumn dvColumn = this._dvColumns[index];
                            this.Rows[index].Move(userData);
                            this._dvColumns.RemoveColumnAtIndex(index);
                            this._dvColumns.InsertColumn(dvColumn, userData + (this.Rows.Frozen - Index));
                            this.Rows.Frozen--;
                            --index;
                        }
                        else
                            ++notFrozenCount;
                    }
                    // Unmarked lines in the range stay where they are but are released by lowering
                    // Frozen by their count.
                    this.Rows.Frozen -= notFrozenCount;
                    return;
                }
            }
            else
            {
                // Same steps as the Inverted branch, applied to grid columns instead of rows.
                if (this.Cols[Index].UserData != null && this.Cols[Index].UserData is int)
                {
                    int userData = (int)this.Cols[Index].UserData;
                    this.Cols[Index].UserData = (object)null;
                    DVColumn dvColumn = this._dvColumns[Index];
                    this.Cols[Index].Move(userData);
                    this._dvColumns.RemoveColumnAtIndex(Index);
                    this._dvColumns.InsertColumn(dvColumn, userData + (this.Cols.Frozen - Index));
                    this.Cols.Frozen--;
                    return;
                }
                if (Index <= this.Cols.Frozen)
                {
                    // Counts unmarked columns in the frozen range; they are released without being
                    // moved.
                    int notFrozenCount = 0;
                    for (int index = Index; index <= this.Cols.Frozen; ++index)
                    {
                        if (this.Cols[index].UserData != null && this.Cols[index].UserData is int)
                        {
                            int userData = (int)this.Cols[index].UserData;
                            this.Cols[index].UserData = (object)null;
                            DVColumn dvColumn = this._dvColumns[index];
                            this.Cols[index].Move(userData);
                            this._dvColumns.RemoveColumnAtIndex(index);
                            this._dvColumns.InsertColumn(dvColumn, userData + (this.Cols.Frozen - Index));
                            this.Cols.Frozen--;
                            --index;
                        }
                        else
                            ++notFrozenCount;
                    }
                    this.Cols.Frozen -= notFrozenCount;
                }
            }
        }

        /// <summary>
        /// Builds an XML snapshot of the view: a DataView root with settings, then one Column
        /// element per series holding its metadata and one Row per non-summary date. With
        /// AsDatabase set it only writes a console line and returns null.
        /// </summary>
        public XmlDocument GetXMLDocument(bool AsDatabase)
        {
            if (AsDatabase)
            {
                Console.WriteLine("**** ZendeLiaDataGrid received a request for XML-As-Database ****");
                return null;
            }
            XmlDocument xmlDocument = new XmlDocument();
            // Only the version is given in the declaration; encoding and standalone are left out.
            xmlDocument.AppendChild((XmlNode) xmlDocument.CreateXmlDeclaration("1.0", (string) null, (string) null));
            XmlElement node = xmlDocument.CreateElement("DataView");
            node.SetAttribute("Inverted", this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? "True" : "False");
            node.SetAttribute("Intermittent", this._intermittent ? "True" : "False");
            XmlElement element = xmlDocument.CreateElement("Name");
            element.InnerText = this._dvName;
            node.AppendChild((XmlNode)element);
            element = xmlDocument.CreateElement("Facility");
            element.InnerText = dataFacility.FacilityName(this._facDir, null);
            node.AppendChild((XmlNode)element);
            element = xmlDocument.CreateElement("Type");
            element.InnerText = this._dvType.ToString();
            node.AppendChild((XmlNode)element);
            element = xmlDocument.CreateElement("HourlyInterval");
            // Hourly views record their interval; other view types get an empty element.
            element.InnerText = this._dvType == DataViewType.Hourly ? this.GetHourlyInterval().ToString() : "";
            node.AppendChild((XmlNode)element);
            element = xmlDocument.CreateElement("StartDate");
            // Start and end dates are parsed from the stored strings, with the hourly flag passed
            // to the parser, and then written in the default DateTime text form.
            element.InnerText = StringEx.ToDateTime(this._startDate, this._dvType == DataViewType.Hourly).ToString();
            node.AppendChild((XmlNode)element);
            element = xmlDocument.CreateElement("EndDate");
            element.InnerText = StringEx.ToDateTime(this._endDate, this._dvType == DataViewType.Hourly).ToString();
            node.AppendChild((XmlNode)element);
            element = xmlDocument.CreateElement("DateFormat");
            element.InnerText = this.DateFormat;
            node.AppendChild((XmlNode)element);
            // The root is attached before the Column elements are added. Elements appended to it
            // later still end up in the document.
            xmlDocument.AppendChild((XmlNode)node);
            if (this._orientation == ZendeLiaDataGrid.GridOrientation.Inverted)
            {
                // Unlike ReadBlock, export covers every series line after the fixed ones, hidden
                // lines included.
                for (int columnIndex = this.Rows.Fixed; columnIndex < this.Rows.Count; ++columnIndex)
                {
                    XmlElement xmlElement = xmlDocument.CreateElement("Column");
                    xmlElement.SetAttribute("Index", this._dvColumns[columnIndex].Index.ToString());
                    xmlElement.SetAttribute("Hourly", this._dvColumns[columnIndex].IsHourly ? "True" : "False");
                    element = xmlDocument.CreateElement("Facility");
                    element.InnerText = this._dvColumns[columnIndex].FacName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("Location");
                    element.InnerText = this._dvColumns[columnIndex].LocName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("Parameter");
                    element.InnerText = this._dvColumns[columnIndex].ParName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("Decimal");
                    element.InnerText = this._dvColumns[columnIndex].Decimal.ToString();
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("FormulaName");
                    element.InnerText = this._dvColumns[columnIndex].FormulaName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("UpperLimit");
                    element.InnerText = new TypedData(this._dvColumns[columnIndex].UpperLimit).ToString();
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("LowerLimit");
                    element.InnerText = new TypedData(this._dvColumns[columnIndex].LowerLimit).ToString();
                    xmlElement.AppendChild((XmlNode)element);
                    for (int dateIndex = this.Cols.Fixed; dateIndex < this.Cols.Count; ++dateIndex)
                    {
                        // Summary lines are left out, so only real dated values are exported.
                        if (!((RowAttributes)this.Cols[dateIndex].UserData).IsSummary)
                        {
                            XmlElement child = xmlDocument.CreateElement("Row");
                            child.SetAttribute("DateTime", ((RowAttributes)this.Cols[dateIndex].UserData).RowDateTime.ToString());
                            // Cell content is exported only when it is a string. Any other content
                            // gives a null InnerText, which leaves the Row empty.
                            child.InnerText = this[columnIndex, dateIndex] as string;
                            xmlElement.AppendChild((XmlNode)child);
                        }
                    }
                    node.AppendChild((XmlNode)xmlElement);
                }
            }
            else
            {
                // Same layout as the Inverted branch, with series taken from grid columns and
                // dates from grid rows.
                for (int columnIndex = this.Cols.Fixed; columnIndex < this.Cols.Count; ++columnIndex)
                {
                    XmlElement xmlElement = xmlDocument.CreateElement("Column");
                    xmlElement.SetAttribute("Index", this._dvColumns[columnIndex].Index.ToString());
                    xmlElement.SetAttribute("Hourly", this._dvColumns[columnIndex].IsHourly ? "True" : "False");
                    element = xmlDocument.CreateElement("Facility");
                    element.InnerText = this._dvColumns[columnIndex].FacName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("Location");
                    element.InnerText = this._dvColumns[columnIndex].LocName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("Parameter");
                    element.InnerText = this._dvColumns[columnIndex].ParName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("Decimal");
                    element.InnerText = this._dvColumns[columnIndex].Decimal.ToString();
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("FormulaName");
                    element.InnerText = this._dvColumns[columnIndex].FormulaName;
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("UpperLimit");
                    element.InnerText = new TypedData(this._dvColumns[columnIndex].UpperLimit).ToString();
                    xmlElement.AppendChild((XmlNode)element);
                    element = xmlDocument.CreateElement("LowerLimit");
                    element.InnerText = new TypedData(this._dvColumns[columnIndex].LowerLimit).ToString();
                    xmlElement.AppendChild((XmlNode)element);
                    for (int dateIndex = this.Rows.Fixed; dateIndex < this.Rows.Count; ++dateIndex)
                    {
                        if (!((RowAttributes)this.Rows[dateIndex].UserData).IsSummary)
                        {
                            XmlElement child = xmlDocument.CreateElement("Row");
                            child.SetAttribute("DateTime", ((RowAttributes)this.Rows[dateIndex].UserData).RowDateTime.ToString());
                            // The grid indexer takes row then column, so here it is [dateIndex,
                            // columnIndex]. In the Inverted branch the order is reversed to
                            // [columnIndex, dateIndex].
                            child.InnerText = this[dateIndex, columnIndex] as string;
                            xmlElement.AppendChild((XmlNode)child);
                        }
                    }
                    node.AppendChild((XmlNode)xmlElement);
                }
            }
            return xmlDocument;
        }
    }
}
