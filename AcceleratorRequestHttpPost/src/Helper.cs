/*
 * Posts a fulfillment request to an external HTTP endpoint and records the exchange in the
 * request's audit trail. The request XML is fetched through DirectaApi, and an ActiveTaskID
 * element is inserted into its header. The XML is then posted using credentials and an endpoint
 * read from this section's integration settings. The response body is stored in Response and
 * audited. Each Helper builds its own DirectaApi client when it is constructed.
 */
using Melravik.FrontOffice.Sdk.Services.Dapi;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml;

namespace AcceleratorRequestHttpPost
{
    public class Helper
    {
        public String Response { get; set; }
        
        /// <summary>
        /// Order matters here: PostRequest must fill Response before the second audit runs. If the
        /// post throws, the response audit is skipped.
        /// </summary>
        public void ProcessFulfilment(int requestId, int? taskId)
        {
            var xmlRequest = GetRequestXml(requestId, taskId);
            dapi.AddAuditForRequest(requestId, string.Format("{0} - Posting XML Request: {1}", sectionName, xmlRequest.OuterXml));

            PostRequest(xmlRequest.OuterXml);
            dapi.AddAuditForRequest(requestId, string.Format("{0} - Received Response: {1}", sectionName, Response));
        }

        private XmlDocument GetRequestXml(int requestId, int? taskId)
        {
            var xmlRequest = new XmlDocument();
            xmlRequest.LoadXml(dapi.GetRequestV5(requestId).ToString());

            var ns = new XmlNamespaceManager(xmlRequest.NameTable);
            ns.AddNamespace("n", "http://www.melravik.com/Schemas");

            // The element is created in the Melravik schema namespace so that it matches its
            // siblings.
            XmlNode node = xmlRequest.CreateNode(XmlNodeType.Element, "ActiveTaskID", "http://www.melravik.com/Schemas");
            // A null task ID still produces the element, but with empty text.
            node.InnerText = (taskId == null) ? "" : taskId.ToString();

            XmlNode previousNode = xmlRequest.SelectSingleNode("/n:bXML/n:Request/n:RequestHeader/n:RequestType", ns);
            // The new element goes directly after RequestType inside RequestHeader, so the header
            // reads RequestType, then ActiveTaskID, then the remaining children.
            xmlRequest.SelectSingleNode("n:bXML/n:Request/n:RequestHeader", ns).InsertAfter(node, previousNode);

            return xmlRequest;
        }

        private void PostRequest(string xmlRequest)
        {
            var userId = dapi.GetIntegrationSettingValue(sectionName, "UserId");
            var password = dapi.GetIntegrationSettingValue(sectionName, "Password"); 

            var handler = new HttpClientHandler();
            handler.Credentials = new System.Net.NetworkCredential(userId, password);

            var httpClient = new HttpClient(handler);
            // The credentials are also sent up front as a Basic header. The text "user:password"
            // is ASCII-encoded and then Base64-encoded, so the first request carries them without
            // waiting for a challenge.
            var authenticationBytes = Encoding.ASCII.GetBytes(string.Format("{0}:{1}", userId, password));
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(authenticationBytes));

            // Reading .Result blocks the calling thread until the POST completes.
            var httpResponse = httpClient.PostAsync(dapi.GetIntegrationSettingValue(sectionName, "Endpoint"),
                new StringContent(xmlRequest)).Result;

            // The client and response are disposed after the status check, including when the
            // exception below is thrown.
            using (httpClient)
            using (httpResponse)
            if (!httpResponse.IsSuccessStatusCode)
            {
                // A non-success status leaves Response at its previous value.
                throw new ApplicationException(string.Format("Error posting request - {0}",
                    httpResponse.ReasonPhrase));
            }
            else { Response = httpResponse.Content.ReadAsStringAsync().Result; }
        }

        private const string sectionName = "AcceleratorRequestHttpPost";
        private static DirectaApi GetDapi()
        {
            DirectaApi dapi;

            // Create DirectaApi by using basic authentication
            if (System.Configuration.ConfigurationManager.AppSettings["DapiUser"].Length > 0)
                dapi = DirectaApi.CreateUsingBasicAuthentication(
                    System.Configuration.ConfigurationManager.AppSettings["DapiUrl"],
                    System.Configuration.ConfigurationManager.AppSettings["DapiUser"],
                    System.Configuration.ConfigurationManager.AppSettings["DapiPassword"]);
            else
                // Create DirectaApi by using anonymous authentication
                dapi = DirectaApi.CreateUsingAnonymousAuthentication(
                    System.Configuration.ConfigurationManager.AppSettings["DapiUrl"]);

            return dapi;
        }

        /// <summary>
        /// The client is created per Helper instance, so app settings are read each time a Helper
        /// is constructed.
        /// </summary>
        private DirectaApi dapi = GetDapi();
    }
}
