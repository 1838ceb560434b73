/*
 * Dialog shown after an export that displays the export folder path as a link, with the path text
 * itself serving as both the Explorer target and the clipboard content. On load it sets the window
 * icon, the OK button image and the caption from resources. OK simply closes the form. The link
 * label is public, so callers can set the path before showing the dialog.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;
using DevExpress.Utils;
using ZendeLia.OP10_Net;

namespace CyvaRix
{
    public partial class frmReportExport : ZendeLiaForm
    {
        public frmReportExport()
        {
            InitializeComponent();
        }

        private void statusBar_Main_ItemClicked(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }

        private void tsBtnOk_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frm_report_export_load(System.Object sender, System.EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("WithTextWrapping_TopLeft"));
            this.tsBtnOk.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("CheckBox");

            // The caption set in the designer is replaced here by a resource string looked up by
            // key.
            this.Text = PrivateResources.GetString(ZendeLiaLicense.AppSplit("app_Title"));
        }

        private void lnkReportExportLocation_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Uses the link's current text as Explorer's argument, so whatever path the caller set
            // is what opens.
            Process.Start("explorer.exe", lnkReportExportLocation.Text);
        }

        private void btnCopy_Click(System.Object sender, System.EventArgs e)
        {
            Clipboard.SetText(this.lnkReportExportLocation.Text);
        }
    }
}
