/*
 * Builds an in-memory catalogue of table-creation SQL scripts, keyed by table name, from an
 * embedded XML resource chosen by database provider and SQL Server version. It then adds two
 * license-variant copies of the Parameter table's script. The remaining fields hold the state of
 * one upgrade run.
 */
using System;
using System.Data;
using System.IO;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class DatabaseTables
    {
        /// <summary>
        /// Has four string columns with unlimited length, keyed by TableName, so each table name
        /// appears once.
        /// </summary>
        public DataTable CreateTable;
        // State of one upgrade run (RestructureDatabase -> UpdateDVSettings).
        private Sql sql;
        private bool success;
        private double DbVersion;
        private string serverName, dbName, dbLicenseName, sqlString;
        /// <summary>
        /// A null version loads the same script set as SQL Server major version 13 or above.
        /// </summary>
        public DatabaseTables(Version sqlVersion = null)
        {
            CreateTable = new DataTable("CreateTable");
            CreateTable.Columns.Add("TableName").MaxLength = int.MaxValue;
            CreateTable.Columns.Add("TypeName").MaxLength = int.MaxValue;
            CreateTable.Columns.Add("Era").MaxLength = int.MaxValue;
            CreateTable.Columns.Add("SqlString").MaxLength = int.MaxValue;

            try {
                // Providers other than these two load no rows from XML.
                switch (userVars.providerType) {
                    case DBProviderType.Pervasive:
                        CreateTable.ReadXml(new StringReader(SharedResources.Properties.Resources.op10createtable_psql));
                        break;
                    case DBProviderType.SqlServer:
                        if (sqlVersion != null) {
                            if (sqlVersion.Major >= 13) {
                                CreateTable.ReadXml(new StringReader(SharedResources.Properties.Resources.op10createtable_sqlserver));
                            } else {
                                CreateTable.ReadXml(new StringReader(SharedResources.Properties.Resources.op10createtable_sqlserver_pre2016));
                            }
                        } else {
                            CreateTable.ReadXml(new StringReader(SharedResources.Properties.Resources.op10createtable_sqlserver));
                        }
                        break;
                }
                // The key is set after loading so that Rows.Find can look rows up by name, and so
                // that adding a duplicate TableName throws.
                CreateTable.PrimaryKey = new DataColumn[] { CreateTable.Columns["TableName"] };

                DataRow r = CreateTable.Rows.Find("Parameter");
                // Each variant renames the btr file and replaces every occurrence of Parameter in
                // the copied script, so Parameter becomes Parameter_e.
                CreateTable.Rows.Add(new object[] { "Parameter_e", "License", "Old", ((string)r["SqlString"]).Replace("'ParList.btr'", "'ParList_e.btr'").Replace("Parameter", "Parameter_e") });
                CreateTable.Rows.Add(new object[] { "Parameter_m", "License", "Old", ((string)r["SqlString"]).Replace("'ParList.btr'", "'ParList_m.btr'").Replace("Parameter", "Parameter_m") });
            }
            catch (Exception) { }
        }
    }
}
