using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using C1.Win.C1TrueDBGrid;

using Pervasive.Data.SqlClient;
using Pervasive.Data.Common;

using combit.ListLabel20;

using SystemDirectory = System.IO.Directory;
using Directory = System.IO.Directory;
using Microsoft.Win32;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors.Controls;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1Input;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;

namespace ZendeLia
{
	public partial class frmDatabase : DevExpress.XtraBars.Ribbon.RibbonForm
	{
	}
}
