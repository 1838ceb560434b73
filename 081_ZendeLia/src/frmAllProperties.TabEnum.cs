/*
 * Nests the AllPropertiesTab enum inside frmAllProperties, giving four named tabs the fixed values
 * one to four.
 */
using System.Windows.Forms;

using System.Data.Common;
using System.Data.SqlClient;


namespace ZendeLia
{
    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter
    {
        #region Public Enums
        public enum AllPropertiesTab
        {
            /// <summary>
            /// Zero is the enum default, so an unassigned AllPropertiesTab field or variable reads
            /// as None.
            /// </summary>
            None = 0,
            DataViewProperties = 1,
            ColumnSetup = 2,
            ColumnProperties = 3,
            PrintProperties = 4,
        }
        #endregion
    }
}
