using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace ZendeLia
{
    public partial class frmDataViewMain : RibbonForm
    {
        // System commands WndProc follows for the find window.
        private const int WM_SYSCOMMAND = 0x0112, SC_MINIMIZE = 0xF020, SC_CLOSE = 0xF060, SC_RESTORE = 0xF120;

        /// <summary>
        /// Shows the active DataView's display range on the ribbon: the range menu caption, and the
        /// date editor and step buttons, which a custom range disables. With Refresh the dates are
        /// recalculated from the range and the DataView is reloaded.
        /// </summary>
        public void SetDisplayRange(int RangeIndex, bool Refresh)
        {
            frmDataView dataView = this.ActiveMdiChild as frmDataView;
            if (dataView == null) return;

            bool custom = dataView.zendeLiaDataGrid.IsCustomRange();
            repositoryItemDateEdit1.TextEditStyle = custom ? TextEditStyles.HideTextEditor : TextEditStyles.Standard;
            repositoryItemButtonEdit.Buttons[0].Enabled = !custom;
            repositoryItemButtonEdit.Buttons[1].Enabled = !custom;
            if (RangeIndex >= 0 && RangeIndex < rmenuDisplayRange.ItemLinks.Count)
                rmenuDisplayRange.Caption = rmenuDisplayRange.ItemLinks[RangeIndex].Caption;

            if (Refresh)
            {
                DateTime start, end;
                dataView.zendeLiaDataGrid.GetDateRange(false, out start, out end);
                dataView.zendeLiaDataGrid.StartDate = start.ToYYYYMMDDHHMM();
                dataView.zendeLiaDataGrid.EndDate = end.ToYYYYMMDDHHMM();
                SetStartDate(start);
                SetEndDate(end);
                dataView.RefreshDataView();
            }
        }
    }
}
