// Stand-in for the FrontOffice server's DAPI (SOAP API): the operations this repo calls, answered
// from the data file (requests as V5 request XML, users, request types, integration settings,
// products). What callers write (audits, field updates, created requests) is kept in memory and
// shown through the show callback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;
using User = Melravik.FrontOffice.Sdk.Services.Dapi.Organisation.User;

namespace FrontOfficeStandIn
{
    /// <summary>
    /// Mono's WCF sends a FaultException's own message only with IncludeExceptionDetailInFaults;
    /// without it every fault reads "internal error".
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, AddressFilterMode = AddressFilterMode.Any, IncludeExceptionDetailInFaults = true)]
    internal class DapiService : IDapiContract
    {
        private static readonly XNamespace B = "http://www.melravik.com/Schemas";

        private readonly object sync = new object();
        private readonly XElement data;
        private readonly Action<string> show;
        private readonly Dictionary<int, XDocument> requests = new Dictionary<int, XDocument>();
        private readonly List<Audit> audits = new List<Audit>();
        private readonly List<FieldUpdate> fieldUpdates = new List<FieldUpdate>();
        private readonly List<CreatedRequest> createdRequests = new List<CreatedRequest>();

        public DapiService(string dataFilePath, Action<string> show)
        {
            this.show = show;
            data = XElement.Load(dataFilePath);
            foreach (XElement bXml in data.Elements("Requests").Elements(B + "bXML"))
            {
                var request = new XDocument(bXml);
                requests.Add((int)Header(request).Element(B + "RequestID"), request);
            }
        }

        public object Sync
        {
            get { return sync; }
        }

        public List<Audit> Audits
        {
            get { return audits; }
        }

        public List<FieldUpdate> FieldUpdates
        {
            get { return fieldUpdates; }
        }

        public List<CreatedRequest> CreatedRequests
        {
            get { return createdRequests; }
        }

        /// <summary>
        /// The request's current V5 XML, or null for an unknown id.
        /// </summary>
        public string RequestXml(int requestId)
        {
            XDocument request;
            return requests.TryGetValue(requestId, out request) ? request.ToString() : null;
        }

        public string GetRequestXmlAsString(int requestId, int schemaVersion)
        {
            if (schemaVersion != 5)
            {
                throw Fault("Request XML schema version {0} is not served, only version 5", schemaVersion);
            }

            lock (sync)
            {
                return FindRequest(requestId).ToString();
            }
        }

        public bool DoesRequestHeaderFieldExist(int requestId, string fieldCode)
        {
            lock (sync)
            {
                return FindField(Header(FindRequest(requestId)), fieldCode) != null;
            }
        }

        public string GetRequestHeaderFieldValue(int requestId, string fieldCode)
        {
            lock (sync)
            {
                XElement field = FindField(Header(FindRequest(requestId)), fieldCode);
                if (field == null)
                {
                    throw Fault("Request {0} has no header field {1}", requestId, fieldCode);
                }

                return (string)SingleValue(field, requestId, "header") ?? string.Empty;
            }
        }

        /// <summary>
        /// Changes the values in a copy of the request XML and keeps the copy only when every
        /// value could be placed. A field that is not found fails the whole call when
        /// throwIfFieldNotfound is set, and is passed over otherwise (the SDK contract's comment on
        /// the flag); no field is added.
        /// </summary>
        public void UpdateRequestFieldValues(int requestId, string updateRequestXml, bool throwIfFieldNotfound)
        {
            lock (sync)
            {
                var updated = new XDocument(FindRequest(requestId));
                XElement requestElement = updated.Root.Element(B + "Request");
                var changes = new List<FieldUpdate>();

                foreach (FieldValue fieldValue in RequestFieldValues.FromXml(updateRequestXml))
                {
                    string scope;
                    XElement container;
                    var itemValue = fieldValue as ItemFieldValue;
                    var supplierValue = fieldValue as SupplierFieldValue;
                    if (itemValue != null)
                    {
                        scope = "item " + itemValue.LineNumber;
                        container = requestElement.Elements(B + "RequestItems").Elements(B + "RequestItem")
                            .FirstOrDefault(i => (int)i.Element(B + "RequestItemID") == itemValue.LineNumber);
                    }
                    else if (supplierValue != null)
                    {
                        scope = "supplier " + supplierValue.SupplierCode;
                        container = requestElement.Elements(B + "Suppliers").Elements(B + "Supplier")
                            .FirstOrDefault(s => Same((string)s.Element(B + "SupplierCode"), supplierValue.SupplierCode));
                    }
                    else
                    {
                        scope = "header";
                        container = requestElement.Element(B + "RequestHeader");
                    }

                    XElement field = container == null ? null : FindField(container, fieldValue.FieldCode);
                    if (field == null)
                    {
                        if (throwIfFieldNotfound)
                        {
                            throw Fault("Request {0} has no {1} field {2}", requestId, scope, fieldValue.FieldCode);
                        }

                        continue;
                    }

                    XElement value = SingleValue(field, requestId, scope);
                    changes.Add(new FieldUpdate
                    {
                        RequestId = requestId,
                        Scope = scope,
                        FieldCode = (string)field.Element(B + "FieldCode"),
                        OldValue = value.Value,
                        NewValue = fieldValue.Value ?? string.Empty,
                        Time = DateTime.UtcNow
                    });
                    value.Value = fieldValue.Value ?? string.Empty;
                }

                requests[requestId] = updated;
                foreach (FieldUpdate change in changes)
                {
                    fieldUpdates.Add(change);
                    show(string.Format("FIELD {0} {1} {2}: '{3}' -> '{4}'", change.RequestId, change.Scope, change.FieldCode, change.OldValue, change.NewValue));
                }
            }
        }

        public void AddAuditForRequest(int requestId, string auditText)
        {
            lock (sync)
            {
                FindRequest(requestId);
                audits.Add(new Audit { RequestId = requestId, Text = auditText, Time = DateTime.UtcNow });
                show(string.Format("AUDIT {0} {1}", requestId, auditText));
            }
        }

        public bool DoesIntegrationSettingExist(string sectionName, string settingName)
        {
            return FindGlobalSetting(sectionName, settingName) != null;
        }

        public string GetIntegrationSettingValue(string sectionName, string settingName)
        {
            XElement setting = FindGlobalSetting(sectionName, settingName);
            if (setting == null)
            {
                throw Fault("Integration setting {0} of section {1} does not exist", settingName, sectionName);
            }

            return setting.Value;
        }

        /// <summary>
        /// The global sections; with a client id, that client's sections are laid over them: a
        /// client value replaces the global one (marked ClientOverride), and client-only settings
        /// and sections are added.
        /// </summary>
        public IntegrationSettings GetAllIntegrationSettings(int? clientId)
        {
            var settings = new IntegrationSettings();
            foreach (XElement globalSection in Sections(null))
            {
                settings.Sections.Add(new IntegrationSection
                {
                    Name = (string)globalSection.Attribute("name"),
                    Settings = globalSection.Elements("Setting").Select(s => new IntegrationSetting { Name = (string)s.Attribute("name"), Value = s.Value }).ToList()
                });
            }

            if (clientId != null)
            {
                foreach (XElement clientSection in Sections(clientId))
                {
                    IntegrationSection section = settings.FindSection((string)clientSection.Attribute("name"));
                    if (section == null)
                    {
                        section = new IntegrationSection { Name = (string)clientSection.Attribute("name") };
                        settings.Sections.Add(section);
                    }

                    foreach (XElement clientSetting in clientSection.Elements("Setting"))
                    {
                        IntegrationSetting setting = section.FindSetting((string)clientSetting.Attribute("name"));
                        if (setting == null)
                        {
                            setting = new IntegrationSetting { Name = (string)clientSetting.Attribute("name") };
                            section.Settings.Add(setting);
                        }

                        setting.Value = clientSetting.Value;
                        setting.ClientOverride = true;
                    }
                }
            }

            return settings;
        }

        /// <summary>
        /// The client's value where that client's section has the setting, the global one
        /// otherwise.
        /// </summary>
        public string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName)
        {
            XElement setting = Sections(clientId).Where(s => Same((string)s.Attribute("name"), sectionName))
                .Elements("Setting").FirstOrDefault(s => Same((string)s.Attribute("name"), settingName))
                ?? FindGlobalSetting(sectionName, settingName);
            if (setting == null)
            {
                throw Fault("Integration setting {0} of section {1} does not exist", settingName, sectionName);
            }

            return setting.Value;
        }

        /// <summary>
        /// A property of the session a security token (SecurityTokens/Token) stands for: User* and
        /// CatalogueUser* are read from the token's user and catalogue user (the user when it names
        /// none), their TimeZoneInfoId from the token, WebSiteRoot from SecurityTokens. An unknown
        /// token fails.
        /// </summary>
        public string GetSecuredPropertyValue(string securityToken, string propertyName)
        {
            XElement tokens = data.Element("SecurityTokens");
            XElement token = tokens == null ? null : tokens.Elements("Token").FirstOrDefault(t => (string)t.Attribute("value") == securityToken);
            if (token == null)
            {
                throw Fault("Security token '{0}' is not valid", securityToken);
            }

            if (Same(propertyName, "WebSiteRoot"))
            {
                return (string)tokens.Attribute("webSiteRoot");
            }

            string prefix = propertyName.StartsWith("CatalogueUser", StringComparison.OrdinalIgnoreCase) ? "CatalogueUser" : "User";
            XElement user = FindUser((string)token.Attribute(prefix == "User" ? "userId" : "catalogueUserId") ?? (string)token.Attribute("userId"));
            if (user == null)
            {
                throw Fault("The user of security token '{0}' does not exist", securityToken);
            }

            switch (propertyName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? propertyName.Substring(prefix.Length).ToLowerInvariant() : null)
            {
                case "id": return (string)user.Attribute("id");
                case "name": return (string)user.Attribute("name");
                case "email": return (string)user.Attribute("email");
                case "culture": return (string)user.Attribute("cultureCode");
                case "clientid": return (string)user.Attribute("clientId") ?? string.Empty;
                case "timezoneinfoid": return (string)token.Attribute("timeZoneInfoId");
                default: throw Fault("Secured property {0} is not served", propertyName);
            }
        }

        public User GetUser(string userId)
        {
            XElement user = FindUser(userId);
            if (user == null)
            {
                throw Fault("User {0} does not exist", userId);
            }

            return new User
            {
                UserId = (string)user.Attribute("id"),
                UserName = (string)user.Attribute("name"),
                EmailAddress = (string)user.Attribute("email"),
                ClientId = (int?)user.Attribute("clientId"),
                CultureCode = (string)user.Attribute("cultureCode")
            };
        }

        public Product GetProduct(string supplierCode, string partNumber)
        {
            XElement product = FindProduct(supplierCode, partNumber);
            if (product == null)
            {
                throw Fault("Product {0} of supplier {1} does not exist", partNumber, supplierCode);
            }

            var result = new Product
            {
                SupplierCode = (string)product.Attribute("supplierCode"),
                PartNumber = (string)product.Attribute("partNumber"),
                ProductName = (string)product.Attribute("description"),
                NetPrice = (decimal?)product.Attribute("price") ?? 0m
            };
            foreach (XElement attribute in product.Elements("Attribute"))
            {
                result.AddAttribute((string)attribute.Attribute("name"), attribute.Value);
            }

            return result;
        }

        /// <summary>
        /// Reads the RequestImport 8.0 inbound XML with the SDK's own reader, checks the user, the
        /// request type (an empty item request type takes the type marked default) and the items'
        /// products, stores the new request as V5 request XML under the next id and answers the
        /// RequestImport 8.0 outbound XML. OrderProcess and RequestNumber carry the new id.
        /// </summary>
        public string CreateRequest(string requestCreationXml)
        {
            XDocument inbound;
            ImportRequestBase import;
            try
            {
                inbound = XDocument.Parse(requestCreationXml);
                import = ImportRequestFactory.Create(requestCreationXml);
            }
            catch (Exception exception)
            {
                throw Fault("Request import XML not read: {0}", exception.Message);
            }

            var itemRequest = import as ImportItemRequest;
            string requestTypeCode = itemRequest != null ? itemRequest.RequestTypeCode : ((ImportFormRequest)import).RequestTypeCode;
            var errors = new List<string>();

            XElement user = FindUser(import.RequestedByUserId);
            if (user == null)
            {
                errors.Add(string.Format("User '{0}' does not exist", import.RequestedByUserId));
            }

            IEnumerable<XElement> requestTypes = data.Elements("RequestTypes").Elements("RequestType");
            XElement requestType = string.IsNullOrWhiteSpace(requestTypeCode) && itemRequest != null
                ? requestTypes.FirstOrDefault(t => (bool?)t.Attribute("default") == true)
                : requestTypes.FirstOrDefault(t => Same((string)t.Attribute("code"), requestTypeCode));
            if (requestType == null)
            {
                errors.Add(string.IsNullOrWhiteSpace(requestTypeCode) ? "No request type code given and no default request type" : string.Format("Request type '{0}' does not exist", requestTypeCode));
            }

            List<ImportItemRequest.Item> items = itemRequest == null ? new List<ImportItemRequest.Item>() : itemRequest.Items.ToList();
            foreach (ImportItemRequest.Item item in items.Where(i => FindProduct(i.SupplierCode, i.PartNumber) == null))
            {
                errors.Add(string.Format("Product '{0}' of supplier '{1}' does not exist", item.PartNumber, item.SupplierCode));
            }

            if (errors.Count > 0)
            {
                return Outbound(inbound, import.YourReference, null, errors);
            }

            CreatedRequest created;
            lock (sync)
            {
                int requestId = requests.Keys.DefaultIfEmpty(0).Max() + 1;
                int uniqueItemId = requests.Values.SelectMany(r => r.Descendants(B + "UniqueItemID")).Select(u => (int)u).DefaultIfEmpty(0).Max();

                var header = new XElement(B + "RequestHeader",
                    new XElement(B + "RequestID", requestId),
                    new XElement(B + "RequestType", new XElement(B + "Code", (string)requestType.Attribute("code")), new XElement(B + "Name", (string)requestType.Attribute("name"))),
                    new XElement(B + "RequestedBy", RequestUser(user)),
                    new XElement(B + "RequestedFor", RequestUser(user)),
                    user.Attribute("clientId") == null ? null : new XElement(B + "Client", new XElement(B + "ClientId", (int)user.Attribute("clientId"))),
                    UserFields(import.HeaderFields));

                int lineNumber = 0;
                var requestItems = new XElement(B + "RequestItems", items.Select(item => new XElement(B + "RequestItem",
                    new XElement(B + "RequestItemID", ++lineNumber),
                    new XElement(B + "UniqueItemID", ++uniqueItemId),
                    new XElement(B + "SupplierCode", item.SupplierCode),
                    new XElement(B + "PartNumber", item.PartNumber),
                    new XElement(B + "PartDescription", (string)FindProduct(item.SupplierCode, item.PartNumber).Attribute("description")),
                    new XElement(B + "Quantity", item.Quantity),
                    new XElement(B + "IsOffCatalogue", false),
                    new XElement(B + "OriginalSupplier", item.SupplierCode),
                    new XElement(B + "OriginalPartNumber", item.PartNumber),
                    UserFields(item.Fields))).ToList());

                var suppliers = new XElement(B + "Suppliers", items.Select(i => i.SupplierCode).Distinct(StringComparer.OrdinalIgnoreCase).Select(code => new XElement(B + "Supplier",
                    new XElement(B + "SupplierCode", code),
                    UserFields(itemRequest.GetSupplier(code) == null ? null : itemRequest.GetSupplier(code).Fields))));

                requests.Add(requestId, new XDocument(new XElement(B + "bXML", new XElement(B + "Request", header, requestItems, suppliers))));

                created = new CreatedRequest
                {
                    RequestId = requestId,
                    Kind = itemRequest != null ? "item" : "form",
                    RequestTypeCode = (string)requestType.Attribute("code"),
                    RequestedBy = (string)user.Attribute("id"),
                    AutoSubmit = import.AutoSubmit,
                    YourReference = import.YourReference,
                    ItemCount = items.Count,
                    PunchInUrl = (string)data.Element("PunchInBaseUrl") + requestId,
                    Time = DateTime.UtcNow
                };
                createdRequests.Add(created);
                show(string.Format("CREATED {0} {1} request {2} by {3}, {4} item(s), AutoSubmit={5}, YourReference='{6}', punch-in {7}",
                    created.RequestId, created.Kind, created.RequestTypeCode, created.RequestedBy, created.ItemCount, created.AutoSubmit, created.YourReference, created.PunchInUrl));
            }

            return Outbound(inbound, import.YourReference, created, null);
        }

        /// <summary>
        /// The RequestImport 8.0 outbound answer: the inbound header with To and From swapped, and
        /// either the new request or the errors.
        /// </summary>
        private static string Outbound(XDocument inbound, string yourReference, CreatedRequest created, List<string> errors)
        {
            XElement inboundHeader = inbound.Root.Element(B + "Header");
            XElement messageInfo = inboundHeader == null ? null : inboundHeader.Element(B + "MessageInfo");
            var answer = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XElement(B + "bXML",
                    new XElement(B + "Header",
                        new XElement(B + "To", Credentials(inboundHeader, "From")),
                        new XElement(B + "From", Credentials(inboundHeader, "To")),
                        new XElement(B + "Sender", Credentials(inboundHeader, "To")),
                        new XElement(B + "MessageInfo",
                            new XElement(B + "Version", "8.0"),
                            new XElement(B + "CreatedDateTime", DateTime.UtcNow),
                            messageInfo == null ? null : messageInfo.Element(B + "SequenceNo"),
                            new XElement(B + "DocumentType", "RequestImportOutbound"))),
                    new XElement(B + "RequestImportOutbound",
                        new XElement(B + "Succeeded", created != null),
                        new XElement(B + "YourReference", yourReference),
                        created == null ? null : new[]
                        {
                            new XElement(B + "OrderProcess", created.RequestId),
                            new XElement(B + "RequestPunchInUrl", created.PunchInUrl),
                            new XElement(B + "RequestNumber", created.RequestId.ToString(CultureInfo.InvariantCulture))
                        },
                        errors == null ? null : new XElement(B + "Errors", errors.Select(e => new XElement(B + "Error", e))))));
            return answer.Declaration + Environment.NewLine + answer.ToString();
        }

        private static XElement Credentials(XElement header, string party)
        {
            XElement credentials = header == null ? null : header.Element(B + party)?.Element(B + "Credentials");
            return new XElement(B + "Credentials",
                new XAttribute("Domain", credentials == null ? string.Empty : (string)credentials.Attribute("Domain") ?? string.Empty),
                new XElement(B + "Identity", credentials == null ? string.Empty : (string)credentials.Element(B + "Identity") ?? string.Empty));
        }

        private static object[] RequestUser(XElement user)
        {
            return new object[]
            {
                new XElement(B + "ID", (string)user.Attribute("id")),
                new XElement(B + "Name", (string)user.Attribute("name")),
                new XElement(B + "EmailAddress", (string)user.Attribute("email"))
            };
        }

        /// <summary>
        /// Imported fields become Text fields named after their code; none gives no element.
        /// </summary>
        private static XElement UserFields(ImportRequestBase.FieldCollection fields)
        {
            if (fields == null || fields.Count == 0)
            {
                return null;
            }

            return new XElement(B + "UserFields", fields.Select(field => new XElement(B + "UserField",
                new XElement(B + "FieldCode", field.Code),
                new XElement(B + "FieldName", field.Code),
                new XElement(B + "SingleValueType", new XElement(B + "Type", "Text"), new XElement(B + "Value", field.Value)))));
        }

        private XDocument FindRequest(int requestId)
        {
            XDocument request;
            if (!requests.TryGetValue(requestId, out request))
            {
                throw Fault("Request {0} does not exist", requestId);
            }

            return request;
        }

        private static XElement Header(XDocument request)
        {
            return request.Root.Element(B + "Request").Element(B + "RequestHeader");
        }

        private static XElement FindField(XElement container, string fieldCode)
        {
            return container.Elements(B + "UserFields").Elements(B + "UserField").FirstOrDefault(f => Same((string)f.Element(B + "FieldCode"), fieldCode));
        }

        private static XElement SingleValue(XElement field, int requestId, string scope)
        {
            XElement singleValueType = field.Element(B + "SingleValueType");
            if (singleValueType == null)
            {
                throw Fault("The {0} field {1} of request {2} is not a single value field", scope, (string)field.Element(B + "FieldCode"), requestId);
            }

            XElement value = singleValueType.Element(B + "Value");
            if (value == null)
            {
                value = new XElement(B + "Value");
                singleValueType.Add(value);
            }

            return value;
        }

        private IEnumerable<XElement> Sections(int? clientId)
        {
            return data.Elements("IntegrationSettings").Elements("Section").Where(s => (int?)s.Attribute("clientId") == clientId);
        }

        private XElement FindGlobalSetting(string sectionName, string settingName)
        {
            return Sections(null).Where(s => Same((string)s.Attribute("name"), sectionName))
                .Elements("Setting").FirstOrDefault(s => Same((string)s.Attribute("name"), settingName));
        }

        private XElement FindUser(string userId)
        {
            return data.Elements("Users").Elements("User").FirstOrDefault(u => Same((string)u.Attribute("id"), userId));
        }

        private XElement FindProduct(string supplierCode, string partNumber)
        {
            return data.Elements("Products").Elements("Product")
                .FirstOrDefault(p => Same((string)p.Attribute("supplierCode"), supplierCode) && Same((string)p.Attribute("partNumber"), partNumber));
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static FaultException Fault(string format, params object[] args)
        {
            return new FaultException(string.Format(format, args));
        }
    }
}
