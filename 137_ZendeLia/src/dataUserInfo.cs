/*
 * Keeps per-user and shared settings in the UserInfo table, one row per user name, category and
 * item name, with the setting held as serialized object data. The static GetItemData overloads all
 * end in the three-argument form, which resolves the user name (the licensed user or the shared
 * key) and deserializes the ItemData column. SetItemData looks up the row first and then updates,
 * deletes or inserts it. An instance binds a grid and supplies a listing query for one category
 * and item name.
 */
using System;
using System.Linq;
using System.Data;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public class dataUserInfo : dataBaseClass
    {
        public const string Name = "UserInfo";
        public override string BaseName { get { return "UserInfo"; } }

        /// <summary>
        /// Categories are stored as their member names (for example "GridLayout"), not as numbers.
        /// Renaming a member leaves its saved rows unreachable, while reordering members has no
        /// effect.
        /// </summary>
        public enum Category : ushort
        {
            System,
            GridLayout,
            FormSize,
            SplitterPosition,
            GridFilters,
            PrintParameters,
            FormLayout,
            FlowLayout,
            ToolbarLayout,
            ImageListViewSettings,
            UDF,
            BarcodeOptions,
            BackupType,
            DataView
        };

        public const String _TableName = "UserInfo";

        /// <summary>
        /// Used as the UserName value for settings that belong to every user rather than to one
        /// login.
        /// </summary>
        public const string SharedName = "~shared~";

        public override string TableName
        {
            get { return "UserInfo"; }
        }

        public override string[] TableKey
        {
            get
            {
                // These three columns match the WHERE clause used by every read, update and delete
                // below.
                return new string[] { "UserName", "Category", "ItemName" };
            }

        }

        private bool _allowFacChange;

        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        private Category _Category;

        private string _ItemName;

        public dataUserInfo(Category Category, string ItemName)
            : base()
        {
            _Category = Category;
            _ItemName = ItemName;
        }

        public dataUserInfo(ZendeLiaGrid theGrid, Category Category, string ItemName, string ID)
            : base()
        {
            this.grid = theGrid;
            // A null or empty ID falls back to "UserInfo".
            this.grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            this.grid.Text = this.Text;
            _Category = Category;
            _ItemName = ItemName;
            // The grid and its ID are assigned before InitGrid runs.
            this.InitGrid();
        }

        public override string sqlContent(object o)
        {
            // The argument is not used. The query lists matching rows for all users, with the
            // category written as its enum name and the item name passed through StringEx.SqlSafe.
            return string.Format("SELECT UserName, Category, ItemName FROM UserInfo WHERE Category = '{0}'AND  ItemName = '{1}'", _Category.ToString(), StringEx.SqlSafe(_ItemName));
        }

        /// <summary>
        /// This retrieves user-defined item data from the database.
        /// </summary>
        public static object GetItemData(Category category, string strItemName)
        {
            return GetItemData(category, strItemName, false);
        }

        /// <summary>
        /// This retrieves user-defined or shared item data from the datbase.
        /// </summary>
        public static object GetItemData(Category category, string strItemName, bool Shared)
        {
            // Shared rows sit beside per-user rows under the same category and item name. For
            // example, (GridLayout, "Main") can exist once for "~shared~" and once for each user.
            return GetItemData(category, strItemName, Shared ? dataUserInfo.SharedName : ZendeLiaLicense.UserName);
        }

        /// <summary>
        /// This retrieves the item data that matches the given userName, Category and ItemName
        /// </summary>
        public static object GetItemData(Category category, string strItemName, string strUserName)
        {
            try
            {
                using (Sql mySql = new Sql(false))
                {
                    // If the connection does not open, control falls through and null is returned,
                    // the same result as a missing row.
                    if (mySql != null && mySql.ConnectionOpen)
                    {
                        string sql = "SELECT ItemData FROM UserInfo WHERE UserName = @userName AND Category = @category AND ItemName = @itemName";
                        SqlParams parameters = new SqlParams(
                            new ZendeLiaSqlParam("@userName", strUserName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@category", category.ToString(), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@itemName", strItemName, SqlDbType.VarChar, false));
                        return mySql.DeserializeObject(sql, parameters);
                    }
                }
                return null;
            }
            catch (UriFormatException)
            {
                return null;
            }
            catch (System.ServiceModel.FaultException)
            {
                return null;
            }
        }

        public static bool SetItemData(Category category, string strItemName, object theObject)
        {
            return SetItemData(category, strItemName, theObject, false);
        }
        public static bool SetItemData(Category category, string strItemName, object theObject, bool Shared)
        {
            try
            {
                using (Sql mySql = new Sql(false))
                {
                    if (mySql != null && mySql.ConnectionOpen)
                    {
                        string strUserName = Shared ? dataUserInfo.SharedName : ZendeLiaLicense.UserName;
                        string sql = "SELECT 1 FROM UserInfo WHERE UserName = @userName AND Category = @category AND ItemName = @itemName";
                        SqlParams parameters = new SqlParams(
                            new ZendeLiaSqlParam("@userName", strUserName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@category", category.ToString(), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@itemName", strItemName, SqlDbType.VarChar, false));

                        // A non-null result means a row already exists for this user, category and
                        // item.
                        if (mySql.ReadObject(sql, parameters) != null)
                        {
                            // Passing a null object erases an existing setting instead of storing
                            // null.
                            if (theObject != null)
                            {
                                sql = "UPDATE UserInfo SET ItemData = @itemData WHERE UserName = @userName AND Category = @category AND ItemName = @itemName";
                                // The data parameter is added only for UPDATE and INSERT. DELETE
                                // reuses just the three key parameters.
                                parameters.Add("@itemData", theObject, SqlDbType.VarBinary, true);
                                return mySql.Execute(sql, parameters);
                            }
                            else
                            {
                                sql = "DELETE FROM UserInfo WHERE UserName = @userName AND Category = @category AND ItemName = @itemName";
                                return mySql.Execute(sql, parameters);
                            }
                        }
                        else
                        {
                            if (theObject != null)
                            {
                                sql = "INSERT INTO UserInfo (UserName, Category, ItemName, ItemData) VALUES (@userName, @category, @itemName, @itemData)";
                                parameters.Add("@itemData", theObject, SqlDbType.VarBinary, true);
                                return mySql.Execute(sql, parameters);
                            }
                            else
                            {
                                // There is no row and nothing to store, so this counts as success
                                // without touching the database.
                                return true;
                            }
                        }
                    }
                }
                // Reached only when the connection could not be opened.
                return false;
            }
            catch (UriFormatException)
            {
                return false;
            }
            catch (System.ServiceModel.FaultException)
            {
                return true;
            }
        }
    }
}
