using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Xml.Linq;

/// <summary>
/// Exception extension methods
/// </summary>
public static class ErrorLogging
{
	/// <summary>
	/// Adds exception data if the key is valid.
	/// The value will be converted to a string.
	/// </summary>
	/// <param name="exception">The exception instance.</param>
	/// <param name="key">The key.</param>
	/// <param name="value">The value.</param>
	/// <returns>The exception instance.</returns>
	public static Exception AddData(this Exception exception, string key, object value)
	{
		// Keys rejected by IsTrimmedNullOrEmpty are skipped, and the exception is returned
		// unchanged.
		if (key.IsTrimmedNullOrEmpty())
		{
			return exception;
		}

		// Values are stored as strings, with null as empty, so Data never holds a non-serializable
		// object. FormatAsXml can then write every value as text.
		var text = value == null ? String.Empty : value.ToString();

		// An existing key is overwritten, because Data.Add would throw on a duplicate.
		if (exception.Data.Contains(key))
		{
			exception.Data[key] = text;
		}
		else
		{
			exception.Data.Add(key, text);
		}

		return exception;
	}

	/// <summary>
	/// Adds exception data safely, supressing any exception that might come from <paramref name="safeCall" />.
	/// </summary>
	/// <param name="exception">The exception instance.</param>
	/// <param name="key">The key.</param>
	/// <param name="safeCall">The safe call.</param>
	/// <returns>The exception instance.</returns>
	public static Exception AddDataSafe(this Exception exception, string key, Func<object> safeCall)
	{
		try
		{
			// safeCall runs inside the try, so a failure while computing the value is swallowed
			// along with any failure from AddData.
			exception.AddData(key, safeCall());
		}
// ReSharper disable EmptyGeneralCatchClause
		catch
// ReSharper restore EmptyGeneralCatchClause
		{
		}

		return exception;
	}

	/// <summary>
	/// Formats as XML.
	/// </summary>
	/// <param name="exception">The exception instance.</param>
	/// <returns>XML String</returns>
	internal static string FormatAsXml(this Exception exception)
	{
		// Writes one Exception element per exception in the inner chain, outermost first. Text
		// goes in CDATA so markup survives. EncodeName makes keys into valid element names, so
		// "WebService ErrorDetail" becomes WebService_x0020_ErrorDetail.
		return new XElement("Error",
			from e in exception.GetAllExceptions()
			select new XElement("Exception",
				new XElement("Message", e.Message == null ? null : new XCData(e.Message)),
				from d in e.GetAllExceptionDataItems()
				select new XElement(XmlConvert.EncodeName(((string)d.Key)), d.Value == null ? null : new XCData(d.Value.ToString())),
				new XElement("StackTrace", e.StackTrace == null ? null : new XCData(e.StackTrace))))
			.ToString();
	}

	/// <summary>
	/// Adds some common exception metadata: date/time, type, logging machine/thread, application metadata.
	/// This is useful when collecting exceptions from other sources, for example using nunit.
	/// </summary>
	/// <param name="exception">The exception to be updated.</param>
	/// <returns>The exception instance.</returns>
	/// <remarks>SafeCall wrapper is used to prevent exceptions being thrown from ErrorLogging object itself.</remarks>
	internal static Exception AddContextualData(this Exception exception)
	{
		// Each item has its own SafeCall, so one failure, such as a missing principal, does not
		// stop the rest. The time is UTC in round-trip format.
		SafeCall(() => exception.AddData("DateTime", DateTime.UtcNow.ToString("o")));
		SafeCall(() => exception.AddData("Source", "External"));
		SafeCall(() => exception.AddData("MachineName", Environment.MachineName));
		SafeCall(() => exception.AddData("WindowsIdentity", System.Security.Principal.WindowsIdentity.GetCurrent().Name));
		SafeCall(() => exception.AddData("ThreadIdentity", System.Threading.Thread.CurrentPrincipal.Identity.Name));
		SafeCall(() => exception.AddData("AppDomain", AppDomain.CurrentDomain.FriendlyName));
		SafeCall(() =>
			{
				var httpContext = HttpContext.Current;
				if (httpContext != null)
				{
					var request = httpContext.Request;
					if (request != null)
					{
						exception.AddData("CurrentUrl", request.RawUrl);
					}

					// PreviousUrl is added only when the previous handler was a Page.
					var page = httpContext.PreviousHandler as Page;
					if (page != null)
					{
						exception.AddData("PreviousUrl", page.Request.RawUrl);
					}
				}
			});
		SafeCall(() => exception.AddData("Type", exception.GetType().Name));
		SafeCall(() =>
			{
				var faultException = exception as FaultException;
				if (faultException != null)
				{
					// Fault detail is added only for FaultException instances that carry detail.
					var messageFault = faultException.CreateMessageFault();
					if (messageFault.HasDetail)
					{
						exception.AddData("WebService ErrorDetail", messageFault.GetReaderAtDetailContents().ReadOuterXml());
					}
				}
			});

		return exception;
	}

	/// <summary>
	/// Suppresses any exception from lambda
	/// </summary>
	/// <param name="lambda">The lambda instance.</param>
	private static void SafeCall(Action lambda)
	{
		try
		{
			lambda();
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Gets all exception data items.
	/// </summary>
	/// <param name="e">The e (exception).</param>
	/// <returns>In a flat list</returns>
	private static IEnumerable<DictionaryEntry> GetAllExceptionDataItems(this Exception e)
	{
		// Only string keys are kept, because FormatAsXml casts every key to string. Entries are
		// sorted by key.
		return from de in e.Data.Cast<DictionaryEntry>()
			   where de.Key is string
			   orderby de.Key
			   select de;
	}

	/// <summary>
	/// Gets all exceptions.
	/// </summary>
	/// <param name="exception">The exception.</param>
	/// <returns>In a flat list</returns>
	internal static IEnumerable<Exception> GetAllExceptions(this Exception exception)
	{
		// Only the InnerException chain is followed. Further inner exceptions of an
		// AggregateException are not visited.
		for (var e = exception; e != null; e = e.InnerException)
		{
			yield return e;
		}
	}
}
