/*
 * Chooses the IDiagnosticTrace that Current returns, once per AppDomain. It uses the type named in
 * the TraceWriterType app setting when that name resolves and the type implements the interface,
 * and DiagnosticTrace.Default otherwise.
 */
using System;
using System.Configuration;

namespace Melravik.Directa.Sdk.Diagnostics
{
    public static class TraceWriter
    {
        private static IDiagnosticTrace traceWriter;
        
        static TraceWriter()
        {
            string traceWriterType = ConfigurationManager.AppSettings["TraceWriterType"];
            if (!traceWriterType.IsTrimmedNullOrEmpty())
            {
                // Needs an assembly-qualified name unless the type is in this assembly or
                // mscorlib; an unresolved name gives null and leads to the fallback.
                Type type = Type.GetType(traceWriterType);
                if (type != null)
                {
                    traceWriter = Activator.CreateInstance(type) as IDiagnosticTrace;
                }
            }

            if (traceWriter == null)
            {
                traceWriter = DiagnosticTrace.Default;
            }
        }

        public static IDiagnosticTrace Current
        {
            get
            {
                return traceWriter;
            }
        }
    }
}
