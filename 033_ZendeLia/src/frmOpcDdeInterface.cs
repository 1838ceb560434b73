/*
 * Holds the settings of an OPC/DDE interface form in an XML file at ConfigFilePath, under
 * OpcDdeConfig/Settings. Each setting property first calls EnsureConfigExists, then loads the
 * whole document fresh, reads or writes one child element, and saves the document back. No setting
 * value is cached except SuppressErrorMessages, whose getter returns an in-memory field. Getters
 * fall back to a built-in default when the stored text is missing, unparsable or out of range, and
 * an absent element is created with that default and saved. Failures go to ErrorHandler.WriteError
 * and are shown in a dialog only while error messages are not suppressed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

// ====== DevExpress Assembly References ======
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

// ====== 3rd Party References ======
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmOpcDdeInterface : RibbonForm
    {
        #region Public Properties

        /// <summary>
        /// Static with a private setter, so the value is shared by every instance of the form and
        /// only this class can assign it.
        /// </summary>
        public static string RegKey { get; private set; }

        public static string AppName { get; private set; }

        /// <summary>
        /// Path of the XML document that every setting property in this class loads and saves on
        /// each get and set, so the file is the single store for these values.
        /// </summary>
        public static string ConfigFilePath { get; private set; }

        /// <summary>
        /// Valid range is 0 to 9. A stored value such as "7" is returned as 7, while "12" or "abc"
        /// falls through to the default 0 and the file is left unchanged. A missing element is
        /// written as "0".
        /// </summary>
        public int GroupID
        {
            get
            {
                EnsureConfigExists();
                int groupID;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    // The XPath is absolute from the document root. If the Settings element itself
                    // is absent, the later SelectSingleNode("OpcDdeConfig/Settings") returns null,
                    // AppendChild throws a NullReferenceException, and the catch below turns that
                    // into the default 0.
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/GroupID");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out groupID))
                        {
                            if ((groupID >= 0) && (groupID <= 9)) { return groupID; }
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("GroupID");
                        XmlText text = doc.CreateTextNode("0");
                        // AppendChild returns the node it appended, so this chain adds GroupID
                        // under Settings and then puts the text inside it, producing
                        // <GroupID>0</GroupID>.
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    // The failure is always logged. The dialog depends on SuppressErrorMessages,
                    // whose getter reads the in-memory field, so the handler does not reopen the
                    // file.
                    ErrorHandler.WriteError("Failed to read 'GroupID' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'GroupID' from the config file.", "Cannot Read Config", ex); }
                }
                // Reached for an unparsable value, an out-of-range value, a freshly created
                // element, or a caught exception.
                return 0;
            }
            set
            {
                // Validation happens before the file is touched, so a rejected value leaves the
                // file unchanged. This exception is thrown outside the try and reaches the caller.
                if ((value < 0) || (value > 9)) { throw new ArgumentOutOfRangeException("GroupID must be an integer value from 0 to 9."); }
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/GroupID");
                    if (node != null)
                    {
                        node.InnerText = value.ToString();
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("GroupID");
                        XmlText text = doc.CreateTextNode(value.ToString());
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    // Save writes back the whole loaded document, so other settings are kept
                    // exactly as they were read a moment earlier.
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'GroupID' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'GroupID' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Only the text "1" yields true. "0", "2" and non-numeric text such as "yes" all return
        /// false, and a missing element is added as "0".
        /// </summary>
        public bool LogData
        {
            get
            {
                EnsureConfigExists();
                int logData;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/LogData");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out logData))
                        {
                            return (logData == 1);
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("LogData");
                        XmlText text = doc.CreateTextNode("0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'LogData' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'LogData' from the config file.", "Cannot Read Config", ex); }
                }
                return false;
            }
            set
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/LogData");
                    if (node != null)
                    {
                        // Booleans are stored as "1" or "0", which matches what the getter
                        // compares against.
                        node.InnerText = (value ? "1" : "0");
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("LogData");
                        XmlText text = doc.CreateTextNode(value ? "1" : "0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'LogData' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'LogData' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Same storage as LogData: an element containing "1" means true, and anything else,
        /// including unparsable text, reads as false.
        /// </summary>
        public bool VerboseLogging
        {
            get
            {
                EnsureConfigExists();
                int verbose;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/VerboseLogging");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out verbose))
                        {
                            return (verbose == 1);
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("VerboseLogging");
                        XmlText text = doc.CreateTextNode("0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'VerboseLogging' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'VerboseLogging' from the config file.", "Cannot Read Config", ex); }
                }
                return false;
            }
            set
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/VerboseLogging");
                    if (node != null)
                    {
                        node.InnerText = (value ? "1" : "0");
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("VerboseLogging");
                        XmlText text = doc.CreateTextNode(value ? "1" : "0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'VerboseLogging' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'VerboseLogging' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// The getter does not read the file. It returns the field, which starts false and changes
        /// only after the setter has saved successfully, so the stored value has no effect until
        /// this setter runs.
        /// </summary>
        public bool SuppressErrorMessages
        {
            get
            {
                return _supressErrorMessages;
            }
            set
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/SuppressErrorMessages");
                    if (node != null)
                    {
                        node.InnerText = (value ? "1" : "0");
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("SuppressErrorMessages");
                        XmlText text = doc.CreateTextNode(value ? "1" : "0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                    // Assigned only after Save succeeds. A failed write keeps the previous value,
                    // and that previous value decides below whether the dialog appears.
                    _supressErrorMessages = value;
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'SuppressErrorMessages' setting to OpcDdeConfig.xml.");
                    // Uses the field directly rather than the property. Both return the same value
                    // because the assignment above was skipped.
                    if (!_supressErrorMessages) { ErrorHandler.Show("Failed to write 'SuppressErrorMessages' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Stored values are accepted from 100 to 60000. A value below 100 is raised to 100, so
        /// "50" returns 100 and "250" returns 250. A value above 60000, such as "70000", fails the
        /// range test and falls through to the default 100.
        /// </summary>
        public int Interval
        {
            get
            {
                EnsureConfigExists();
                int interval;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/Interval");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out interval))
                        {
                            // Clamping before the range test means a small value is corrected
                            // rather than rejected. Only the upper bound can still fail.
                            if (interval < 100) { interval = 100; }
                            if ((interval >= 100) && (interval <= 60000)) { return interval; }
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("Interval");
                        XmlText text = doc.CreateTextNode("100");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'Interval' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'Interval' from the config file.", "Cannot Read Config", ex); }
                }
                // The default here matches the text written for a missing element, so a new file
                // and a broken one read the same.
                return 100;
            }
            set
            {
                // The setter is stricter than the getter. It rejects anything under 100 instead of
                // clamping it, so only values from 100 to 60000 can be written through this
                // property.
                if ((value < 100) || (value > 60000)) { throw new ArgumentOutOfRangeException("Interval must be an integer value from 1 to 60."); }
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/Interval");
                    if (node != null)
                    {
                        node.InnerText = value.ToString();
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("Interval");
                        XmlText text = doc.CreateTextNode(value.ToString());
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'Interval' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'Interval' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Valid range is 0 to 59, checked in both directions. An out-of-range or unparsable stored
        /// value reads as 0, and a missing element is created as "0".
        /// </summary>
        public int Avoid
        {
            get
            {
                EnsureConfigExists();
                int avoid;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/Avoid");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out avoid))
                        {
                            if ((avoid >= 0) && (avoid <= 59)) { return avoid; }
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("Avoid");
                        XmlText text = doc.CreateTextNode("0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'Avoid' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'Avoid' from the config file.", "Cannot Read Config", ex); }
                }
                return 0;
            }
            set
            {
                if ((value < 0) || (value > 59)) { throw new ArgumentOutOfRangeException("Avoid must be an integer value from 0 to 59."); }
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/Avoid");
                    if (node != null)
                    {
                        node.InnerText = value.ToString();
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("Avoid");
                        XmlText text = doc.CreateTextNode(value.ToString());
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'Avoid' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'Avoid' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Stored as whole minutes after midnight in the range 0 to 1440, and returned as a time of
        /// day. For example, "930" becomes 15:30:00. A missing element is created as "1440".
        /// </summary>
        public TimeSpan EndOfDay
        {
            get
            {
                EnsureConfigExists();
                int endOfDay;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/EndOfDay");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out endOfDay))
                        {
                            if ((endOfDay >= 0) && (endOfDay <= (60*24))) {
                                // Adding the minutes to today's midnight and keeping only hour,
                                // minute and second drops the day part. So 1440 wraps to tomorrow
                                // 00:00 and returns 00:00:00, the same result as 0. Seconds are
                                // always zero.
                                DateTime tempTime = DateTime.Today;
                                tempTime = tempTime.AddMinutes(endOfDay);
                                return new TimeSpan(tempTime.Hour, tempTime.Minute, tempTime.Second);
                            }
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("EndOfDay");
                        XmlText text = doc.CreateTextNode("1440");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'EndOfDay' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'EndOfDay' from the config file.", "Cannot Read Config", ex); }
                }
                // Same result as a stored 1440 or 0, so a failed read and an end of day at
                // midnight cannot be told apart.
                return new TimeSpan(0, 0, 0);
            }
            set
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/EndOfDay");
                    if (node != null)
                    {
                        // When the element exists, a zero TimeSpan is written as 1440 rather than
                        // 0. Other values are truncated to whole minutes, so 17:45:50 becomes
                        // 1065. There is no range check: a value of one day or more, such as
                        // 1.02:00, writes 1560, which the getter rejects and reads as 00:00:00.
                        if (value == new TimeSpan(0, 0, 0)) { node.InnerText = ((int)(value.TotalMinutes + 60 * 24)).ToString(); }
                            else { node.InnerText = ((int)value.TotalMinutes).ToString(); }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("EndOfDay");
                        // When the element is newly created, a zero TimeSpan is written as 0, not
                        // 1440. Both values read back as 00:00:00.
                        XmlText text = doc.CreateTextNode(((int)value.TotalMinutes).ToString());
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'EndOfDay' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'EndOfDay' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }


        /// <summary>
        /// Valid range is 1 to 20000. Zero, negative, oversized or unparsable stored values read as
        /// the default 1000, which is also the text written for a missing element.
        /// </summary>
        public int DDETimeout
        {
            get
            {
                EnsureConfigExists();
                int ddeTimeout;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/DDETimeout");
                    if (node != null)
                    {
                        if (int.TryParse(node.InnerText, out ddeTimeout))
                        {
                            if ((ddeTimeout >= 1) && (ddeTimeout <= 20000)) { return ddeTimeout; }
                        }
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("DDETimeout");
                        XmlText text = doc.CreateTextNode("1000");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'DDETimeout' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'DDETimeout' from the config file.", "Cannot Read Config", ex); }
                }
                return 1000;
            }
            set
            {
                // As with GroupID, this check runs before any file access, so an out-of-range
                // value throws to the caller and the file is untouched.
                if ((value < 1) || (value > 20000)) { throw new ArgumentOutOfRangeException("DDETimeout must be an integer value from 1 to 20000."); }
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/DDETimeout");
                    if (node != null)
                    {
                        node.InnerText = value.ToString();
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("DDETimeout");
                        XmlText text = doc.CreateTextNode(value.ToString());
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'DDETimeout' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'DDETimeout' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Returns the stored text as is, with no trimming. Null, empty or whitespace-only text is
        /// replaced in the file with "#N/A", which is then returned.
        /// </summary>
        public string DDENA
        {
            get
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/DDENA");
                    if ((node != null) && !string.IsNullOrWhiteSpace(node.InnerText))
                    {
                        return node.InnerText;
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("DDENA");
                        XmlText text = doc.CreateTextNode("#N/A");
                        // An existing but blank element is overwritten in place rather than given
                        // a sibling. The element and text created above are used only when no
                        // element exists.
                        if (node != null) { node.InnerText = "#N/A"; }
                        else { doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text); }
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'DDENA' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'DDENA' from the config file.", "Cannot Read Config", ex); }
                }
                // Reached after the blank or missing case has been repaired, and also after any
                // caught exception.
                return "#N/A";
            }
            set
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/DDENA");
                    if (node != null)
                    {
                        // The setter performs no validation. A blank value saved here is replaced
                        // with "#N/A" the next time the getter runs.
                        node.InnerText = value;
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("DDENA");
                        XmlText text = doc.CreateTextNode(value);
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'DDENA' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'DDENA' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// The text is compared with "1" exactly and without trimming. So " 1" or "true" reads as
        /// false, and only a missing or blank element triggers the default "0".
        /// </summary>
        public bool StartMinimized
        {
            get
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/StartMinimized");
                    if ((node != null) && !string.IsNullOrWhiteSpace(node.InnerText))
                    {
                        return node.InnerText.Equals("1");
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("StartMinimized");
                        XmlText text = doc.CreateTextNode("0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                        doc.Save(ConfigFilePath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to read 'StartMinimized' setting from OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to read 'StartMinimized' from the config file.", "Cannot Read Config", ex); }
                }
                return false;
            }
            set
            {
                EnsureConfigExists();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ConfigFilePath);
                    XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/StartMinimized");
                    if (node != null)
                    {
                        // Written as "1" or "0", which is the only form the getter recognizes as
                        // true or false.
                        node.InnerText = value ? "1" : "0";
                    }
                    else
                    {
                        XmlElement element = doc.CreateElement("StartMinimized");
                        XmlText text = doc.CreateTextNode(value ? "1" : "0");
                        doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(element).AppendChild(text);
                    }
                    doc.Save(ConfigFilePath);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError("Failed to write 'StartMinimized' setting to OpcDdeConfig.xml.");
                    if (!SuppressErrorMessages) { ErrorHandler.Show("Failed to write 'StartMinimized' to the config file.", "Cannot Write Config", ex); }
                }
            }
        }

        /// <summary>
        /// Read-only outside the class. The value comes from _collecting.
        /// </summary>
        public bool Collecting { get { return _collecting; } }

        public OpcDdeLog OpcDdeLog { get { return _opcDdeLog; } }

        /// <summary>
        /// Only this class can assign it. The backing field starts as an empty string, so callers
        /// see "" rather than null before any assignment.
        /// </summary>
        public string BinFilePath
        {
            get { return _binFilePath; }
            private set { _binFilePath = value; }
        }
        #endregion Public Properties

        #region Private Member Variables

        /// <summary>
        /// Starts true.
        /// </summary>
        private bool _startupSuccess = true;
        /// <summary>
        /// Backing field for SuppressErrorMessages. It starts false, so messages are shown until
        /// the setter saves a true value.
        /// </summary>
        private bool _supressErrorMessages;
        /// <summary>
        /// A Windows Forms timer, whose Tick event is raised on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer _pollTimer;
        private DateTime _lastCollection;
        private BackgroundWorker _bgWorker;
        private bool _busyPolling;
        private bool _collecting;
        private OpcDdeLog _opcDdeLog;
        private bool _forceClose;
        private string _binFilePath = "";
        /// <summary>
        /// Created when the form is constructed, so each form instance has its own ZendeLiaHelp.
        /// </summary>
        private ZendeLiaHelp _help = new ZendeLiaHelp();
        #endregion Private Member Variables

        #region Controls

        /// <summary>
        /// Container used by the designer-generated part of the class for components it creates.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion Controls

        #region Constructor

        /// <summary>
        /// When both DebugMethod and DebugInstance are non-null, the method is invoked with no
        /// arguments on the instance before InitializeComponent, so it runs before any control
        /// exists. A method that needs parameters makes Invoke throw, and an exception inside the
        /// method arrives wrapped in a TargetInvocationException. Neither is caught here.
        /// </summary>
        public frmOpcDdeInterface(MethodInfo DebugMethod, object DebugInstance)
        {
            if ((DebugMethod != null) && (DebugInstance != null))
            {
                DebugMethod.Invoke(DebugInstance, null);
            }
            InitializeComponent();
            // Parent and Owner are read inside the constructor, before any caller can assign an
            // owner. With neither set at this point, the form centers on the screen.
            StartPosition = ((Parent != null) || (Owner != null)) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            // Docks the split container to fill the form's client area after the designer layout
            // has been applied.
            splitContainer.Dock = DockStyle.Fill;
        }
        #endregion Constructor

    }
}
