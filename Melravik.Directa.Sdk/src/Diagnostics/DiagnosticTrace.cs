/*
 * Writes trace entries to a daily log file named from the TraceFilePrefix app setting, filtered by
 * the TraceLevel app setting. Every public As… and TimeCode… method goes through RunCodeThenTrace.
 * That method can run and time some code, then asks a callback to fill a TraceMessage, then
 * appends the message to the file under a lock. StartActivityContext stores an activity id for the
 * current HTTP request, or in the CallContext outside a web request, and entries written while it
 * is set carry it until FinishActivityContext clears it. Settings are read once, when the shared
 * Default instance is built.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Web;
using Melravik.Directa.Sdk;

namespace Melravik.Directa.Sdk.Diagnostics
{
    public class DiagnosticTrace : IDiagnosticTrace
    {
        public static readonly DiagnosticTrace Default = new DiagnosticTrace();
        const string ACTIVITYCONTEXTID = "DirectaSdkActivityContextId";
        private string filePrefix;

        /// <summary>
        /// Stays at its default, SourceLevels.Off, unless the TraceLevel setting parses; even a
        /// parsed level is forced back to Off when no file prefix is configured.
        /// </summary>
        private SourceLevels TraceLevel { get; set; }

        private DiagnosticTrace()
        {
            var traceLevel = ConfigurationManager.AppSettings["TraceLevel"];
            SourceLevels level;
            // Enum.TryParse takes a level name such as Information; text that doesn't parse leaves
            // the level Off.
            if (!string.IsNullOrWhiteSpace(traceLevel) && Enum.TryParse(traceLevel, out level))
            {
                this.TraceLevel = level;
            }

            filePrefix = ConfigurationManager.AppSettings["TraceFilePrefix"];

            if (!string.IsNullOrWhiteSpace(filePrefix))
            {
                // A relative prefix is mapped against the web application root only if the
                // instance is built during a request; otherwise it stays as given, and
                // File.AppendText resolves it against the process's current directory.
                if (System.Web.HttpContext.Current != null && !System.IO.Path.IsPathRooted(filePrefix))
                {
                    filePrefix = System.Web.HttpContext.Current.Server.MapPath(filePrefix);
                }
            }
            else
            {
                // With no prefix there is nowhere to write, so tracing is turned off even if
                // TraceLevel was set.
                this.TraceLevel = SourceLevels.Off;
            }
        }

        /// <summary>
        /// SourceLevels values are cumulative bit masks over the TraceEventType flags, so an event
        /// passes when the two share a bit: Warning (7) with Error (2) gives 2 and is traced, while
        /// Warning (7) with Information (8) gives 0 and is skipped.
        /// </summary>
        public bool ShouldTrace(TraceEventType eventType)
        {
            return ((((int)this.TraceLevel) & (int)eventType) != 0);
        }

        public Guid ActivityContextId
        {
            get
            {
                Guid? guid = null;
                if (System.Web.HttpContext.Current != null)
                {
                    guid = (Guid?)System.Web.HttpContext.Current.Items[ACTIVITYCONTEXTID];
                }
                else
                {
                    guid = (Guid?)CallContext.GetData(ACTIVITYCONTEXTID);
                }

                return (guid == null) ? Guid.Empty : guid.Value;
            }
            private set
            {
                if (System.Web.HttpContext.Current != null)
                {
                    System.Web.HttpContext.Current.Items[ACTIVITYCONTEXTID] = value;
                }
                else
                {
                    CallContext.SetData(ACTIVITYCONTEXTID, value);
                }
            }
        }

        /// <summary>
        /// Does nothing while tracing is off, so ActivityContextId stays Guid.Empty and the
        /// per-request storage is never touched.
        /// </summary>
        public void StartActivityContext()
        {
            if (this.TraceLevel != SourceLevels.Off)
            {
                this.ActivityContextId = Guid.NewGuid();
            }
        }

        public void FinishActivityContext()
        {
            if (this.TraceLevel != SourceLevels.Off)
            {
                this.ActivityContextId = Guid.Empty;
            }
        }

        public void AsError(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(TraceEventType.Error, null, (m) => m.SetComment(message, replacementParameters));
        }

        public void AsError(Exception e)
        {
            RunCodeThenTrace(TraceEventType.Error, null, (m) => 
                m.SetComment("{0}\r\n{1}", e.Message, e.FormatAsRaw()));
        }

        public void AsError(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(TraceEventType.Error, null, formatMessage);
        }

        public void AsInformation(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(TraceEventType.Information, null, (m) => m.SetComment(message, replacementParameters));
        }

        public void AsInformation(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(TraceEventType.Information, null, formatMessage);
        }

        public void TimeCodeThenTraceAsInformation(Action codeToRun, Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(TraceEventType.Information, codeToRun, formatMessage);
        }

        public void AsVerbose(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(TraceEventType.Verbose, null, (m) => m.SetComment(message, replacementParameters));
        }

        public void AsVerbose(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(TraceEventType.Verbose, null, formatMessage);
        }

        public void TimeCodeThenTraceAsVerbose(Action codeToRun, Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(TraceEventType.Verbose, codeToRun, formatMessage);
        }

        /// <summary>
        /// The code runs first and the entry is built afterwards, so the callback can read
        /// ElapsedMilliseconds. An exception from codeToRun propagates and nothing is written. An
        /// exception from the callback is caught and recorded in place of the message.
        /// </summary>
        private void RunCodeThenTrace(TraceEventType eventType, Action codeToRun, Action<TraceMessage> callBack)
        {
            Stopwatch stopWatch = null;
            long elapsed = 0;
            
            // The stopwatch starts only when there is code to time and the entry would be written;
            // otherwise elapsed stays 0.
            if(codeToRun != null && this.ShouldTrace(eventType))
            {
                stopWatch = new Stopwatch();
                stopWatch.Start();
            }

            if(codeToRun != null)
            {
                codeToRun();
            }

            if(stopWatch != null)
            {
                stopWatch.Stop();
                elapsed = stopWatch.ElapsedMilliseconds;
            }

            if (this.ShouldTrace(eventType))
            {
                var message = new TraceMessage();
                try
                {
                    message.ElapsedMilliseconds = elapsed;
                    callBack(message);
                }
                catch (Exception e)
                {
                    // Replaces whatever the callback had set, so the entry records the failure
                    // instead of a partly built message.
                    message.SetComment("Error occured building Trace Message: {0}", e);
                }
                
                // A callback that leaves the comment empty or whitespace suppresses the entry.
                if (!string.IsNullOrWhiteSpace(message.Comment))
                {
                    // syncObj serializes appends from concurrent callers on this instance, so
                    // their lines don't interleave in the file.
                    lock (syncObj)
                    {
                        // Any exception from building the path or writing is swallowed, so the
                        // caller continues and that entry is lost.
                        try
                        {
                            // One file per local calendar day, named prefix_yyyyMMdd.log;
                            // File.AppendText creates it on the day's first entry.
                            string filePath = string.Format("{0}_{1}.log", filePrefix, System.DateTime.Now.ToString("yyyyMMdd"));
                            using (StreamWriter sw = File.AppendText(filePath))
                            {
                                sw.WriteLine("---------------------------------------------------------------------");
                                if (this.ActivityContextId != Guid.Empty)
                                {
                                    sw.WriteLine("{0} - {1} - {2}", DateTime.Now.ToString(), eventType.ToString(), this.ActivityContextId.ToString());
                                }
                                else
                                {
                                    sw.WriteLine("{0} - {1}", DateTime.Now.ToString(), eventType.ToString());
                                }
                                sw.WriteLine(message.Comment);
                                sw.Flush();
                                sw.Close();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        private object syncObj = new object();
    }
}
