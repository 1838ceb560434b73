/*
 * Shows a cell's note in a popup when the mouse rests on a grid cell, and hides it when the mouse
 * leaves. The constructor subscribes to the grid's cell enter and leave events. Entering a cell
 * first hides any current note. Then, only if the grid has focus and no menu is active, it looks
 * up the note and starts a one-shot timer. The _cellNote field is the shared state: leaving the
 * cell or calling HideNote clears it, which is how a pending timer learns not to show its note.
 */
using System.Linq;
using System.Threading;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Windows.Forms;


namespace ZendeLia
{
    public class ZendeLiaDataGridNoteManager
    {
        private ZendeLiaDataGrid _zendeLiaDataGrid;
        private DataGridCellNote _cellNote;
        private bool _isMenuActive;


        /// <summary>
        /// While true, entering a cell starts no note; setting it does not hide a note already
        /// shown.
        /// </summary>
        public bool IsMenuActive
        {
            get { return _isMenuActive; }
            set { _isMenuActive = value; }
        }

        public ZendeLiaDataGridNoteManager(ZendeLiaDataGrid dataGrid)
        {
            _zendeLiaDataGrid = dataGrid;
            _zendeLiaDataGrid.MouseEnterCell += new RowColEventHandler(_zendeLiaDataGrid_MouseEnterCell);
            _zendeLiaDataGrid.MouseLeaveCell += new RowColEventHandler(_zendeLiaDataGrid_MouseLeaveCell);
        }

        private void _zendeLiaDataGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            if (_cellNote != null)
            {
                _cellNote.HideNote();
                _cellNote = null;
            }

            if (!_zendeLiaDataGrid.Focused || _isMenuActive)
            {
                return;
            }

            _cellNote = GetNoteAtMouse();
            if (_cellNote != null)
            {
                Rectangle cellRect = _zendeLiaDataGrid.GetCellRect(_zendeLiaDataGrid.MouseRow, _zendeLiaDataGrid.MouseCol);
                cellRect = _zendeLiaDataGrid.RectangleToScreen(cellRect);

                // The note appears after half a second, unless the mouse has left the cell by then.
                DataGridCellNote pendingNote = _cellNote;
                System.Windows.Forms.Timer showTimer = new System.Windows.Forms.Timer();
                showTimer.Interval = 500;
                showTimer.Tick += delegate
                {
                    showTimer.Stop();
                    showTimer.Dispose();
                    // The note is shown only if the field still holds this same note; a hide or a
                    // newer cell entry in the meantime has cleared or replaced it.
                    if (_cellNote != null && _cellNote == pendingNote)
                    {
                        _cellNote.ShowNote(cellRect);
                    }
                };
                showTimer.Start();
            }
        }
        private void _zendeLiaDataGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            HideNote();
        }

        private DataGridCellNote GetNoteAtMouse()
        {
            int row = _zendeLiaDataGrid.MouseRow;
            int col = _zendeLiaDataGrid.MouseCol;

            // Row 0 and column 0 are never looked up. In inverted mode the row picks the DVColumn
            // and the date comes from the grid column's UserData; otherwise the roles swap. For
            // example, inverted with row 3 and column 5 reads DVColumns[3] and the date stored on
            // grid column 5.
            if (row > 0 && col > 0)
            {
                DVColumn c = _zendeLiaDataGrid.DVColumns[_zendeLiaDataGrid.Inverted ? row : col];
                System.DateTime dt = _zendeLiaDataGrid.Inverted ? ((RowAttributes)((C1FlexGrid)_zendeLiaDataGrid).Cols[col].UserData).RowDateTime : ((RowAttributes)((C1FlexGrid)_zendeLiaDataGrid).Rows[row].UserData).RowDateTime;
                string note = c.NotesArray.FirstOrDefault(i => i.Key == dt).Value;
                // A missing or empty note yields null, so neither a popup nor a timer is created.
                if (!string.IsNullOrEmpty(note))
                {
                    return new DataGridCellNote(note);
                }
            }

            return null;
        }

        public void HideNote()
        {
            if (_cellNote != null)
            {
                _cellNote.HideNote();
                _cellNote = null;
            }
        }
    }
}
