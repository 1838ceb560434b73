/*
 * Holds the scheduler's shared constants and reads and writes its settings in one XML config file
 * under the common application data folder. SchedulerSetup uses the job file names and the
 * ScheduleType values to name temp job files and to pick rows in the Schedules table. Each
 * property loads the file afresh on every get or set and selects fixed XPaths. Getters fall back
 * to a built-in default, or an empty list, when the file, node or value is missing or unreadable.
 * SchedulerInterval and ProviderType add a missing node under SchedulerSettings, and every
 * property except SchedulerChecklist swallows errors in empty catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using Microsoft.Win32;

namespace ZendeLia
{
    public static class SchedulerVars
    {

        /// <summary>
        /// SchedulerSetup joins the import, calculate and sync names to the temp folder path, one
        /// fixed file per schedule type.
        /// </summary>
        public const string backupFileName = "OP10BackupSched.job";
        public const string importFileName = "OP10ImportSched.job";
        public const string calcFileName = "OP10CalcSched.job";
        public const string syncFileName = "OP10SyncSched.job";

        /// <summary>
        /// These integers are what SchedulerSetup writes to and matches against the SchedType
        /// column, so changing a number would detach existing rows of that type.
        /// </summary>
        public enum ScheduleType
        {
            Backup = 0,
            Import = 1,
            Calculate = 2,
            Sync = 3
        }

        public static string ConfigFilePath
        {
            get
            {
                try
                {
                    // The path is fixed beneath the common application data folder and
                    // Path.Combine never yields an empty string here, so the null return is
                    // reached only when building the path throws.
                    string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZendeLia", "Operator10", "Agent", "config.xml");
                    if (!String.IsNullOrEmpty(filePath)) 
                        return filePath;
                    
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Determines how often the Calculate and Import check Operator 10 for Checklist calcs, Test Plans, etc.
        /// </summary>
        public static int SchedulerInterval
        {
            get
            {
                try
                {
                    // Every read reloads the whole XML file; with no file, the default 60000 is
                    // returned and nothing is created.
                    if (File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode intervalNode = doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/SchedulerInterval");
                        if (intervalNode != null)
                        {
                            int setting;
                            // A node whose text is not an integer falls through to the default
                            // without being changed.
                            if (int.TryParse(intervalNode.InnerText, out setting))
                                return setting;
                        }
                        else //  Existing config.xml file does not have this setting.  Add the default
                        { 
                            // The element added here is named SchedulerInterval, so the lookup
                            // above finds it on the next read. If SchedulerSettings is
                            // missing, AppendChild runs on null and the catch swallows it, so
                            // nothing is saved.
                            XmlElement earlyShiftNode = doc.CreateElement("SchedulerInterval");
                            // The value written here matches the 60000 returned below, so the file
                            // and the returned value agree after this first read.
                            XmlText earlyShiftValue = doc.CreateTextNode("60000");
                            doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings").AppendChild(earlyShiftNode).AppendChild(earlyShiftValue);
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
                // Reached when the file is missing, the stored text is not an integer, the node
                // had to be added, or anything threw.
                return 60000;
            }
            // Writes only when the config file exists. The value is first clamped into
            // 60000..604800000, so 30000 is stored as 60000 and 700000000 as 604800000, and a
            // missing SchedulerInterval node is created under SchedulerSettings.
            set
            {
                try
                {
                    if (File.Exists(ConfigFilePath))
                    {
                        // upper limit validation
                        int newVal = (value > 604800000) ? 604800000 : value;
                        // lower limit validation
                        newVal = (newVal < 60000) ? 60000 : newVal;

                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode intervalNode = doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/SchedulerInterval");
                        if (intervalNode != null)
                        {
                            intervalNode.InnerText = newVal.ToString();
                            doc.Save(ConfigFilePath);
                        }
                        else//  Existing config.xml file does not have this setting.  Add it
                        {
                            XmlElement earlyShift = doc.CreateElement("SchedulerInterval");
                            XmlText intervalValue = doc.CreateTextNode(newVal.ToString());
                            // If SchedulerSettings itself is absent, this call runs on null, and
                            // the empty catch drops the value without saving.
                            doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings").AppendChild(earlyShift).AppendChild(intervalValue);
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// DatabaseTimeout, the two ports and the server address share one pattern: read a node
        /// under /ZendeLia/Operator10Agent/AgentSettings, parse it, and return a default on any
        /// miss. Their setters update an existing node but never create one, so a value set while
        /// the node is absent is dropped.
        /// </summary>
        public static int DatabaseTimeout
        {
            get
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode settingNode = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/DatabaseTimeout");
                        if (settingNode != null)
                        {
                            int setting;
                            if (int.TryParse(settingNode.InnerText, out setting))
                                return setting;
                        }
                    }
                }
                catch { }
                return 60;//seconds
            }
            set
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode settingNode = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/DatabaseTimeout");
                        if (settingNode != null)
                        {
                            settingNode.InnerText = value.ToString();
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
            }
        }

        public static int serverPort
        {
            get
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode portNode = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/ServerPort");
                        if (portNode != null)
                        {
                            int setting;
                            // int.TryParse accepts any integer, so a number outside the TCP port
                            // range is still returned exactly as stored.
                            if (int.TryParse(portNode.InnerText, out setting))
                                return setting;
                        }
                    }
                }
                catch { }
                return 55300;
            }
            set
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode setting = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/ServerPort");
                        if (setting != null)
                        {
                            setting.InnerText = value.ToString();
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Read from a separate ServerIPPort node, so it can differ from serverPort; its default is
        /// one above serverPort's default.
        /// </summary>
        public static int serverIPPort
        {
            get
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode portNode = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/ServerIPPort");
                        if (portNode != null)
                        {
                            int setting;
                            if (int.TryParse(portNode.InnerText, out setting))
                                return setting;
                        }
                    }
                }
                catch { }
                return 55301;
            }
            set
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode setting = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/ServerIPPort");
                        if (setting != null)
                        {
                            setting.InnerText = value.ToString();
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
            }
        }

        public static IPAddress serverIPAddress
        {
            get
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode ipAddressNode = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/ServerIPAddress");
                        if (ipAddressNode != null)
                        {
                            IPAddress setting;
                            if (IPAddress.TryParse(ipAddressNode.InnerText, out setting))
                                return setting;
                        }
                    }
                }
                catch { }
                return new IPAddress(new byte[] { 127, 0, 0, 1});
            }
            set
            {
                try
                {
                    if (System.IO.File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode setting = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/ServerIPAddress");
                        if (setting != null)
                        {
                            // The address is stored in its ToString form, which IPAddress.TryParse
                            // in the getter reads back.
                            setting.InnerText = value.ToString();
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Each SchedulerCheckList element becomes one string of the form server|database, or
        /// server|database|app when a non-blank App child exists; for example Server=S1,
        /// Database=Db1, App=Ops gives S1|Db1|Ops.
        /// </summary>
        public static List<String> SchedulerChecklist
        {
            get
            {
                List<String> ConfigChecklist = new List<String>();
                // Unlike the other properties, this getter and its setter have no try/catch, so a
                // missing root element or malformed XML throws to the caller.
                if (File.Exists(ConfigFilePath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);

                    XmlNode Scheduler = doc.SelectNodes("/ZendeLia/Scheduler").Count > 0 ?
                            doc.SelectNodes("/ZendeLia/Scheduler")[0] : null;

                    if (Scheduler == null)
                    {
                        // The Scheduler element appended here exists only in the loaded document,
                        // because the getter never saves; the file is unchanged and the loop below
                        // simply finds no entries.
                        doc.DocumentElement.AppendChild(doc.CreateElement("Scheduler"));
                    }

                    foreach (XmlNode node in doc.SelectNodes("/ZendeLia/Scheduler/SchedulerCheckList"))
                    {
                        string server = null;
                        string dbName = null;
                        string app = null;

                        // Child names other than Server, Database and App are ignored, and when a
                        // name repeats the last one wins.
                        foreach (XmlNode innerNode in node.ChildNodes)
                        {
                            switch (innerNode.Name)
                            {
                                case "Server": server = innerNode.InnerText; break;
                                case "Database": dbName = innerNode.InnerText; break;
                                case "App": app = innerNode.InnerText; break;
                            }
                        }
                        // Entries with a blank Server or Database are left out entirely, so the
                        // returned list can be shorter than the number of elements.
                        if (!(String.IsNullOrWhiteSpace(server) || String.IsNullOrWhiteSpace(dbName)))
                        {
                            if (!String.IsNullOrWhiteSpace(app))
                            {
                                ConfigChecklist.Add(server + "|" + dbName + "|" + app);
                            }
                            else
                            {
                                ConfigChecklist.Add(server + "|" + dbName );
                            }
                        }
                    }
                }
                return ConfigChecklist;
            }
            // Replaces every SchedulerCheckList element under the first Scheduler element with one
            // element per pipe-separated string in value, then saves; strings without a pipe are
            // skipped.
            set
            {
                if (File.Exists(ConfigFilePath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);

                    // Matching children are collected first and removed afterwards, because
                    // removing while indexing ChildNodes would shift later nodes down and skip
                    // some.
                    List<XmlNode> nodesToRemove = new List<XmlNode>();
                    XmlNode Scheduler = doc.SelectNodes("/ZendeLia/Scheduler").Count > 0 ?
                            doc.SelectNodes("/ZendeLia/Scheduler")[0] : null;

                    if (Scheduler != null)
                    {
                        for (int i = 0; i < Scheduler.ChildNodes.Count; i++)
                        {
                            if (Scheduler.ChildNodes[i].Name == "SchedulerCheckList")
                            {
                                nodesToRemove.Add(Scheduler.ChildNodes[i]);
                            }
                        }
                    }
                    else
                    {
                        // When Scheduler had to be created, the Scheduler variable is still null,
                        // so the re-select below is what gives the loop a node to append to.
                        doc.DocumentElement.AppendChild(doc.CreateElement("Scheduler"));
                    }
                    foreach (XmlNode node in nodesToRemove)
                    {
                        Scheduler.RemoveChild(node);
                    }
                    Scheduler = doc.SelectNodes("/ZendeLia/Scheduler")[0];
                    foreach (string connString in value)
                    {
                        if (connString.Contains("|"))
                        {
                            // Split keeps empty parts, so S1| stores an empty Database that the
                            // getter then skips, while S1|Db1 stores two filled children.
                            var strings = connString.Split('|');
                            var schedulerCheckList = doc.CreateElement("SchedulerCheckList");
                            var server = doc.CreateElement("Server");
                            var database = doc.CreateElement("Database");
                            XmlText serverText = doc.CreateTextNode("");
                            XmlText databaseText = doc.CreateTextNode("");
                            serverText.InnerText = strings[0];
                            databaseText.InnerText = strings[1];
                            Scheduler.AppendChild(schedulerCheckList);
                            schedulerCheckList.AppendChild(server);
                            server.AppendChild(serverText);
                            schedulerCheckList.AppendChild(database);
                            database.AppendChild(databaseText);
                            // App is written only when there are exactly three parts; a fourth or
                            // later part drops the App element altogether and keeps only server
                            // and database.
                            if (strings.Length == 3)
                            {
                                var app = doc.CreateElement("App");
                                XmlText appText = doc.CreateTextNode("");
                                appText.InnerText = strings[2];
                                schedulerCheckList.AppendChild(app);
                                app.AppendChild(appText);
                            }
                        }
                    }
                    // The save also runs when value yields no entries, leaving the Scheduler
                    // element with no checklist children.
                    doc.Save(ConfigFilePath);
                }
            }
        }

        /// <summary>
        /// When true, scheduled tasks will generate more verbose log messages.  Default value is false for regular production use of Operator10 Client only
        /// </summary>
        public static bool VerboseLogging
        {
            // Only the integer 1 turns verbose logging on; 0, other integers, text such as true, a
            // missing node or a missing file all give false.
            get
            {
                try
                {
                    if (File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode settingNode = doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/VerboseLogging");
                        if (settingNode != null)
                        {
                            int setting;
                            if (int.TryParse(settingNode.InnerText, out setting))
                                return (setting == 1);
                        }
                    }
                }
                catch { }
                return false;
            }
        }

        public static DBProviderType ProviderType
        {
            get
            {
                try
                {
                    if (File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        // A stored integer is cast to DBProviderType without checking that it
                        // names a defined member, so any integer comes back as it is.
                        XmlNode providerType = doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/DBProvider");
                        if (providerType != null)
                        {
                            int setting;
                            if (int.TryParse(providerType.InnerText, out setting))
                                return (DBProviderType)setting;
                        }
                        else
                        {
                            // A missing DBProvider node is filled from userVars.providerType and
                            // saved, and this read returns the value just written.
                            XmlElement provider = doc.CreateElement("DBProvider");
                            XmlText providerValue = doc.CreateTextNode(((int)ZendeLia.userVars.providerType).ToString());
                            doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings").AppendChild(provider).AppendChild(providerValue);
                            doc.Save(ConfigFilePath);
                            // The cast goes through int, so the userVars value maps to
                            // DBProviderType by number.
                            return (DBProviderType)(int)ZendeLia.userVars.providerType;

                        }
                    }
                }
                catch { }
                // Pervasive is returned when the file is missing, the value is not an integer, or
                // a missing node could not be added.
                return DBProviderType.Pervasive;
            }
            // Stores the enum's integer value, creating DBProvider under SchedulerSettings when it
            // is missing. As with SchedulerInterval, an absent SchedulerSettings element makes the
            // append fail, and the value is not saved.
            set
            {
                try
                {
                    if (File.Exists(ConfigFilePath))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ConfigFilePath);

                        XmlNode providerType = doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/DBProvider");
                        if (providerType != null)
                        {
                            providerType.InnerText = ((int)value).ToString();
                            doc.Save(ConfigFilePath);
                        }
                        else
                        {
                            XmlElement provider = doc.CreateElement("DBProvider");
                            XmlText providerValue = doc.CreateTextNode(((int)value).ToString());
                            doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings").AppendChild(provider).AppendChild(providerValue);
                            doc.Save(ConfigFilePath);
                        }
                    }
                }
                catch { }
            }
        }


    }
}
