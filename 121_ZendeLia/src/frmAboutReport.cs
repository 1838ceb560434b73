/*
 * Fills a report's About dialog from a baseReport: the editor file's and template file's names and
 * last-write times, read from the rpt_dll and lst folders beside the running assembly, plus the
 * report's state, group and custom flag. The report's release number is compared with the one in
 * its XML source, and both version labels turn red when they differ.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmAboutReport : ZendeLiaForm
    {
        public frmAboutReport(baseReport ReportDLL)
        {
            InitializeComponent();
            if (this.ParentForm == null)
            {
                this.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            this.statusBar_Main.ZendeLia_StatusText = ReportDLL.ReportName;
            int RelNum = ReportDLL.ReleaseNum;
            int SrcRelNum;
            // A missing or non-numeric ReleaseNumber leaves SrcRelNum at 0, so with RelNum 3 both
            // version labels show red.
            int.TryParse(ReportDLL.ReportSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber").InnerText, out SrcRelNum);
            this.lblDLLVersion.ForeColor = SrcRelNum == RelNum ? Color.Black : Color.Red;
            this.lblSourceVersion.ForeColor = SrcRelNum == RelNum ? Color.Black : Color.Red;

            FileInfo RptLib = new FileInfo(Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll"), ReportDLL.ReportEditor));
            lblDLLName.Text = ReportDLL.ReportEditor;
            lblDLLDate.Text = RptLib.LastWriteTime.ToString();
            lblDLLVersion.Text = RelNum.ToString();
            lblDLLState.Text = ReportDLL.ReportState;
            lblDLLGroup.Text = ReportDLL.ReportGroup;
            lblIsCustom.Text = ReportDLL.IsCustom ? "Yes" : "No";

            string TemplateName = ReportDLL.GetTemplate();
            lblTemplateName.Text = TemplateName;
            // RptLib is reused for the template file, so the template date comes from the lst
            // folder.
            RptLib = new FileInfo(Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "lst"), TemplateName));
            lblTemplateDate.Text = RptLib.LastWriteTime.ToString();
            lblSourceVersion.Text = SrcRelNum.ToString();
        }
    }
}
