/*
 * Lists every value of the chart library's SymbolShapeEnum in a drop-down-only combo box, and
 * exposes the chosen one through the read-only Symbol property.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace ZendeLia
{
    public class ZendeLiaSymbolComboBox : ComboBox
    {
        #region Properties

        private SymbolShapeEnum _selectedSymbol;
        /// <summary>
        /// Symbol
        /// </summary>
        public SymbolShapeEnum Symbol
        {
            get { return _selectedSymbol; }
        }

        #endregion

        public ZendeLiaSymbolComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Cleared first so the values are not added twice if this runs again.
            Items.Clear();
            foreach (Enum sym in Enum.GetValues(typeof(SymbolShapeEnum)))
            {
                Items.Add(sym);
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                // The list position is cast straight to the enum, which gives the chosen item only
                // while the enum's values run 0, 1, 2 in list order. A SelectedIndex of -1 leaves
                // the last symbol in place.
                _selectedSymbol = (SymbolShapeEnum)SelectedIndex;
            }
            base.OnSelectedIndexChanged(e);
        }
    }
}
