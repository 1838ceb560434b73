/*
 * Shows the current time in the ribbon clock caption on every clockTimer tick, formatted with
 * userVars.timeFormat.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;

namespace ZendeLia
{
    public partial class frmChartsMain : RibbonForm
    {
        private void clockTimer_Tick(object sender, EventArgs e) { this.rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat); } 
    }
}
