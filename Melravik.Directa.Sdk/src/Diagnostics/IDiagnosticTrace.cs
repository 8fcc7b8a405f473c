#region using

using System;
using System.Diagnostics;

#endregion

namespace Melravik.Directa.Sdk.Diagnostics
{
	/// <summary>
	/// The purpose of this class is to provide an easier way to manage logging so
	/// that code that is instrumented for logging is more readable
	///
	/// The methods used should use lambdas and anonymous methods to construct complex logging strings
	/// that are only constructed when the type of event being logged an actual flag in the logging source - doing so prevents performance loss
	/// associated with string construction
	///
	/// It supports the logging of a complete user action, as separate from individual events within it,
	/// which means all logging calls associated with a user action will be stored in the same activity context - which will simplify
	/// performance analysis.
	/// </summary>
	public interface IDiagnosticTrace
	{
		/// <summary>
		/// starts an activity context
		/// The guid for the context is stored in Trace.CorrelationManager.ActivityId
		/// </summary>
		void StartActivityContext();

		/// <summary>
		/// ends the current activity context and returns to the previous one if one was nested
		/// </summary>
		void FinishActivityContext();

		/// <summary>
		/// Used to check if a given event type + group combination can be turned on
		/// </summary>
		/// <param name="eventType"></param>
		/// <returns></returns>
		bool ShouldTrace(TraceEventType eventType);

		/// <summary>
		/// Records an exception
		/// </summary>
		/// <param name="formatMessage">
		/// A function that constructs the message to be logged, making use of the passed in trace message where necessary
		/// </param>
		void AsError(Action<TraceMessage> formatMessage);

		/// <summary>
		/// Records an exception and all inner exceptions
		/// </summary>
		/// <param name="e">
		/// </param>
		void AsError(Exception e);

		/// <summary>
		/// Records an exception, using a formatMessage that can contain {x} replacement parameters
		/// </summary>
		/// <param name="message">
		/// </param>
		/// <param name="replacementParameters">
		/// </param>
		void AsError(string message, params object[] replacementParameters);

		/// <summary>
		/// Records a diagnostic message that can be turned on at runtime to aid with debugging
		/// Common use is a method entry and exit
		/// </summary>
		/// <param name="formatMessage">
		/// A function that constructs the message to be logged, making use of the passed in trace message where necessary
		/// </param>
		void AsInformation(Action<TraceMessage> formatMessage);

		/// <summary>
		/// Records a diagnostic message that can be turned on at runtime to aid with debugging
		/// Common use is a method entry and exit, where formatMessage is a string that can contain {X} replacement parameters
		/// </summary>
		void AsInformation(string message, params object[] replacementParameters);

		/// <summary>
		/// Records a diagnostic message that can be turned on at runtime to aid with debugging
		/// Common use is a method entry and exit - this is a less important version of AsInformation that is intended for higher
		/// volume logs (it is a different event type)
		/// </summary>
		/// <param name="formatMessage">
		/// A function that constructs the message to be logged, making use of the passed in trace message where necessary
		/// </param>
		void AsVerbose(Action<TraceMessage> formatMessage);

		/// <summary>
		/// Records a diagnostic message that can be turned on at runtime to aid with debugging
		/// Common use is method entry and exit, where formatMessage is a string that can contain {X} replacement parameters
		/// - this is a less important version of AsInformation that is intended for higher
		/// volume logs (it is a different event type)
		/// </summary>
		void AsVerbose(string message, params object[] replacementParameters);

		/// <summary>
		/// Times the execution of a code block and then logs the the time as a 
		/// diagnostic message that can be turned on at runtime to aid with debugging
		/// Common use is method entry and exit
		/// </summary>
		/// <param name="codeToRun">
		/// Any code to run
		/// </param>
		/// <param name="formatMessage">
		/// A function that constructs the message to be logged, making use of the passed in trace message where necessary
		/// </param>
		void TimeCodeThenTraceAsVerbose(Action codeToRun, Action<TraceMessage> formatMessage);

		/// <summary>
		/// Times the execution of a code block and then logs the the time as a 
		/// diagnostic message that can be turned on at runtime to aid with debugging
		/// Common use is method entry and exit
		/// </summary>
		/// <param name="codeToRun">
		/// Any code to run
		/// </param>
		/// <param name="formatMessage">
		/// A function that constructs the message to be logged, making use of the passed in trace message where necessary
		/// </param>
		void TimeCodeThenTraceAsInformation(Action codeToRun, Action<TraceMessage> formatMessage);
	}
}
