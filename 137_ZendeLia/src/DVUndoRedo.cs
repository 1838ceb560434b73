/*
 * Holds undo and redo history as two stacks. Each entry is a list of row, column and value
 * records, so a single entry can cover several cells.
 */
using System.Collections.Generic;

using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public class DVUndoRedo
    {
        public Stack<List<DVDataObject>> UndoStack;
        public Stack<List<DVDataObject>> RedoStack;

        public DVUndoRedo()
        {
            UndoStack = new Stack<List<DVDataObject>>();
            RedoStack = new Stack<List<DVDataObject>>();
        }
    }
    public class DVDataObject
    {
        public int Row;
        public int Col;
        public object Value;
        public DVDataObject(int row, int col, object value)
        {
            Row = row;
            Col = col;
            Value = value;
        }
    }
}
