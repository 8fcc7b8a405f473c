/*
 * Serves asset pages by running the Initial.ps1 PowerShell script found from the current request's
 * physical path. The request arguments are passed to the script as variables, together with an
 * empty AssetList for the script to fill and a TotalRecords counter set to 0; after the run both
 * are read back as the method's results. Failures are traced and rethrown as fault exceptions.
 */
using System;
using System.Reflection;
using System.Web;
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51
{
	public class AssetPowerShell : WebServiceAssetBase
	{
		public override AssetList GetAssetList( string userID, string userEmailAddress, string externalSystemID,
												string clientID, int pageSize, int pageNo, string stringFilterValue,
												string listFilterValue1, string listFilterValue2, bool isFirstRequest,
												string isoLanguageCode, out int totalRecords )
		{
			// Requires an ASP.NET request: HttpContext.Current is null outside one, and reading
			// Request then throws.
			var scriptRoot = PowerShellRunner.GetScriptRoot( HttpContext.Current.Request.PhysicalPath );
			TraceWriter.Current.StartActivityContext();
			TraceWriter.Current.AsVerbose( "Asset adapter begin '{0}'", scriptRoot );

			try
			{
				// externalSystemID and clientID reach the script as SiteCommunicationsCode and
				// AdapterIdentifier, so scripts must use those names.
				var runner = new PowerShellRunner( scriptRoot )
					.AddCmdletsFromAssembly( Assembly.GetExecutingAssembly() )
					.AddHttpContextVariables( HttpContext.Current )
					.AddVariable( "AssetList", new AssetList() )
					.AddVariable( "UserId", userID )
					.AddVariable( "UserEmailAddress", userEmailAddress )
					.AddVariable( "SiteCommunicationsCode", externalSystemID )
					.AddVariable( "AdapterIdentifier", clientID )
					.AddVariable( "PageSize", pageSize )
					.AddVariable( "PageNumber", pageNo )
					.AddVariable( "StringFilterValue", stringFilterValue )
					.AddVariable( "ListFilterValue1", listFilterValue1 )
					.AddVariable( "ListFilterValue2", listFilterValue2 )
					.AddVariable( "IsFirstRequest", isFirstRequest )
					.AddVariable( "IsoLanguageCode", isoLanguageCode )
					.AddVariable( "AdditionalData", AdditionalData )
					.AddVariable( "TotalRecords", 0 )
					.Run( null, null, "Initial.ps1" );

				totalRecords = runner.GetVariableValue<int>( "TotalRecords" );

				return runner.GetVariableValue<AssetList>( "AssetList" );
			}
			catch ( Exception exception )
			{
				exception.Data.Add( "ScriptDirectory", scriptRoot );
				TraceWriter.Current.AsError( exception );
				throw exception.AsFaultException();
			}
			finally
			{
				// The activity context opened before the try is closed here on success and on
				// failure alike.
				TraceWriter.Current.AsVerbose( "Asset adapter end '{0}'", scriptRoot );
				TraceWriter.Current.FinishActivityContext();
			}
		}
	}
}
