/*
 * Resolves, and creates when missing, the folders where the program keeps its files for one
 * database. The DataPort sync, import and reporting paths and two import file extensions are
 * loaded from stored options by Initialize. They are changed through setters that also write the
 * option back through Sql.SetOption. Empty paths fall back to userVars.StoragePath combined with
 * userVars.dbName. The remaining folders are fixed subfolders of that base, recomputed on each
 * call, and the IsValid methods only check that a folder exists.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace ZendeLia
{
    public class ZendeLiaStorage
    {
        #region Properties

        /// <summary>
        /// An empty or whitespace value means not loaded or not configured, and the path getters
        /// then call Initialize.
        /// </summary>
        private string _dpSync = "";
        private string _import = "";
        private string _reporting = "";
        /// <summary>
        /// Defaults used until Initialize reads stored values, and again whenever a stored value is
        /// blank.
        /// </summary>
        private string _impDataExt = "imp";
        private string _impNotesExt = "impnote";

        public string ImportDataExt
        {
            get { return _impDataExt; }
            set {
                // Null or empty is replaced by the default before it is cached and persisted, but
                // a whitespace-only value is kept as is. Initialize replaces whitespace with the
                // default on the next load.
                var ext = string.IsNullOrEmpty(value) ? "imp" : value;
                _impDataExt = ext;
                Sql.SetOption("ImportDataExt", ext);
            }
        }

        public string ImportNotesExt
        {
            get { return _impNotesExt; }
            set
            {
                var ext = string.IsNullOrEmpty(value) ? "impnote" : value;
                _impNotesExt = ext;
                Sql.SetOption("ImportNotesExt", ext);
            }
        }

        #endregion

        /// <summary>
        /// Names each kind of storage, with its display text in a DescriptionAttribute.
        /// </summary>
        public enum StorageTypeEnum
        {
            [Description("DataPort Hot-Sync Files")]
            DataPortSync,
            [Description("Import Files")]
            Import,
            [Description("Reporting Files")]
            Reporting,
            [Description("Image Storage")]
            Images,
            [Description("Journal Documents")]
            JournalDocs,
            [Description("Logged Documents")]
            LoggedDocs,
            [Description("Chart Files")]
            Charts
        }

        /// <summary>
        /// Opens its own Sql connection and reloads all five settings together, overwriting the
        /// cached fields. If the connection is not open, every field keeps its current value.
        /// </summary>
        public void Initialize()
        {
            using (ZendeLia.Sql Sql = new ZendeLia.Sql())
            {
                if (Sql != null)
                {
                    if (Sql.ConnectionOpen)
                    {
                        _dpSync = Sql.GetOptionString("DataPortSyncPath", Sql);
                        _import = Sql.GetOptionString("ImportPath", Sql);
                        _reporting = Sql.GetOptionString("ReportingPath", Sql);
                        _impDataExt = Sql.GetOptionString("ImportDataExt", Sql);
                        // Blank stored extensions fall back to their defaults. Blank paths stay
                        // empty so the path getters can apply their own fallback.
                        if (string.IsNullOrWhiteSpace(_impDataExt)) { _impDataExt = "imp"; }
                        _impNotesExt = Sql.GetOptionString("ImportNotesExt", Sql);
                        if (string.IsNullOrWhiteSpace(_impNotesExt)) { _impNotesExt = "impnote"; }
                    }
                }
            }
        }

        public string GetDataPortSyncPath()
        {
            // An empty cached path triggers Initialize, which also refreshes the other cached
            // settings. If the stored option is blank too, the base folder is used; for example,
            // StoragePath C:\Data and dbName Sales give C:\Data\Sales. This default is cached but
            // never written back as an option.
            if (string.IsNullOrWhiteSpace(_dpSync)) { Initialize(); }
            if (string.IsNullOrWhiteSpace(_dpSync)) { _dpSync = Path.Combine(userVars.StoragePath, userVars.dbName); }

            try
            {
                // A failure to create the folder is only logged. The path is still returned, so
                // callers can receive a folder that does not exist.
                if (!Directory.Exists(_dpSync)) { Directory.CreateDirectory(_dpSync); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Attempt to create DataPortSync directory failed:\n{ex}"); }
            return _dpSync;
        }

        public void SetDataPortSyncPath(string syncPath)
        {
            // Null or whitespace is stored as an empty string, so the next GetDataPortSyncPath
            // reloads the option and then falls back to the base folder.
            var combinedPath = string.IsNullOrWhiteSpace(syncPath) ? "" : syncPath;
            _dpSync = combinedPath;
            Sql.SetOption("DataPortSyncPath", combinedPath);
        }

        public bool DataPortSyncPathIsValid()
        {
            // Checks only the cached field and never calls Initialize, so before any Get call or
            // Initialize it returns false even when a valid path is stored.
            return !(string.IsNullOrWhiteSpace(_dpSync)) && Directory.Exists(_dpSync);
        }

        public string GetImportPath()
        {
            // Same lazy load and fallback as the sync path, so when neither is configured both
            // resolve to the same base folder.
            if (string.IsNullOrWhiteSpace(_import)) { Initialize(); }
            if (string.IsNullOrWhiteSpace(_import)) { _import = Path.Combine(userVars.StoragePath, userVars.dbName); }

            try
            {
                if (!Directory.Exists(_import)) { Directory.CreateDirectory(_import); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Attempt to create Import directory failed:\n{ex}"); }
            return _import;
        }

        public void SetImportPath(string importPath)
        {
            var combinedPath = string.IsNullOrWhiteSpace(importPath) ? "" : importPath;
            _import = combinedPath;
            Sql.SetOption("ImportPath", combinedPath);
        }

        public bool ImportPathIsValid()
        {
            return !(string.IsNullOrWhiteSpace(_import)) && Directory.Exists(_import);
        }

        public string GetReportingPath()
        {
            // Also falls back to the same base folder as the sync and import paths.
            if (string.IsNullOrWhiteSpace(_reporting)) { Initialize(); }
            if (string.IsNullOrWhiteSpace(_reporting)) { _reporting = Path.Combine(userVars.StoragePath, userVars.dbName); }

            try
            {
                if (!Directory.Exists(_reporting)) { Directory.CreateDirectory(_reporting); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Attempt to create Reporting directory failed:\n{ex}"); }
            return _reporting;
        }

        public void SetReportingPath(string reportingPath)
        {
            var combinedPath = string.IsNullOrWhiteSpace(reportingPath) ? "" : reportingPath;
            _reporting = combinedPath;
            Sql.SetOption("ReportingPath", combinedPath);
        }

        public bool ReportingPathIsValid()
        {
            return !(string.IsNullOrWhiteSpace(_reporting)) && Directory.Exists(_reporting);
        }

        public string GetJournalDocsPath()
        {
            // Not configurable: rebuilt from userVars on each call, so a change to StoragePath or
            // dbName takes effect at once.
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "JournalDocs");
            try
            {
                if (!Directory.Exists(combinedPath)) { Directory.CreateDirectory(combinedPath); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Failed to create JournalDocs path:\n{ex}"); }
            return combinedPath;
        }

        public bool JournalDocsPathIsValid()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "JournalDocs");
            // Unlike the getter, this never creates the folder.
            return Directory.Exists(combinedPath);
        }

        public string GetLoggedDocsPath()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "LoggedDocs");
            try
            {
                if (!Directory.Exists(combinedPath)) { Directory.CreateDirectory(combinedPath); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Failed to create LoggedDocs path:\n{ex}"); }
            return combinedPath;
        }

        public bool LoggedDocsPathIsValid()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "LoggedDocs");
            return Directory.Exists(combinedPath);
        }

        public string GetImagesPath()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "Images");
            try
            {
                if (!Directory.Exists(combinedPath)) { Directory.CreateDirectory(combinedPath); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Failed to create Images path:\n{ex}"); }
            return combinedPath;
        }

        public bool ImagesPathIsValid()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "Images");
            return Directory.Exists(combinedPath);
        }

        public string GetChartsPath()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "Charts");
            try
            {
                if (!Directory.Exists(combinedPath)) { Directory.CreateDirectory(combinedPath); }
            }
            catch (Exception ex) { ErrorHandler.WriteError($"Failed to create Charts path:\n{ex}"); }
            return combinedPath;
        }

        public bool ChartsPathIsValid()
        {
            var combinedPath = Path.Combine(userVars.StoragePath, userVars.dbName, "Charts");
            return Directory.Exists(combinedPath);
        }

    }
}
