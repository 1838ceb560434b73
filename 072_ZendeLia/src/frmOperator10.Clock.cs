/*
 * Handles a tick event by showing the current local time, formatted with userVars.timeFormat, in
 * the rstaticClock caption.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using ZendeLia;
namespace ZendeLia
{
    public partial class frmOperator10 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void UpdateClock_Tick(object s, System.EventArgs ea)
        {
            // A null or empty format falls back to the general pattern, while an invalid one makes
            // ToString throw FormatException.
            rstaticClock.Caption = System.DateTime.Now.ToString(userVars.timeFormat);
        }
        # region "Variables"
        #region "Default Page Buttons"
        #endregion
        #endregion
    }
}
