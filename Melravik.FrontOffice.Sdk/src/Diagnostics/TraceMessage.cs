namespace Melravik.FrontOffice.Sdk.Diagnostics
{
    /// <summary>
    /// The text of one trace event, filled in by the callback that DiagnosticTrace hands it to.
    /// </summary>
    public class TraceMessage
    {
        public string Comment { get; private set; }

        public long ElapsedMilliseconds { get; set; }

        public void SetComment(string message, params object[] replacementParameters)
        {
            Comment = replacementParameters == null || replacementParameters.Length == 0 ? message : string.Format(message, replacementParameters);
        }
    }
}
