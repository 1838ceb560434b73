using DevExpress.XtraBars.Ribbon;
using System.Management;
using System.Windows.Forms;

namespace ZendeLia;

public partial class frmDatabase : RibbonForm
{
}
