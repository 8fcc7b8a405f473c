namespace Melravik.FrontOffice.Sdk.Adapters.Approval.V71
{
	using System;
	using System.Reflection;
	using System.Web;

	using Melravik.FrontOffice.Sdk.Diagnostics;
	using Melravik.FrontOffice.Sdk.PowerShell;

	/// <summary>
	/// A public class designed to invoke a specific 'Approval Hook' script and its corresponding commands from a powershell source.
	/// </summary>
	public class ApprovalHookPowerShell : WebServiceApprovalHookBase
	{
		/// <summary>
		/// Provide a method to a script to be invoked by being able to run the 'Approval Hook' PowerShell Commands Files.
		/// </summary>
		/// <param name="requestId">The request id.<see cref="int" /> (read-only)</param>
		/// <param name="clientIdentifier">The client identifier.<see cref="string" /> (read-only)</param>
		/// <param name="directaAPIUrl">URL Address of the Directa API.</param>
		/// <param name="approvalMemberId">Approval Member Id.</param>
		protected override void ProcessApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId)
		{
			// This needs HttpContext.Current, which exists only when ASP.NET compatibility is
			// enabled; the base class allows it but does not require it. A failure here happens
			// before the try, so it is neither traced nor turned into a fault.
			var scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

			DiagnosticTrace.Sdk.StartActivityContext();
			DiagnosticTrace.Sdk.AsVerbose("ApprovalHook adapter begin '{0}'", scriptDirectory);

			try
			{
				// The runner gets this assembly's cmdlets, the HTTP context and the hook arguments
				// as named variables, then runs Initial.ps1 with no input object or prompt.
				new PowerShellRunner(scriptDirectory)
					.AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
					.AddHttpContextVariables(HttpContext.Current)
					.AddVariable("AdapterIdentifier", clientIdentifier)
			  		.AddVariable("RequestId", requestId)
					.AddVariable("DirectaApiUri", directaAPIUrl)
					.AddVariable("ApprovalMemberId", approvalMemberId)
					.Run(inputObject: null, promptUser: null, scriptCommand: "Initial.ps1");
			}
			catch (Exception exception)
			{
				// The directory is attached so the traced error shows which script location was
				// used.
				exception.Data.Add("ScriptDirectory", scriptDirectory);
				DiagnosticTrace.Sdk.AsError(exception);

				// The exception is rethrown as the result of AsFaultException rather than as
				// itself.
				throw exception.AsFaultException();
			}
			finally
			{
				// Running in finally pairs FinishActivityContext with StartActivityContext on both
				// success and failure.
				DiagnosticTrace.Sdk.AsVerbose("ApprovalHook adapter end '{0}'", scriptDirectory);
				DiagnosticTrace.Sdk.FinishActivityContext();
			}
		}
	}
}
