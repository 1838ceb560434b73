/*
 * Runs one collection cycle over every enabled, scheduled OPC/DDE link in the configured group on
 * a background worker, with the helper methods the form uses around that cycle. For each link, the
 * stored schedule blob is written to a temporary .job file and opened as a scheduled task. The
 * task's next run time after the last attempt decides whether the link is due. A due link is read
 * through OPCServer or a DDEML request, optionally folded into a running daily summary, and saved
 * to the F:L:P data store under a timestamp derived from its save type. The link's last-attempt
 * row and its grid row are then updated. The other methods create and edit an XML config file,
 * check a DPAPI-protected shutdown password, look up OPC in the registry, and handle a
 * single-instance window message.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TaskScheduler;

namespace ZendeLia
{
public partial class frmOpcDdeInterface : RibbonForm
{
#region Events
//////////////////////////////////////////////////////////////////////////////
private void bgw_DoWork(object sender, DoWorkEventArgs e)
{
  // Anything thrown outside the per-link try is caught and logged here, so the exception never
  // reaches RunWorkerCompleted as e.Error.
  try
  {
    // One connection serves the whole cycle: the link query, each schedule read, saving data, the
    // last-attempt update and the grid refresh. It is disposed when the cycle ends. Error dialogs
    // are shown unless SuppressErrorMessages is set.
    using (Sql sql = new Sql(!SuppressErrorMessages))
    {
      // The cycle runs only when the connection opened; otherwise the else branch logs the
      // connection's LastError.
      if (sql != null && sql.ConnectionOpen)
      {
        // Settings are copied into locals once, so every link in this cycle uses the same logging
        // flag, DDE timeout, N/A text and end-of-day time.
        bool logData = LogData;
        int groupID = GroupID;
        int timeout = DDETimeout;
        string na = DDENA;
        TimeSpan endOfDay = EndOfDay;

        // Get Links
        string query = @"SELECT OpcDdeLinkID, LinkName, FacDir, FacName, LocName, ParName, 
         SaveDataType1, SaveDataType2, IsOpcLink, Service, Topic, Item, 
         LastAttempt, HourlySum, HourlyCount 
        FROM OpcDdeLinks 
         INNER JOIN Facility ON Directory = FacDir 
        WHERE Enabled = 1 
          AND GroupID = @groupID 
          AND Schedule IS NOT NULL";
        // Only enabled links of this group that have a schedule are returned; the join to Facility
        // supplies FacName for log messages.
        DataTable tab = sql
          .ReadDataTable(
             query,
             new SqlParams("@groupID", GroupID, SqlDbType.Int));

        foreach (DataRow row in tab.Rows)
        {
          // Cancellation is checked before each link and again before each trigger; returning here
          // leaves the remaining links unprocessed in this cycle.
          if (_bgWorker.CancellationPending)
          {
            _opcDdeLog.WriteLogEntry("Thread received cancel request.", groupID);
            return;
          }

          int linkID = (int)row["OpcDdeLinkID"];
          string linkName = (string)row["LinkName"];

          // Save LP
          string facDir = (string)row["FacDir"];
          string facName = (string)row["FacName"];
          string locName = (string)row["LocName"];
          string parName = (string)row["ParName"];
          OPCDDESaveType saveType = (OPCDDESaveType)((int)row["SaveDataType1"]);

          int interval = (int)row["SaveDataType2"];
          bool isOpcLink = (bool)row["IsOpcLink"];
          string service = (string)row["Service"];
          string topic = (string)row["Topic"];
          string item = (string)row["Item"];
          // A link that has never been attempted uses 1 Jan 1900 as the base for the next-run
          // lookup below.
          DateTime lastAttempt = row["LastAttempt"] is DBNull ? new DateTime(1900, 1, 1) : (DateTime)row["LastAttempt"];
          // HourlySum and HourlyCount carry the running summary between cycles; both are written
          // back at the end of each processed trigger.
          TypedData summary = new TypedData(row["HourlySum"]);
          TypedData summaryCount = new TypedData(row["HourlyCount"]);

          // New attempt
          DateTime nowTime = DateTime.Now;

          using (ScheduledTasks ts = new ScheduledTasks())
          {
            string tempTaskPath = "";

            try
            {
              // Load xml string into a task
              tempTaskPath = Path.Combine(Path.GetTempPath(), ZendeLiaFile.GetUniqueFileName(Path.GetTempPath(), "job")) + ".job";

              query = "SELECT Schedule FROM OpcDdeLinks WHERE OpcDdeLinkID = @linkID";
              // The schedule blob is read by its own query per link instead of being returned with
              // the link list.
              byte[] schedule = (byte[])sql.DeserializeObject(query, new SqlParams("@linkID", linkID, SqlDbType.Int));

              // An empty or missing schedule skips this link only; the loop goes on to the next
              // link.
              if (schedule == null || schedule.Length == 0)
              {
                string message = string.Format("Cannot process link '{0}', schedule data missing.",
                                               linkName);
                _opcDdeLog.WriteLogEntry(message, groupID);
                continue;
              }

              // FileMode.Create overwrites any existing file, and disposing the stream before
              // OpenTask makes sure the bytes are on disk.
              using (FileStream fs = new FileStream(tempTaskPath, FileMode.Create, FileAccess.ReadWrite))
              {
                fs.Write(schedule, 0, schedule.Length);
              }

              if (!File.Exists(tempTaskPath))
              {
                string message = string.Format("Cannot process link '{0}', failed to write schedule to file.",
                                               linkName);
                _opcDdeLog.WriteLogEntry(message, groupID);
                continue;
              }

              // Get triggers for job
              using (Task t = ts.OpenTask(tempTaskPath))
              {
                // Each of these checks logs the reason and moves to the next link, so one broken
                // schedule does not stop the cycle.
                if (t == null)
                {
                  string message = string.Format("Cannot process link '{0}', failed to open task from file.",
                                                 linkName);
                  _opcDdeLog.WriteLogEntry(message, groupID);
                  continue;
                }

                if (t.Triggers.Count == 0)
                {
                  string message = string.Format("Cannot process link '{0}', task contains no triggers.",
                                                 linkName);
                  _opcDdeLog.WriteLogEntry(message, groupID);
                  continue;
                }

                // Go through each trigger looking for next time to collect
                foreach (Trigger trig in t.Triggers)
                {
                  if (_bgWorker.CancellationPending)
                  {
                    _opcDdeLog.WriteLogEntry("Thread received cancel request.", groupID);
                    return;
                  }

                  // Disabled triggers and triggers whose end date has passed are ignored.
                  if (trig.Disabled)
                  {
                    continue;
                  }

                  // If trigger has expired, skip it
                  if (trig.HasEndDate && trig.EndDate < nowTime)
                  {
                    continue;
                  }

                  // Get next run time of the trigger after the last attempt
                  // Round down last attempt to nearest minute first
                  DateTime nextRun = t.NextRunTimeAfter(DateTimeEx.FromDateTime(lastAttempt, lastAttempt.Hour, lastAttempt.Minute, 0));

                  // Skip if this is not the time to save
                  if (nextRun.CompareTo(nowTime) > 0)
                  {
                    // The link is not due yet. For example, a last attempt at 10:07:42 is rounded
                    // down to 10:07:00; with an hourly trigger on the hour the next run is 11:00,
                    // so the link is skipped at 10:59 and processed from 11:00 on.
                    continue;
                  }

                  // A DDEML client is created for every due link, including OPC links, using this
                  // cycle's timeout and N/A text, and is disposed after the link is handled.
                  using (ZendeLiaDdeml ddeml = new ZendeLiaDdeml(false, timeout, na))
                  {
                    // We found the desired trigger time and its passed,
                    // Execute the link
                    object opcValue = null;
                    string ddeValue = string.Empty;
                    string quality = string.Empty;
                    // tdValue stays Blank unless a read succeeds. The condition below reads only
                    // one source: for OPC links, a non-blank result from OPCServer.GetValue counts
                    // as success; for DDE links, SendRequest returning true does.
                    TypedData tdValue = TypedData.Blank;
                    bool savedData = false;

                    //////////////////////////////////////////////
                    // Process data
                    //////////////////////////////////////////////
                    if ((isOpcLink && !(tdValue = OPCServer.GetValue(service, topic, item, out opcValue, out quality)).IsBlank()) ||
                        (!isOpcLink && ddeml.SendRequest(ref ddeValue, service, topic, item)))
                    {
                      // A DDE reply arrives as text and is wrapped in TypedData here; OPC values
                      // were already typed by GetValue.
                      if (!isOpcLink)
                      {
                        tdValue = new TypedData(ddeValue);
                      }

                      // With logging on, both the raw reply and its typed form are written to the
                      // link log.
                      if (logData)
                      {
                        string message = string.Format("Actual data retrieved from {0}{1}{2} - \"{3}\"",
                                                       service,
                                                       string.IsNullOrWhiteSpace(service) ? "" : ".",
                                                       topic,
                                                       isOpcLink ? opcValue : ddeValue);
                        _opcDdeLog.WriteLogEntry(message, groupID);

                        message = string.Format("{0}: Data \"{1}\" retrieved from \"{2}\"",
                                                linkName,
                                                tdValue.ToStringFull(),
                                                isOpcLink ? topic : service);
                        _opcDdeLog.WriteLogEntry(message, groupID);
                      }

                      // DDE links collect data EVERY minute
                      // In the case of hourly active averages, unless we are saving every minute, reset the values once reach interval
                      if (saveType == OPCDDESaveType.Summary)
                      {
                        // eod is the end-of-day boundary measured from the last attempt; a reading
                        // taken after it starts a new summary period.
                        DateTime eod = DateTimeEx.FromDateTime(new DateTime(lastAttempt.Ticks),
                                                               endOfDay.Hours, endOfDay.Minutes, endOfDay.Seconds);

                        // Last Attempt had a later time than endOfDay; causing
                        // the FromDateTime to add an entire day. Then the time comparison was false, which never reset
                        // the hourly values.
                        if (lastAttempt.TimeOfDay > eod.TimeOfDay)
                        {
                          // If the last attempt was already past the end-of-day time, the boundary
                          // moves to the following day. Without this, a reading taken just after
                          // the boundary would not reset the period.
                          eod = eod.AddDays(1);
                        }

                        if (nowTime > eod)
                        {
                          // Reset counter
                          // Last LogHourly was completed in past interval
                          // Reset values for this interval
                          summaryCount = new TypedData(0);

                          // Max is seeded with MinValue and Min with MaxValue, so any real reading
                          // replaces the seed. GMean starts at 1 because it is a product; sum,
                          // average and count start at 0.
                          switch ((OPCDDESummary)interval)
                          {
                            case OPCDDESummary.DailyMax:
                              summary = TypedData.MinValue;
                              break;
                            case OPCDDESummary.DailyMin:
                              summary = TypedData.MaxValue;
                              break;
                            case OPCDDESummary.DailyGMean:
                              summary = new TypedData(1);
                              break;
                            default:
                              summary = new TypedData(0);
                              break;
                          }
                        }
                      }

                      // Add value to summary average data
                      if (saveType == OPCDDESaveType.Summary && tdValue.IsNumeric())
                      {
                        // Only numeric readings are folded in. Sum and Avg add the value and count
                        // it. Min and Max replace the summary when the value is better and set the
                        // count to 1; the count then only marks that a real value exists. Count
                        // only counts.
                        switch ((OPCDDESummary)interval)
                        {
                          case OPCDDESummary.DailyAvg:
                          case OPCDDESummary.DailySum:
                            summary += tdValue;
                            summaryCount += 1;
                            break;
                          case OPCDDESummary.DailyMin:
                            if (tdValue < summary)
                            {
                              summary = tdValue;
                              summaryCount = new TypedData(1);
                            }
                            break;
                          case OPCDDESummary.DailyMax:
                            if (tdValue > summary)
                            {
                              summary = tdValue;
                              summaryCount = new TypedData(1);
                            }
                            break;
                          case OPCDDESummary.DailyCount:
                            summaryCount += 1;
                            break;
                          case OPCDDESummary.DailyGMean:
                            // With the default GMean type, zeros are neither multiplied in nor
                            // counted. AtlasSigma multiplies and counts zeros, and AtlasSigmaLp1
                            // counts them without multiplying.
                            // Perform multiply only if: not 0 unless using Atlas Sigma.
                            // Avoid double overflow by checking to ensure division will have value less
                            // then the maximum double value.
                            if (summary > 0)
                            {
                              // A positive value is multiplied in; a zero or negative value is
                              // multiplied in only under GMeanType.UseZero, which makes the
                              // product 0.
                              if (tdValue > 0 || userVars.GMeanType == GMeanType.UseZero)
                              {
                                // This is the overflow guard: the product would pass
                                // double.MaxValue when the value exceeds MaxValue divided by the
                                // current product. For example, a product of 1e300 gives a limit
                                // of about 1.8e8, so a reading of 1e10 resets the product to 0.
                                if ((summary != 0) && (tdValue > (double.MaxValue / (double)summary)))
                                {
                                  // Reset
                                  summary = new TypedData(0);
                                }
                                else
                                {
                                  summary *= tdValue;
                                }
                              }
                              // Positive values are always counted. Zero or negative values are
                              // counted under UseZero and also under ZeroAsOne, where they count
                              // without changing the product.
                              if (tdValue > 0 || userVars.GMeanType == GMeanType.UseZero || userVars.GMeanType == GMeanType.ZeroAsOne)
                                summaryCount += 1;
                            }
                            break;
                        }
                      }

                      // The data is saved only if the facility, location and parameter form a
                      // valid F:L:P. An invalid one is logged, and the last-attempt row is still
                      // updated below.
                      if (dataLP.IsValidLP(facDir, locName, parName, sql))
                      {
                        // The save timestamp comes from a fresh DateTime.Now rather than nowTime,
                        // and each save type adjusts it below.
                        DateTime dataTime = DateTime.Now;

                        switch (saveType)
                        {
                          // Daily links are stored at midnight of today or of yesterday; any other
                          // OPCDDEDaily value keeps the full current time.
                          case OPCDDESaveType.Daily:
                            switch ((OPCDDEDaily)interval)
                            {
                              case OPCDDEDaily.CurrentDay:
                                dataTime = dataTime.Date;
                                break;
                              case OPCDDEDaily.PreviousDay:
                                dataTime = dataTime.AddDays(-1).Date;
                                break;
                            }
                            break;
                          case OPCDDESaveType.Summary:

                            // ---------------------------------------------------------
                            // Only save end of day time once
                            // If we miss the end of day collection due to service down
                            // It will run late at top of next hour past getting modified
                            // ---------------------------------------------------------
                            dataTime = dataTime.Date;
                            // A summary is stored under the next day's date once the time passes
                            // the end of day. For example, with an 18:00 end of day, a reading at
                            // 19:05 is stored under tomorrow's date.
                            if (nowTime.TimeOfDay > endOfDay)
                            {
                              dataTime = dataTime.AddDays(1);
                            }

                            break;
                          case OPCDDESaveType.Time:
                            // The minute is floored to the interval. For example, 10:47 becomes
                            // 10:45 with FifteenMinute, 10:40 with TenMinute and 10:00 with
                            // Hourly.
                            int interval_min = dataTime.Minute;

                            switch ((OPCDDETime)interval)
                            {
                              case OPCDDETime.Hourly:
                                interval_min -= interval_min % 60;
                                break;
                              case OPCDDETime.ThirtyMinute:
                                interval_min -= interval_min % 30;
                                break;
                              case OPCDDETime.FifteenMinute:
                                interval_min -= interval_min % 15;
                                break;
                              case OPCDDETime.TenMinute:
                                interval_min -= interval_min % 10;
                                break;
                              case OPCDDETime.FiveMinute:
                                interval_min -= interval_min % 5;
                                break;
                            }

                            dataTime = DateTimeEx.FromDateTime(dataTime, dataTime.Hour, interval_min, 0, 1);
                            break;
                        }

                        // Blank is saved when the summary holds no usable value.
                        TypedData saveData = TypedData.Blank;

                        if (saveType == OPCDDESaveType.Summary)
                        {
                          // Process before saving
                          switch ((OPCDDESummary)interval)
                          {
                            case OPCDDESummary.DailySum:
                            case OPCDDESummary.DailyMax:
                            case OPCDDESummary.DailyMin:
                              // Sum, Max and Min are saved only when at least one reading was
                              // folded in and the summary is no longer at a MinValue or MaxValue
                              // seed.
                              if (summaryCount > 0 && summary > TypedData.MinValue && summary < TypedData.MaxValue)
                              {
                                saveData = new TypedData(summary);
                              }
                              break;
                            case OPCDDESummary.DailyAvg:
                              if (summaryCount > 0 && summary > TypedData.MinValue && summary < TypedData.MaxValue)
                              {
                                // The average is the running sum divided by the number of readings
                                // added.
                                saveData = summary / summaryCount;
                              }
                              break;

                            case OPCDDESummary.DailyCount:
                              // Count is always saved, even when it is zero.
                              saveData = new TypedData(summaryCount);
                              break;
                            case OPCDDESummary.DailyGMean:
                              // The geometric mean is the nth root of the product. For example, a
                              // product of 8 over 3 readings gives 8^(1/3) = 2. A product reset to
                              // 0 by the overflow guard saves Blank.
                              if (summary > 0 && summaryCount > 0 && summary < TypedData.MaxValue)
                              {
                                saveData = new TypedData(Math.Pow((double)summary, 1.0 / (double)summaryCount));
                              }
                              break;
                          }
                        }
                        else // Save oen sample
                        {
                          // Time and Daily links save the single reading as it was taken.
                          saveData = new TypedData(tdValue);
                        }

                        // The result of UpdateItem decides which log message is written and is
                        // stored as LastAttemptSuccess.
                        savedData = dataData.UpdateItem(facDir, locName, parName, dataTime, saveData);

                        if (savedData && logData)
                        {
                          string message = string.Format("Data '{0}' saved for link '{1}' to '{2}'.",
                                        saveData.ToStringFull(),
                                        linkName,
                                        new FLP(facName, locName, parName));
                          _opcDdeLog.WriteLogEntry(message, groupID);
                        }

                        if (!savedData)
                        {
                          string message = string.Format("Cannot save data for link '{0}' to '{1}'.",
                                        linkName,
                                        new FLP(facName, locName, parName));
                          _opcDdeLog.WriteLogEntry(message, groupID);
                        }
                      }
                      else
                      {
                        string message = string.Format("Cannot save data for link '{0}', invalid F:L:P '{1}'.",
                                      linkName,
                                      new FLP(facName, locName, parName));
                        _opcDdeLog.WriteLogEntry(message, groupID);
                      }
                    }
                    else
                    {
                      string message = string.Format("{0}: {1}", linkName, isOpcLink ? quality : ddeValue);
                      _opcDdeLog.WriteLogEntry(message, groupID);
                    }

                    //////////////////////////////////////////////        
                    // Update the Last Process Information in the database              
                    //////////////////////////////////////////////        
                    query = @"UPDATE OpcDdeLinks 
                        SET LastAttempt = @lastAttempt, 
                          LastAttemptSuccess = @lastSuccess, 
                          LastAttemptValue = @lastValue,
                          LastAttemptType = @lastType,
                          HourlySum = @hourlySum,
                          HourlyCount = @hourlyCount
                      WHERE OpcDdeLinkID = @linkID";

                    // A summary still at a MinValue or MaxValue seed is stored as Blank's value
                    // rather than as an extreme double.
                    double sum = (summary == TypedData.MinValue) || (summary == TypedData.MaxValue) ? TypedData.Blank.Value : summary.ToDouble();

                    // LastAttempt is set to nowTime even when the read or the save failed, so the
                    // next due time is computed from this attempt. LastAttemptSuccess is 1 only
                    // when data was saved.
                    SqlParams parms =
            new SqlParams
            (
              new ZendeLiaSqlParam("@lastAttempt", nowTime, SqlDbType.DateTime2),
              new ZendeLiaSqlParam("@lastSuccess", savedData ? 1 : 0, SqlDbType.Bit),
              new ZendeLiaSqlParam("@lastValue", tdValue.ToDouble(), SqlDbType.Float),
              new ZendeLiaSqlParam("@lastType", (int)tdValue.Type, SqlDbType.Int),
              new ZendeLiaSqlParam("@hourlySum", sum, SqlDbType.Float),
              new ZendeLiaSqlParam("@hourlyCount", summaryCount.ToInt32(), SqlDbType.Int),
              new ZendeLiaSqlParam("@linkID", linkID, SqlDbType.Int)
            );

                    // A failed update is logged and the cycle continues; the next cycle would then
                    // compute the due time from the older LastAttempt.
                    if (!sql.Execute(query, parms))
                    {
                      string message = string.Format("Failed to save last attempt data for link '{0}'.", linkName);
                      _opcDdeLog.WriteLogEntry(message, groupID);
                    }

                    // Update the grid
                    try
                    {
                      // InvokeEx runs the refresh on the UI thread. It re-reads this link's row
                      // and merges it into the table bound to the grid, but only if exactly one
                      // row comes back.
                      this.InvokeEx(x =>
                      {
                        DataTable one = dataOpcDde.GetList(sql, linkID);

                        if (one.Rows.Count == 1)
                        {
                          ((DataTable)gridLinks.ZendeLia_SelectedBindingSource.DataSource).Merge(one);
                        }
                      });
                    }
                    catch (Exception exe)
                    {
                      // A refresh error is logged and does not count as a failure of the link.
                      string message = string.Format("Error occurred attempting to refresh grid after link '{0}':\n{1}", linkName, exe.ToString());
                      _opcDdeLog.WriteLogEntry(message, groupID);
                    }
                  }

                  // The run time is the task's, not this trigger's: the link is collected once a cycle.
                  break;
                }
              }
            }
            catch (Exception ex)
            {
              // An error on one link is logged with its exception, and the loop moves on to the
              // next link.
              string message = string.Format("Error processing link '{0}':\n{1}", linkName, ex);
              _opcDdeLog.WriteLogEntry(message, groupID);
            }
            finally
            {
              // This runs after every path through the try, including continue, so no temporary
              // .job file is kept.
              File.Delete(tempTaskPath);
            }
          }
        }
      }
      else
      {
        // When the connection failed, the error goes both to the link log and to the application
        // error log.
        if (sql?.LastError != null)
        {
          string message = "Could not connect to the database: " + sql.LastError.Message;
          _opcDdeLog.WriteLogEntry(message, GroupID);
          ErrorHandler.WriteError(string.Format("OPC/DDE collection failed to connect to database: {0}", sql.LastError));
        }
      }
    }
  }
  catch (Exception ex)
  {
    // GroupID is read from the property here, because the locals exist only inside the connection
    // block.
    _opcDdeLog.WriteLogEntry("General failure during data collection cycle:\n" + ex.ToString(),
                              GroupID);
  }
}
//////////////////////////////////////////////////////////////////////////////
private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
  // Once the cycle ends, the busy flag and the status image are cleared, and the selection handler
  // is rerun with null arguments to refresh the state that depends on the selection.
  _busyPolling = false;
  SetPollingStatusImage(false);
  gridLinks_SelectionChanged(null, null);
}
#endregion
#region Methods
//////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Verifies the config file exists and creates the file with defaults if missing.
/// </summary>
//////////////////////////////////////////////////////////////////////////////
private void EnsureConfigExists()
{
  // Nothing happens when the file exists; existing settings are never overwritten or merged.
  if (!File.Exists(ConfigFilePath))
  {
    // CreateDirectory does nothing if the folder already exists.
    Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));

    try
    {
      // An empty file is created first. Even if that fails, writing the defaults is still
      // attempted below.
      File.CreateText(ConfigFilePath).Close();
    }
    catch (Exception ex)
    {
      ErrorHandler.WriteError("Failed to create the config file: OpcDdeConfig.xml.");
      ErrorHandler.Show("Failed to create the config file.", "Cannot Create Config", ex);
    }

    try
    {
      // The file is written as OpcDdeConfig/Settings with one child element per setting, each
      // holding its default value as text.
      XmlDocument doc = new XmlDocument();
      XmlElement elem = doc.CreateElement("OpcDdeConfig");
      XmlElement settings = doc.CreateElement("Settings");

      XmlElement sub = doc.CreateElement("Provider");
      // The provider default is the zero value of DBProviderType as text, which GetProviderType
      // later parses back.
      XmlText text = doc.CreateTextNode(default(DBProviderType).ToString());
      // AppendChild returns the appended node, so the chain places the text inside the new
      // element.
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("GroupID");
      text = doc.CreateTextNode("0");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("LogData");
      text = doc.CreateTextNode("0");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("Interval");
      text = doc.CreateTextNode("1");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("Avoid");
      text = doc.CreateTextNode("0");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("EndOfDay");
      text = doc.CreateTextNode("1440");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("SuppressErrorMessages");
      text = doc.CreateTextNode("0");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("DDETimeout");
      text = doc.CreateTextNode("1000");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      sub = doc.CreateElement("DDENA");
      text = doc.CreateTextNode("#N/A");
      settings
        .AppendChild(sub)
        .AppendChild(text);

      elem.AppendChild(settings);
      doc.AppendChild(elem);
      doc.Save(ConfigFilePath);
    }
    catch (Exception ex)
    {
      ErrorHandler.WriteError("Failed to write defaults entries to OpcDdeConfig.xml.");
      ErrorHandler.Show("Failed to write default entries to the config file.", "Cannot Write Config", ex);
    }
  }
}
//////////////////////////////////////////////////////////////////////////////
private void GetProviderType()
{
  // Pervasive is set first as the fallback. It is replaced only when a Provider node exists and
  // its text parses as a DBProviderType name or number.
  EnsureConfigExists();
  userVars.providerType = DBProviderType.Pervasive;
  XmlDocument doc = new XmlDocument();

  try
  {
    doc.Load(ConfigFilePath);
    XmlNode node = doc.SelectSingleNode("//OpcDdeConfig/Settings/Provider");

    if (node != null)
    {
      DBProviderType type;

      if (!string.IsNullOrWhiteSpace(node.InnerText) && Enum.TryParse(node.InnerText, out type))
      {
        userVars.providerType = type;
      }
    }
  }
  catch (Exception ex)
  {
    // A missing or malformed file lands here and leaves the Pervasive fallback in place; a dialog
    // is shown only when messages are not suppressed.
    ErrorHandler.WriteError("Failed to read database provider type from OpcDdeConfig.xml:\n" + ex);

    if (!SuppressErrorMessages)
    {
      ErrorHandler.Show("Failed to read database provider type from config file, defaulting to Pervasive.",
                        "Failed to Set Provider", ex);
    }
  }
}
//////////////////////////////////////////////////////////////////////////////
private void SetProviderType()
{
  // Writes the current provider type back to the config, creating the file with defaults first if
  // it is missing.
  EnsureConfigExists();
  XmlDocument doc = new XmlDocument();

  try
  {
    doc.Load(ConfigFilePath);
    XmlNode node = doc.SelectSingleNode("//OpcDdeConfig/Settings/Provider");

    if (node != null)
    {
      // An existing Provider node is overwritten. Otherwise a new one is added under Settings; if
      // Settings is also missing, the file is saved unchanged.
      node.InnerText = userVars.providerType.ToString();
    }
    else
    {
      // Insert Node
      node = doc.SelectSingleNode("//OpcDdeConfig/Settings");

      if (node != null)
      {
        XmlElement elem = doc.CreateElement("Provider");
        XmlText text = doc.CreateTextNode(userVars.providerType.ToString());
        node.AppendChild(elem).AppendChild(text);
      }
    }

    doc.Save(ConfigFilePath);
  }
  catch (Exception ex)
  {
    ErrorHandler.WriteError("Failed to read database provider type from OpcDdeConfig.xml:\n" + ex);

    if (!SuppressErrorMessages)
    {
      ErrorHandler.Show("Failed to read database provider type from config file, defaulting to Pervasive.",
                        "Failed to Set Provider", ex);
    }
  }
}
//////////////////////////////////////////////////////////////////////////////
private bool ValidatePassword()
{
  // Returns true when no password file exists, or when it exists but is empty. In the empty case
  // the file is deleted, so later calls skip the check.
  if (File.Exists(_binFilePath))
  {
    using (FileStream fs = new FileStream(_binFilePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete))
    {
      if (fs.Length > 0)
      {
        // The menu handler is called before the prompt is shown.
        mnuOpenOpcDde_Click(null, new EventArgs());

        // Get password
        using (frmRequestName frm = new frmRequestName(this, 20, false))
        {
          frm.Text = "Enter Password";
          frm.StatusText = "Password is required for shut down.";

          // Cancelling the prompt refuses shutdown in the same way as a wrong password.
          if (frm.ShowDialog(this, null) != DialogResult.OK)
          {
            return false;
          }

          byte[] buf = new byte[fs.Length];
          fs.Read(buf, 0, buf.Length);
          // The file's bytes are decrypted with DPAPI at machine scope, so only a file protected
          // on this machine can be read. The result is decoded as UTF-8.
          byte[] unprotect = ProtectedData.Unprotect(buf, null, DataProtectionScope.LocalMachine);
          string pw = Encoding.UTF8.GetString(unprotect);

          // The entered text must match exactly; string.Equals compares case-sensitively.
          if (!frm.EnteredName.Equals(pw))
          {
            ZendeLiaMessageBox.Show(this,
                                  "Incorrect Password",
                                  "Cannot shut down, the password you entered is incorrect.",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
          }
        }
      }
      else
      {
        File.Delete(_binFilePath);
      }
    }
  }

  return true;
}
private bool isOPCCoreComponentsInstalled()
{
  try
  {
    // Registry.GetValue returns null when the key or the value is missing, so either case reports
    // that OPC is not installed.
    var opcEnumAppId = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\AppID\\OpcEnum.EXE", "AppID", null);

    if (opcEnumAppId != null)
    {
      return true;
    }
  }
  catch (Exception e)
  {
    // Registry errors are shown in a message box, and the method then reports OPC as not
    // installed.
    ZendeLiaMessageBox.Show(e.ToString());
  }

  return false;
}
//////////////////////////////////////////////////////////////////////////////
// Overriding WndProc(). This method is called every time a message is sent to
// the window. It is now possible to bring the program to the foreground if
// a second instance of it was executed.
//////////////////////////////////////////////////////////////////////////////
protected override void WndProc(ref Message message)
{
  // If the WndProc() method recieves a WM_SHOWFIRSTINSTANCE message, the application
  // is launched a second time. The ShowWindow() method is called which restores and puts
  // the primary program window in the foreground.		
  if (message.Msg == Program.SingleInstance.WM_SHOWFIRSTINSTANCE)
  {
    // The window is restored and brought forward, and the message still goes on to the base
    // handler below.
    ShowWindow();
  }

  // Call the base method to ensure the normal functionality of the WndProc happens.
  base.WndProc(ref message);
}
//////////////////////////////////////////////////////////////////////////////
public void ShowWindow()
{
  // Uses the form's window handle, so the native window must already exist.
  Program.WinApi.ShowToFront(this.Handle);
}
//////////////////////////////////////////////////////////////////////////////
protected override void Dispose(bool disposing)
{
  // The designer's components are disposed only when disposing is true; the base class then
  // releases the form's own resources.
  if (disposing && components != null)
  {
    components.Dispose();
  }

  base.Dispose(disposing);
}
#endregion
//////////////////////////////////////////////////////////////////////////////
}
}
