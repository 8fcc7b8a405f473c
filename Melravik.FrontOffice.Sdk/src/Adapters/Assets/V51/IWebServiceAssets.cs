/*
 * Declares a WCF contract that fetches one page of list data as an XmlElement. The request carries
 * user, client, paging, text and list filter values and a language code. The total record count
 * comes back through an out parameter in the same reply.
 */
using System;
using System.ServiceModel;
using System.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceAssets
    {
        /// <summary>
        /// The out totalRecords is filled from the SOAP reply together with the returned
        /// XmlElement, so one call yields both the page and the count.
        /// </summary>
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetListPage", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetListPage")]
        XmlElement GetListPage(string userID,
                                      string userEmailAddress,
                                      string externalSystemID,
                                      string clientID,
                                      int pageSize,
                                      int pageNo,
                                      string stringFilterValue,
                                      string listFilterValue1,
                                      string listFilterValue2,
                                      bool isFirstRequest,
                                      string isoLanguageCode,
                                      out int totalRecords);
    }
}
