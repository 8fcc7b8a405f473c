/*
 * Parses request 1001 from the sample data with DirectaRequest.CreateFromXml and checks the header
 * fields, typed field lookups, the item and the supplier. It then checks that ToString gives back
 * XML with the request type where a reader of the request XML expects it.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Xunit;

namespace Melravik.Tests
{
    public class DirectaRequestTests
    {
        /// <summary>
        /// Request 1001 of the sample data: header fields of several types, an item and a supplier.
        /// </summary>
        private static readonly string RequestXml = XDocument.Load(Path.Combine("data", "sample-data.xml")).Descendants(XName.Get("bXML", "http://www.melravik.com/Schemas")).First().ToString();

        [Fact]
        public void ParsesHeaderFieldsItemsAndSuppliers()
        {
            var request = DirectaRequest.CreateFromXml(RequestXml, null);

            Assert.Equal(1001, request.RequestId);
            Assert.Equal("NEWHIRE", request.RequestType.Code);
            Assert.Equal("jdoe", request.RequestedFor.Id);
            Assert.Equal(@"MELRAVIK\mgray", request.RequestedBy.Id);
            Assert.Equal(7, request.Client.Id);

            var start = request.Fields.FindByFieldCode<SingleValueField>("start");
            Assert.Equal(FieldType.Date, start.FieldType);
            Assert.Equal("2026-12-01", start.Value);
            Assert.Equal(FieldType.Number, request.Fields.FindByFieldCode<SingleValueField>("SEATS").FieldType);
            Assert.Equal("D042", request.Fields.FindFlexiFieldByFieldCode("DEPT")["KEY_VALUE"]);
            // SEATS is a number field, so the flexi-field lookup gives null rather than throwing.
            Assert.Null(request.Fields.FindFlexiFieldByFieldCode("SEATS"));
            Assert.Equal("mgray", request.Fields.FindByFieldCode<UserField>("MANAGER").User.Id);
            // Fields keep a back-reference to the request that holds them.
            Assert.Same(request, start.FieldContainer);

            var item = request.RequestItems.Single();
            Assert.Equal(1, item.LineNumber);
            Assert.Equal("LAPTOP-14", item.PartNumber);
            // The price compares as a decimal, 899.50, so no rounding from a floating-point type
            // enters.
            Assert.Equal(899.50m, item.ItemPrice.Value);
            Assert.Equal("Grey", ((SingleValueField)item.Fields["COLOUR"]).Value);

            var supplier = request.Suppliers.FindBySupplierCode("sup1");
            Assert.Equal("PO-77", supplier.PONumber);
            Assert.Equal("Express", ((SingleValueField)supplier.Fields["DELIVERY"]).Value);
        }

        [Fact]
        public void ToStringGivesTheRequestXmlThatTheHttpPostReads()
        {
            var document = new XmlDocument();
            document.LoadXml(DirectaRequest.CreateFromXml(RequestXml, null).ToString());
            // XPath 1.0 matches namespaced elements only through a prefix, so the schema namespace
            // is bound to n.
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("n", "http://www.melravik.com/Schemas");

            var requestType = document.SelectSingleNode("/n:bXML/n:Request/n:RequestHeader/n:RequestType", ns);

            Assert.Equal("NEWHIRE", requestType.SelectSingleNode("n:Code", ns).InnerText);
        }
    }
}
