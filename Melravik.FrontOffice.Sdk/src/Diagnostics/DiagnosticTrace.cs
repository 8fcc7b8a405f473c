using System;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;

namespace Melravik.FrontOffice.Sdk.Diagnostics
{
    internal class DiagnosticTrace : IDiagnosticTrace
    {
        /// <summary>
        /// Configuration attaches listeners and sets the switch level for these messages under the
        /// source name "FrontOfficeSdk".
        /// </summary>
        public static readonly DiagnosticTrace Sdk = new DiagnosticTrace("FrontOfficeSdk");

        /// <summary>
        /// Default is the same instance as Sdk, not a second source.
        /// </summary>
        public static readonly DiagnosticTrace Default = Sdk;

        private readonly TraceSource TraceSource;

        private DiagnosticTrace(string source)
        {
            this.TraceSource = new TraceSource(source);
        }

        public Guid ActivityContextId
        {
            get
            {
                // An unset slot yields null, which the as-cast turns into Guid.Empty; the
                // Guid.Empty stored by FinishActivityContext reads back the same way.
                return CallContext.LogicalGetData("FrontOffice.ActivityId") as Guid? ?? Guid.Empty;
            }
            private set
            {
                CallContext.LogicalSetData("FrontOffice.ActivityId",value);
            }
        }

        public bool ShouldTrace(TraceEventType eventType)
        {
            return this.TraceSource.Switch.ShouldTrace(eventType);
        }

        public void StartActivityContext()
        {
            // Each call makes a new Guid, so a second Start without a Finish replaces the earlier
            // id.
            ActivityContextId = Guid.NewGuid();
        }

        public void FinishActivityContext()
        {
            // With the id back at Guid.Empty, RunCodeThenTrace leaves the CorrelationManager
            // ActivityId untouched.
            ActivityContextId = Guid.Empty;
        }

        /// <summary>
        /// The message and parameters reach SetComment only inside the lambda, so nothing is
        /// formatted when the Error level is switched off.
        /// </summary>
        public void AsError(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(
                TraceEventType.Error,
                null,
                (tm) => tm.SetComment(message, replacementParameters));
        }

        /// <summary>
        /// If e is null and Error is enabled, reading e.Message throws inside the callback, and
        /// RunCodeThenTrace's catch replaces the text with the "Error occurred building Trace
        /// Message" comment instead of propagating.
        /// </summary>
        public void AsError(Exception e)
        {
            RunCodeThenTrace(
                TraceEventType.Error,
                null,
                (tm) => tm.SetComment("{0}\r\n{1}", e.Message, e.FormatAsRaw()));
        }

        public void AsError(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(
                TraceEventType.Error,
                null,
                formatMessage);
        }

        public void AsWarning(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(
                TraceEventType.Warning,
                null,
                (tm) => tm.SetComment(message, replacementParameters));
        }

        public void AsWarning(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(
                TraceEventType.Warning,
                null,
                formatMessage);
        }

        public void AsInformation(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(
                TraceEventType.Information,
                null,
                (tm) => tm.SetComment(message, replacementParameters));
        }

        public void AsInformation(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(
                TraceEventType.Information,
                null,
                formatMessage);
        }

        /// <summary>
        /// codeToRun runs even when Information is off; only the timing and the message depend on
        /// the switch.
        /// </summary>
        public void TimeCodeThenTraceAsInformation(Action codeToRun, Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(
                TraceEventType.Information,
                codeToRun,
                formatMessage);
        }

        public void AsVerbose(string message, params object[] replacementParameters)
        {
            RunCodeThenTrace(
                TraceEventType.Verbose,
                null,
                (tm) => tm.SetComment(message, replacementParameters));
        }

        public void AsVerbose(Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(
                TraceEventType.Verbose,
                null,
                formatMessage);
        }

        public void TimeCodeThenTraceAsVerbose(Action codeToRun, Action<TraceMessage> formatMessage)
        {
            RunCodeThenTrace(
                TraceEventType.Verbose,
                codeToRun,
                formatMessage);
        }

        private void RunCodeThenTrace(TraceEventType eventType, Action codeToRun, Action<TraceMessage> callBack)
        {
            // Measure codeToRun execution
            Stopwatch sw = null;
            long elapsedMilliseconds = 0;

            // Timing is skipped when no message will be written, and ElapsedMilliseconds then
            // stays 0. For example, TimeCodeThenTraceAsVerbose with the switch at Information runs
            // the code untimed and never calls the callback.
            if (null != codeToRun && this.TraceSource.Switch.ShouldTrace(eventType))
            {
                sw = new Stopwatch();
                sw.Start();
            }
            if (null != codeToRun)
            {
                // An exception from codeToRun propagates to the caller, and no message is written.
                codeToRun();
            }
            if (null != sw)
            {
                sw.Stop();
                elapsedMilliseconds = sw.ElapsedMilliseconds;
            }

            // Write a trace message
            if (this.TraceSource.Switch.ShouldTrace(eventType))
            {
                TraceMessage tm = new TraceMessage();
                try
                {
                    tm.ElapsedMilliseconds = elapsedMilliseconds;
                    // Populate the trace message fields
                    callBack(tm);
                }
                catch (Exception e)
                {
                    // A failing callback must not break the caller, so its exception becomes the
                    // message text; anything the callback already put in Comment is overwritten.
                    tm.SetComment("Error occurred building Trace Message: {0}", e);
                }

                // A callback can suppress the event by leaving Comment empty.
                if (!tm.Comment.IsTrimmedNullOrEmpty())
                {
                    // The caller's ActivityId is saved and put back after writing, so listeners
                    // recording the correlation id see the activity context for this one event
                    // only.
                    Guid oldActivityId = Trace.CorrelationManager.ActivityId;
                    if (this.ActivityContextId != System.Guid.Empty)
                    {
                        Trace.CorrelationManager.ActivityId = this.ActivityContextId;
                    }
                    this.TraceSource.TraceEvent(eventType, 0, tm.Comment);
                    Trace.CorrelationManager.ActivityId = oldActivityId;
                }
            }
        }
    }
}
