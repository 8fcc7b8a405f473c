namespace Melravik.FrontOffice.Sdk.Diagnostics
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// An interface describing a IDiagnosticTrace component
    /// </summary>
    internal interface IDiagnosticTrace
    {
        #region Public Methods and Operators

        /// <summary>
        /// Writes the supplied data as an  <see cref="F:TraceEventType.Error"/>
        /// </summary>
        /// <param name="formatMessage">A delegate to the function that formats the message to write</param>
        void AsError(Action<TraceMessage> formatMessage);

        /// <summary>
        /// Writes a information from an exception as an <see cref="F:TraceEventType.Error"/>
        /// </summary>
        /// <param name="e">The exception that was thrown.</param>        
        void AsError(Exception e);

        /// <summary>
        /// Writes the message as an <see cref="F:TraceEventType.Error"/>
        /// </summary>
        /// <param name="message">The complete error message</param>  
        /// <param name="replacementParameters">An array of replacement values for values in the format string</param>
        void AsError(
            string message, params object[] replacementParameters);

        /// <summary>
        /// Writes a information from a <see cref="T:TraceMessage"/> as an <see cref="F:TraceEventType.Warning"/>
        /// </summary>
        /// <param name="formatMessage">A delegate to the validation function that uses the message parameter</param> 
        void AsWarning(Action<TraceMessage> formatMessage);

        /// <summary>
        /// Writes the errorMessage as a <see cref="F:TraceEventType.Warning"/>
        /// </summary>        
        /// <param name="message">The complete error message</param>         
        /// <param name="replacementParameters">An array of replacement values for values in the format string</param>
        void AsWarning(
            string message, params object[] replacementParameters);

        /// <summary>
        /// Writes a information from a <see cref="T:TraceMessage"/> as an <see cref="F:TraceEventType.Information"/>
        /// </summary>
        /// <param name="formatMessage">A delegate to the validation function that uses the message parameter</param> 
        void AsInformation(Action<TraceMessage> formatMessage);

        /// <summary>
        /// Writes the information message as an <see cref="F:TraceEventType.Information"/>
        /// </summary>
        /// <param name="message">The complete information message</param>         
        /// <param name="replacementParameters">An array of replacement values for values in the format string</param>
        void AsInformation(
            string message, params object[] replacementParameters);

        /// <summary>
        /// Writes a information from a <see cref="T:TraceMessage"/> as an <see cref="F:TraceEventType.Verbose"/>
        /// </summary>
        /// <param name="formatMessage">A delegate to the validation function that uses the message parameter</param> 
        void AsVerbose(Action<TraceMessage> formatMessage);

        /// <summary>
        /// Formats up the message and writes a verbose trace event
        /// </summary>
        /// <param name="message">The verbose trace message</param>
        /// <param name="replacementParameters">An array of replacement values for values in the format string</param>
        void AsVerbose(
            string message, params object[] replacementParameters);

        /// <summary>
        /// Invalidates the current .NET trace activity id. This method must correspond to a previous call of <see cref="M:StartActivityContext"/>
        /// </summary>
        void FinishActivityContext();

        /// <summary>
        /// Indicates if the writer should write the message of the supplied trace type.
        /// </summary>
        bool ShouldTrace(TraceEventType eventType);

        /// <summary>
        /// Starts a new .NET activity, by changing the thread activity ids.
        /// </summary>
        /// <remarks>
        /// An activity is a point in flow, where a clear correlation can be stated between the parent and the sibling. 
        /// To end an activity use the <see cref="M:FinishActivityContext"/>
        /// </remarks>
        void StartActivityContext();

        /// <summary>
        /// Starts a trace activity context and then executes the code to time. Upon completion 'times out' of the trace activity context 
        /// and formats the TraceMessage object.
        /// </summary>
        /// <param name="codeToRun">The code be timed</param>
        /// <param name="formatMessage">A function pointer to the code
        ///                             that formats up the <see cref="T:TraceMessage"/>. </param>
        void TimeCodeThenTraceAsInformation(Action codeToRun, Action<TraceMessage> formatMessage);

        /// <summary>
        /// Starts a trace activity context and then executes the code to time. Upon completion 'times out' of the trace activity context 
        /// and formats the <see cref="T:TraceMessage"/> object.
        /// </summary>
        /// <param name="codeToRun">The code be timed</param>
        /// <param name="formatMessage">A function pointer to the code
        ///                             that formats up the <see cref="T:TraceMessage"/>. </param>
        void TimeCodeThenTraceAsVerbose(Action codeToRun, Action<TraceMessage> formatMessage);
        #endregion
    }
}
