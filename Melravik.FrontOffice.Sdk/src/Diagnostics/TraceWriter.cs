/*
 * Picks the trace writer once, when the class is first used, and hands it out through Current. The
 * TraceWriterType app setting names the type to create. A blank setting, a name that does not
 * resolve, or a type that is not an IDiagnosticTrace all leave DiagnosticTrace.Default in place.
 */
namespace Melravik.FrontOffice.Sdk.Diagnostics
{
    using System;
    using System.Configuration;
    using System.Web;

    /// <summary>
    /// Provides trace functionalities.
    /// </summary>
    internal static class TraceWriter
    {
        #region Static Fields

        private static IDiagnosticTrace traceWriter;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes static members of the <see cref="TraceWriter" /> class.
        /// </summary>
        static TraceWriter()
        {
            var configuredTraceWriterType = ConfigurationManager.AppSettings["TraceWriterType"];
            if (!string.IsNullOrWhiteSpace(configuredTraceWriterType))
            {
                // With throwOnError false, a name that cannot be resolved gives null instead of
                // throwing from the static constructor.
                var traceWriterType = Type.GetType(configuredTraceWriterType, throwOnError: false);

                if (traceWriterType != null)
                {
                    traceWriter = Activator.CreateInstance(traceWriterType) as IDiagnosticTrace;
                }
            }

            if (traceWriter == null)
            {
                traceWriter = DiagnosticTrace.Default;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the current trace writer object.
        /// </summary>
        public static IDiagnosticTrace Current
        {
            get
            {
                return traceWriter;
            }
        }

        #endregion
    }
}
