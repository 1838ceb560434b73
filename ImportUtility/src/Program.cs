using System;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// ImportUtility.exe: imports into a database from the command line, through Op10Import as
    /// Operator10's Import Now does. The arguments are "server,db,user", then an empty argument, then
    /// the files to import (Tools > Import > Browse); with no file named, the files of the database's
    /// import folders are imported. A mistake in the arguments ends with its message.
    /// </summary>
    static class Program
    {
        private const string Usage = "Usage: ImportUtility \"server,database,user\" \"\" \"file\" ...";

        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string[] login = args.Length > 0 ? args[0].Split(',') : new string[0];
            if (login.Length < 2 || string.IsNullOrWhiteSpace(login[0]) || string.IsNullOrWhiteSpace(login[1]))
            {
                ZendeLiaMessageBox.Show(Usage, "Operator10 Import Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 1;
            }

            userVars.ReadRegistry();
            userVars.serverName = login[0];
            userVars.dbName = login[1];
            if (login.Length > 2 && !string.IsNullOrEmpty(login[2]))
                ZendeLiaLicense.UserName = login[2];
            using (Sql sql = new Sql(false))
            {
                if (!sql.ConnectionOpen)
                {
                    ZendeLiaMessageBox.Show($"The database \"{login[1]}\" on \"{login[0]}\" can't be opened.\n\n{sql.LastError?.Message}", "Operator10 Import Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 1;
                }
            }
            // The import folders default to the licence's storage path, which the programs read at their start.
            using (Sql license = new Sql(userVars.serverName, userVars.dbLicenseName, false))
                userVars.StoragePath = license.ReadString("SELECT StoragePath FROM License");
            userVars.ReadOptions();
            return Op10Import.DoImport(args.Skip(2).ToList()) ? 0 : 1;
        }
    }
}
