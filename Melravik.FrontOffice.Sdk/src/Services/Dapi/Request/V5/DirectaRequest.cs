/*
 * Builds a request object graph from V5 request XML and ties each part of it back to the
 * DirectaApi and the request id. The header values, item list and supplier list are all filled in
 * one object initializer. After that, the request, each item and each supplier is attached in
 * turn. Field updates made later on any part go through FieldContainer to the api, and this class
 * addresses its own updates to the request header.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// A request read from its V5 request XML (bXML/Request with RequestHeader, RequestItems and
    /// Suppliers). Header field updates are sent through the DirectaApi it was read with;
    /// ToString gives the XML it was read from.
    /// </summary>
    [Serializable]
    public class DirectaRequest : FieldContainer
    {
        /// <summary>
        /// Holds the input text unchanged, so ToString returns exactly what was parsed rather than
        /// a re-serialisation of the parsed objects.
        /// </summary>
        private string requestXml;

        public DirectaRequest()
        {
            // Gives a request that is built without XML empty lists instead of nulls.
            Fields = new FieldList();
            RequestItems = new RequestItemList();
            Suppliers = new SupplierList();
        }

        public int RequestId { get; set; }

        public RequestType RequestType { get; set; }

        public User RequestedBy { get; set; }

        public User RequestedFor { get; set; }

        /// <summary>
        /// Null when the request is for no client.
        /// </summary>
        public Client Client { get; set; }

        public RequestItemList RequestItems { get; set; }

        public SupplierList Suppliers { get; set; }

        public static DirectaRequest CreateFromXml(string xml, DirectaApi api)
        {
            XElement requestElement = XDocument.Parse(xml).BXmlElement("bXML", "Request");
            XElement headerElement = requestElement.BXmlElement("RequestHeader");

            var request = new DirectaRequest
            {
                requestXml = xml,
                RequestId = (int)headerElement.BXmlElement("RequestID"),
                RequestType = headerElement.BXmlElement("RequestType").CreateRequestType(),
                RequestedBy = headerElement.BXmlElement("RequestedBy").CreateUser(),
                RequestedFor = headerElement.BXmlElement("RequestedFor").CreateUser(),
                Client = headerElement.BXmlElement("Client").CreateClient(),
                Fields = headerElement.BXmlElement("UserFields").CreateUserFields(),
                RequestItems = new RequestItemList(requestElement.BXmlElement("RequestItems").CreateRequestItems()),
                Suppliers = new SupplierList(requestElement.BXmlElement("Suppliers").CreateSuppliers())
            };

            // Attach has to follow the initializer, because it needs both RequestId and the filled
            // Fields; it walks Fields to set each field's container.
            request.Attach(api, request.RequestId);
            // Items and suppliers are given the request's id as well, because every update is sent
            // keyed by that id.
            request.RequestItems.ForEach(item => item.Attach(api, request.RequestId));
            request.Suppliers.ForEach(supplier => supplier.Attach(api, request.RequestId));

            return request;
        }

        public override string ToString()
        {
            return requestXml;
        }

        /// <summary>
        /// Each value is addressed as a header field, e.g. FieldValue("CostCentre", "4100") becomes
        /// a header value for CostCentre set to 4100.
        /// </summary>
        protected override RequestFieldValues CreateFieldValuesForUpdate(IEnumerable<FieldValue> fieldValues)
        {
            var requestFieldValues = new RequestFieldValues();
            foreach (var fieldValue in fieldValues)
            {
                requestFieldValues.AddHeaderFieldValue(fieldValue.FieldCode, fieldValue.Value);
            }
            return requestFieldValues;
        }
    }
}
