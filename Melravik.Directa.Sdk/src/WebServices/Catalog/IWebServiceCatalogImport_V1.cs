using System;
using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.Catalog {
    /// <summary>
    /// This is separate from the Services enum of the same name. The member names differ, for
    /// example Never here versus No there, so map between them explicitly.
    /// </summary>
    public enum SeparateBasketEntriesType {
        Never,
        Always,
        YesButCanEditQty,
    }

    /// <summary>
    /// This is separate from Services.PriceEditableType, and the member names differ.
    /// </summary>
    public enum PriceEditableType {
        Never,
        Always,
        OnlyWithRole,
    }

	/// <summary>
	/// GetCatalog can page through results. When theresMore comes back true, call again with the
	/// returned optionalState to get the next page.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceCatalogImport_V1
	{
		// note this method takes and returns XML strings instead of the requisite DTO classes. this is because the cross-platform webservice became
		// quite complex to reuse existing classes to perform the appropriate work, they require objects which are stored in both C# and PowerShell.
		// whilst this could possibly have been mitigated by moving the objects to a different DLL, it is unlikely too many changes will be required
		// to this webservice, and sending raw xml strings is slightly less convenient that using objects, but on par with other complex integrations
		// and sdk calls with xml strings.

		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/GetCatalog", ReplyAction="http://directa.melravik.com/ExternalSystemWS/GetCatalog")]
		string GetCatalog(string parameters, ref Boolean theresMore, ref String optionalState);
	}
}
