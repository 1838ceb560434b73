/*
 * Runs a Windows service that drives an Operator10Scheduler from two thread-pool timers, and lets
 * a controller steer it through custom commands. On start it writes a default XML configuration if
 * none exists and builds the scheduler from SchedulerVars.SchedulerChecklist. It then starts one
 * timer that calls CheckSchedules every SchedulerInterval ms and another that reloads the
 * checklist into the scheduler every half interval. Pause and continue only halt or restart those
 * timers, while stop disposes them and clears the fields. The checklist update paths reach the
 * scheduler through scheduleDelegate.Target and do nothing once scheduleTimer is null.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Xml;
using System.Text;
using System.IO;

namespace ZendeLia
{
    public class Operator10Agent : ServiceBase
    {
        /// <summary>
        /// Available commands the Windows Controller can call
        /// </summary>
        public enum ServiceCommands : int
        {
            /// <summary>
            /// Windows only passes custom command codes from 128 to 255 to OnCustomCommand, so the
            /// values start at 128. Any other code reaches the default branch and is logged as
            /// unknown.
            /// </summary>
            StartService = 128,
            StopService = 129,
            PauseService = 130,
            ContinueService = 131,
            CreateDefaultConfigFile = 132,
            UpdateServerCheckList = 133
        };

        /// <summary>
        /// Source and Log are set in the constructor, and every entry the service writes goes
        /// through this instance.
        /// </summary>
        private EventLog eventLog;
        private Operator10Scheduler scheduler;
        private TimerCallback scheduleDelegate;         // checks for schedules table every n ms
        private TimerCallback updateDelegate;           // updates scheduler.ServerCheckList every n ms
        /// <summary>
        /// Both timers are null until StartSchedulerProcess runs and again after StopTimers. The
        /// pause, continue and command code checks for null before using them.
        /// </summary>
        private Timer scheduleTimer;
        private Timer updateTimer;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Registering an event source requires administrative rights, and the check keeps it from
        /// being created again on later runs. Source and Log must be set before any WriteEntry
        /// call.
        /// </summary>
        public Operator10Agent()
        {
            InitializeComponent();

            // Create the event log, if needed.
            if (!System.Diagnostics.EventLog.SourceExists("Operator10AgentService"))
            {
                System.Diagnostics.EventLog.CreateEventSource("Operator10AgentService", "Operator10Agent");
            }

            eventLog.Source = "Operator10AgentService";
            eventLog.Log = "Operator10Agent";
        }

        /// <summary>
        /// args is never read, which lets OnCustomCommand call this with null. The default config
        /// is written only when the file is missing, and a false return from CreateDefaultConfigXML
        /// is ignored here.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // Create the Agent Configuration file, if needed.
            if (!File.Exists(SchedulerVars.ConfigFilePath))
            {
                CreateDefaultConfigXML();
            }

            StartSchedulerProcess();
            eventLog.WriteEntry("Operator10Agent started.", EventLogEntryType.SuccessAudit);
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Timers are disposed rather than halted, so a later OnContinue finds null fields and
            // has nothing to resume; only OnStart brings them back.
            StopTimers();
            eventLog.WriteEntry("Operator10Agent stopped.", EventLogEntryType.SuccessAudit);
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Change with an Infinite due time and period stops the callbacks but keeps the timer
            // objects, so OnContinue can restart them.
            if (scheduleTimer != null)
                scheduleTimer.Change(Timeout.Infinite, Timeout.Infinite);
            if (updateTimer != null)
                updateTimer.Change(Timeout.Infinite, Timeout.Infinite);
            eventLog.WriteEntry("Operator10Agent paused.", EventLogEntryType.SuccessAudit);
        }

        protected override void OnContinue()
        {
            base.OnContinue();

            // A due time of 0 fires both callbacks at once instead of waiting a full period after
            // resuming. With an interval of 60000 the update timer then repeats every 30000 ms.
            if (scheduleTimer != null)
                scheduleTimer.Change(0, SchedulerVars.SchedulerInterval);
            if (updateTimer != null)
                updateTimer.Change(0, (SchedulerVars.SchedulerInterval / 2));
            eventLog.WriteEntry("Operator10Agent continued.", EventLogEntryType.SuccessAudit);
        }

        /// <summary>
        /// Disposing does not wait for callbacks already running on the thread pool. Setting the
        /// fields to null lets the other methods see that no timers are active.
        /// </summary>
        private void StopTimers()
        {
            if (scheduleTimer != null)
            {
                scheduleTimer.Dispose();
                scheduleTimer = null;
            }

            if (updateTimer != null)
            {
                updateTimer.Dispose();
                updateTimer = null;
            }
        }

        private void StartSchedulerProcess()
        {
            // Clearing any existing timers first keeps a repeated start, such as one from the
            // StartService command, from leaving old timers firing alongside the new ones.
            StopTimers();

            try
            {
                scheduler = new Operator10Scheduler(SchedulerVars.SchedulerChecklist);

                // scheduleDelegate is kept as a field because its Target is the scheduler instance
                // that UpdateChecklist and the UpdateServerCheckList command later write to.
                scheduleDelegate = new TimerCallback(scheduler.CheckSchedules);
                scheduleTimer = new Timer(scheduleDelegate, null, 0, SchedulerVars.SchedulerInterval);

                updateDelegate = new TimerCallback(UpdateChecklist);
                // The period uses integer division, so an odd interval rounds down; for example,
                // 60001 gives 30000.
                updateTimer = new Timer(updateDelegate, null, 0, (SchedulerVars.SchedulerInterval / 2));
            }
            catch (Exception err)
            {
                // Start failures are logged and thrown, so the service does not report itself as
                // started with no timers running.
                eventLog.WriteEntry(string.Format("Error starting Scheduler timer:  {0}", err.Message), EventLogEntryType.Error);
                throw;
            }
        }

        /// <summary>
        /// This method gets called when a command is sent from the Windows Controller.
        /// </summary>
        protected override void OnCustomCommand(int command)
        {
            base.OnCustomCommand(command);

            switch (command)
            {
                case (int)ServiceCommands.StartService:
                    {
                        // Calling OnStart again builds a new scheduler and new timers, after
                        // disposing the earlier timers.
                        OnStart(null);
                        eventLog.WriteEntry(string.Format("{0}\tOperator10Agent start triggerd by remote connection.", DateTime.Now.ToString()), EventLogEntryType.Information);
                        break;
                    }
                case (int)ServiceCommands.StopService:
                    {
                        // These calls do not change the service state the service control
                        // manager reports.
                        OnStop();
                        eventLog.WriteEntry(string.Format("{0}\tOperator10Agent stop triggerd by remote connection.", DateTime.Now.ToString()), EventLogEntryType.Information);
                        break;
                    }
                case (int)ServiceCommands.PauseService:
                    {
                        OnPause();
                        eventLog.WriteEntry(string.Format("{0}\tOperator10Agent pause triggerd by remote connection.", DateTime.Now.ToString()), EventLogEntryType.Information);
                        break;
                    }
                case (int)ServiceCommands.ContinueService:
                    {
                        OnContinue();
                        eventLog.WriteEntry(string.Format("{0}\tOperator10Agent continue triggerd by remote connection.", DateTime.Now.ToString()), EventLogEntryType.Information);
                        break;
                    }
                case (int)ServiceCommands.CreateDefaultConfigFile:
                    {
                        try
                        {
                            // When the file already exists, nothing is written and nothing is
                            // logged.
                            if (!File.Exists(SchedulerVars.ConfigFilePath))
                            {
                                if (CreateDefaultConfigXML())
                                    eventLog.WriteEntry(string.Format("{0}\tOperator10Agent successfully created a default configuration file.", DateTime.Now.ToString()), EventLogEntryType.Information);
                                else
                                    eventLog.WriteEntry(string.Format("{0}\tOperator10Agent failed to create a default configuration file.", DateTime.Now.ToString()), EventLogEntryType.Error);
                            }
                        }
                        catch (Exception err)
                        {
                            eventLog.WriteEntry(string.Format("{0}\tOperator10Agent encountered an error while attempting to create a default configuration file:  {1}.", DateTime.Now.ToString(), err.Message), EventLogEntryType.Error);
                        }

                        break;
                    }
                case (int)ServiceCommands.UpdateServerCheckList:
                    {
                        // This is the same guard UpdateChecklist uses. When it fails, the method
                        // logs a warning and returns at once.
                        if (scheduleTimer != null && scheduleDelegate != null && scheduleDelegate.Target != null)
                        {
                            try
                            {
                                ((Operator10Scheduler)scheduleDelegate.Target).ServerChecklist = SchedulerVars.SchedulerChecklist;
                                // Restarting the schedule timer with due time 0 runs
                                // CheckSchedules at once against the new list. This also restarts
                                // a paused schedule timer, while the update timer stays halted.
                                scheduleTimer.Change(0, SchedulerVars.SchedulerInterval);
                                eventLog.WriteEntry(string.Format("{0}\tOperator10 SchedulerChecklist changed by remote connection.", DateTime.Now.ToString()), EventLogEntryType.Information);
                            }
                            catch (Exception err)
                            {
                                eventLog.WriteEntry(string.Format("{0}\tError setting SchedulerChecklist:  {1}", DateTime.Now.ToString(), err.Message), EventLogEntryType.Error);
                            }
                        }
                        else
                        {
                            eventLog.WriteEntry(string.Format("{0}\tCannot change Operator10 SchedulerChecklist - timer is not started.", DateTime.Now.ToString()), EventLogEntryType.Warning);
                            return;
                        }

                        break;
                    }
                default:
                    {
                        // {1:D} prints the raw integer code that was received.
                        eventLog.WriteEntry(string.Format("{0}\tOperator10Agent received an unknown command by remote connection:  {1:D}", DateTime.Now.ToString(), command), EventLogEntryType.Warning);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns true only when the whole document was written. Any exception, including one from
        /// creating the directory or opening the file, is swallowed and yields false, so callers
        /// learn of a failure only through the return value.
        /// </summary>
        private static bool CreateDefaultConfigXML()
        {
            try
            {
                // Create the XML settings.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.NewLineChars = "\r\n";
                settings.OmitXmlDeclaration = false;

                // CreateDirectory does nothing if the folder already exists, so it only has an
                // effect when the folder is missing.
                Directory.CreateDirectory(Path.GetDirectoryName(SchedulerVars.ConfigFilePath));
                using (XmlWriter w = XmlWriter.Create(SchedulerVars.ConfigFilePath, settings))
                {
                    // Passing true marks the document as standalone in the XML declaration.
                    w.WriteStartDocument(true);

                    w.WriteStartElement("ZendeLia");

                    w.WriteStartElement("Operator10Agent");

                    w.WriteStartElement("AgentSettings");
                    // The settings are nested as ZendeLia/Operator10Agent/AgentSettings and
                    // ZendeLia/Scheduler/SchedulerSettings, and every value is written as element
                    // text.
                    w.WriteElementString("DatabaseTimeout", "60");
                    w.WriteElementString("ServerIPAddress", "127.0.0.1");
                    w.WriteElementString("ServerIPPort", "55311");
                    w.WriteElementString("ServerPort", "55310");
                    w.WriteElementString("VerboseLogging", "0");
                    w.WriteEndElement();

                    w.WriteEndElement(); // Operator10Agent

                    w.WriteStartElement("Scheduler");

                    w.WriteStartElement("SchedulerSettings");
                    w.WriteElementString("SchedulerInterval", "60000");
                    w.WriteEndElement();

                    w.WriteEndElement(); // Scheduler

                    w.WriteEndElement(); // ZendeLia

                    w.WriteEndDocument();

                    // Returning inside the using block still disposes the writer, which flushes
                    // the file before the method exits.
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Runs on a thread-pool thread every half interval. stateObject is always null because the
        /// timer is created with a null state.
        /// </summary>
        private void UpdateChecklist(Object stateObject)
        {
            // The guard skips the refresh after StopTimers has run. Exceptions from reading the
            // checklist are logged so they do not escape the timer callback.
            if (scheduleTimer != null && scheduleDelegate != null && scheduleDelegate.Target != null)
            {
                try
                {
                    ((Operator10Scheduler)scheduleDelegate.Target).ServerChecklist = SchedulerVars.SchedulerChecklist;
                }
                catch (Exception err)
                {
                    eventLog.WriteEntry(string.Format("{0}\tError auto-updating SchedulerChecklist:  {1}", DateTime.Now, err.Message), EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// The timers are disposed here as well, because the service can be disposed without OnStop
        /// having cleared them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (scheduleTimer != null)
                {
                    scheduleTimer.Dispose();
                }

                if (updateTimer != null)
                {
                    updateTimer.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the event log component and sets ServiceName, which the service control manager
        /// uses to identify this service.
        /// </summary>
        private void InitializeComponent()
        {
            this.eventLog = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            // 
            // Operator10Agent
            // 			
            this.ServiceName = "Operator10Agent";
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();
        }
    }
}
