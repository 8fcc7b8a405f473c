/*
 * Wraps a SOAP service contract in a client class built on the framework's ClientBase, so callers
 * can make each remote operation as an ordinary method call. Most operations come as a pair of
 * members: a public method takes the operation's arguments, copies them into a new request object
 * and its Body, and calls the explicit interface member. That member hands the request to the base
 * class's Channel, and the public method reads its result out of the response Body. A smaller
 * group of operations skips the request objects and passes its arguments straight to the Channel.
 * The only state is what ClientBase holds: the endpoint settings fixed by the constructor and the
 * channel built from them, which every call shares.
 */
namespace Melravik.Directa.Sdk.Services
{
    /// <summary>
    /// The debugger attribute makes the debugger step over these members rather than into them.
    /// Because the class both derives from ClientBase&lt;DirectaApiSoap&gt; and implements
    /// DirectaApiSoap, each wrapped operation exists twice: once as a hidden explicit interface
    /// member that deals in request and response objects, and once as a public method with flat
    /// parameters.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class DirectaApiSoapClient : global::System.ServiceModel.ClientBase<DirectaApiSoap>, DirectaApiSoap {
        
        /// <summary>
        /// Passes nothing to the base class, so the endpoint, binding and address all come from the
        /// base class's defaults rather than from anything given here.
        /// </summary>
        public DirectaApiSoapClient() {
        }
        
        /// <summary>
        /// Names an endpoint entry in configuration; the binding and address both come from that
        /// entry.
        /// </summary>
        public DirectaApiSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Uses the named configuration entry but replaces its address with the string given, so
        /// one configured binding can be pointed at different hosts.
        /// </summary>
        public DirectaApiSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but the caller supplies a ready EndpointAddress, which can
        /// carry more than a bare URI.
        /// </summary>
        public DirectaApiSoapClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client entirely in code from the given binding and address, with no
        /// configuration entry, which suits hosts that carry no service model configuration.
        /// </summary>
        public DirectaApiSoapClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// The Advanced browsable state hides these message-level members from the editor's default
        /// member lists, so code completion points callers to the flat public overloads instead.
        /// Members like this one are explicit interface implementations, so they can only be
        /// reached through a DirectaApiSoap reference, never through the class type itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRequestHeaderFieldValueResponse DirectaApiSoap.SetRequestHeaderFieldValue(SetRequestHeaderFieldValueRequest request) {
            // Channel is the base class's typed proxy for the contract; reading it gives the
            // channel the base class manages, and the call goes over the wire. No exception is
            // caught here or in any wrapper, so service faults and communication errors reach the
            // caller unchanged.
            return base.Channel.SetRequestHeaderFieldValue(request);
        }
        
        /// <summary>
        /// The flat-argument wrappers all follow one recipe: create the request, create its Body,
        /// copy each argument into the matching Body field, call through the interface, then read
        /// the result from the response Body if the operation returns one. This one returns nothing
        /// to the caller, so a normal return only means the call finished without an exception.
        /// </summary>
        public void SetRequestHeaderFieldValue(int requestId, string fieldCode, string fieldValue) {
            SetRequestHeaderFieldValueRequest inValue = new SetRequestHeaderFieldValueRequest();
            // Body has to exist before the field assignments below, because each of them goes
            // through inValue.Body.
            inValue.Body = new SetRequestHeaderFieldValueRequestBody();
            // Arguments go into the body as given. A null fieldCode or fieldValue is copied as
            // null, and the wrapper checks no range on requestId.
            inValue.Body.requestId = requestId;
            inValue.Body.fieldCode = fieldCode;
            inValue.Body.fieldValue = fieldValue;
            // The cast is what reaches the explicit interface member above. An explicit
            // implementation cannot be called through the class type, and the class's own public
            // member of this name takes different parameters.
            SetRequestHeaderFieldValueResponse retVal = ((DirectaApiSoap)(this)).SetRequestHeaderFieldValue(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRequestHeaderFieldValueResponse DirectaApiSoap.GetRequestHeaderFieldValue(GetRequestHeaderFieldValueRequest request) {
            return base.Channel.GetRequestHeaderFieldValue(request);
        }
        
        /// <summary>
        /// The getter pairs with SetRequestHeaderFieldValue, sending the same requestId and
        /// fieldCode keys but no value. It returns the string carried in the response Body, so
        /// whatever the service sends, null included, reaches the caller as is.
        /// </summary>
        public string GetRequestHeaderFieldValue(int requestId, string fieldCode) {
            GetRequestHeaderFieldValueRequest inValue = new GetRequestHeaderFieldValueRequest();
            inValue.Body = new GetRequestHeaderFieldValueRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.fieldCode = fieldCode;
            GetRequestHeaderFieldValueResponse retVal = ((DirectaApiSoap)(this)).GetRequestHeaderFieldValue(inValue);
            // The result is read straight from retVal.Body with no null check, so the response
            // must carry a body for this line to succeed.
            return retVal.Body.GetRequestHeaderFieldValueResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DoesRequestHeaderFieldExistResponse DirectaApiSoap.DoesRequestHeaderFieldExist(DoesRequestHeaderFieldExistRequest request) {
            return base.Channel.DoesRequestHeaderFieldExist(request);
        }
        
        /// <summary>
        /// Takes the same two keys as the header getter. The bool lets a caller test for the field
        /// before calling GetRequestHeaderFieldValue.
        /// </summary>
        public bool DoesRequestHeaderFieldExist(int requestId, string fieldCode) {
            DoesRequestHeaderFieldExistRequest inValue = new DoesRequestHeaderFieldExistRequest();
            inValue.Body = new DoesRequestHeaderFieldExistRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.fieldCode = fieldCode;
            DoesRequestHeaderFieldExistResponse retVal = ((DirectaApiSoap)(this)).DoesRequestHeaderFieldExist(inValue);
            return retVal.Body.DoesRequestHeaderFieldExistResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRequestSupplierFieldValueResponse DirectaApiSoap.SetRequestSupplierFieldValue(SetRequestSupplierFieldValueRequest request) {
            return base.Channel.SetRequestSupplierFieldValue(request);
        }
        
        /// <summary>
        /// Supplier-level fields are keyed by three values rather than two: requestId, supplierCode
        /// and fieldCode. The same request and field code can therefore hold a different value for
        /// each supplier code.
        /// </summary>
        public void SetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode, string fieldValue) {
            SetRequestSupplierFieldValueRequest inValue = new SetRequestSupplierFieldValueRequest();
            inValue.Body = new SetRequestSupplierFieldValueRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.fieldCode = fieldCode;
            inValue.Body.fieldValue = fieldValue;
            SetRequestSupplierFieldValueResponse retVal = ((DirectaApiSoap)(this)).SetRequestSupplierFieldValue(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRequestSupplierFieldValueResponse DirectaApiSoap.GetRequestSupplierFieldValue(GetRequestSupplierFieldValueRequest request) {
            return base.Channel.GetRequestSupplierFieldValue(request);
        }
        
        /// <summary>
        /// Reads back a value stored under the same three keys used by
        /// SetRequestSupplierFieldValue; the order of the parameters matches the order in which
        /// they are copied into the Body.
        /// </summary>
        public string GetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode) {
            GetRequestSupplierFieldValueRequest inValue = new GetRequestSupplierFieldValueRequest();
            inValue.Body = new GetRequestSupplierFieldValueRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.fieldCode = fieldCode;
            GetRequestSupplierFieldValueResponse retVal = ((DirectaApiSoap)(this)).GetRequestSupplierFieldValue(inValue);
            return retVal.Body.GetRequestSupplierFieldValueResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DoesRequestSupplierFieldExistResponse DirectaApiSoap.DoesRequestSupplierFieldExist(DoesRequestSupplierFieldExistRequest request) {
            return base.Channel.DoesRequestSupplierFieldExist(request);
        }
        
        /// <summary>
        /// Existence test for a supplier-level field under the same three keys as the getter above.
        /// </summary>
        public bool DoesRequestSupplierFieldExist(int requestId, string supplierCode, string fieldCode) {
            DoesRequestSupplierFieldExistRequest inValue = new DoesRequestSupplierFieldExistRequest();
            inValue.Body = new DoesRequestSupplierFieldExistRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.fieldCode = fieldCode;
            DoesRequestSupplierFieldExistResponse retVal = ((DirectaApiSoap)(this)).DoesRequestSupplierFieldExist(inValue);
            return retVal.Body.DoesRequestSupplierFieldExistResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRequestItemFieldValueResponse DirectaApiSoap.SetRequestItemFieldValue(SetRequestItemFieldValueRequest request) {
            return base.Channel.SetRequestItemFieldValue(request);
        }
        
        /// <summary>
        /// Item-level fields are keyed by requestId plus an integer lineNumber instead of a
        /// supplier code. The line number goes to the service unchecked, so zero or a negative
        /// value is sent as given.
        /// </summary>
        public void SetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode, string fieldValue) {
            SetRequestItemFieldValueRequest inValue = new SetRequestItemFieldValueRequest();
            inValue.Body = new SetRequestItemFieldValueRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.fieldCode = fieldCode;
            inValue.Body.fieldValue = fieldValue;
            SetRequestItemFieldValueResponse retVal = ((DirectaApiSoap)(this)).SetRequestItemFieldValue(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRequestItemFieldValueResponse DirectaApiSoap.GetRequestItemFieldValue(GetRequestItemFieldValueRequest request) {
            return base.Channel.GetRequestItemFieldValue(request);
        }
        
        /// <summary>
        /// For example, a call with requestId 42, lineNumber 3 and fieldCode "X" builds a Body
        /// holding 42, 3 and "X", sends it, and returns Body.GetRequestItemFieldValueResult from
        /// the response.
        /// </summary>
        public string GetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode) {
            GetRequestItemFieldValueRequest inValue = new GetRequestItemFieldValueRequest();
            inValue.Body = new GetRequestItemFieldValueRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.fieldCode = fieldCode;
            GetRequestItemFieldValueResponse retVal = ((DirectaApiSoap)(this)).GetRequestItemFieldValue(inValue);
            return retVal.Body.GetRequestItemFieldValueResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DoesRequestItemFieldExistResponse DirectaApiSoap.DoesRequestItemFieldExist(DoesRequestItemFieldExistRequest request) {
            return base.Channel.DoesRequestItemFieldExist(request);
        }
        
        /// <summary>
        /// Existence test keyed the same way as the item getter, by requestId, lineNumber and
        /// fieldCode.
        /// </summary>
        public bool DoesRequestItemFieldExist(int requestId, int lineNumber, string fieldCode) {
            DoesRequestItemFieldExistRequest inValue = new DoesRequestItemFieldExistRequest();
            inValue.Body = new DoesRequestItemFieldExistRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.fieldCode = fieldCode;
            DoesRequestItemFieldExistResponse retVal = ((DirectaApiSoap)(this)).DoesRequestItemFieldExist(inValue);
            return retVal.Body.DoesRequestItemFieldExistResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRequestXmlAsStringResponse DirectaApiSoap.GetRequestXmlAsString(GetRequestXmlAsStringRequest request) {
            return base.Channel.GetRequestXmlAsString(request);
        }
        
        /// <summary>
        /// Returns the request as one XML string, with schemaVersion sent as a bare integer. The
        /// wrapper does not parse or check the XML, so the caller handles its shape.
        /// </summary>
        public string GetRequestXmlAsString(int requestId, int schemaVersion) {
            GetRequestXmlAsStringRequest inValue = new GetRequestXmlAsStringRequest();
            inValue.Body = new GetRequestXmlAsStringRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.schemaVersion = schemaVersion;
            GetRequestXmlAsStringResponse retVal = ((DirectaApiSoap)(this)).GetRequestXmlAsString(inValue);
            return retVal.Body.GetRequestXmlAsStringResult;
        }
        
        /// <summary>
        /// This operation and the others written this way call Channel with plain arguments
        /// directly. They have no request or response wrapper types and no explicit interface
        /// member of their own, so the public method is the interface implementation.
        /// </summary>
        public RequestState GetRequestStatus(int requestId) {
            return base.Channel.GetRequestStatus(requestId);
        }
        
        public bool IsRequestForAClient(int requestId) {
            return base.Channel.IsRequestForAClient(requestId);
        }
        
        /// <summary>
        /// The service can answer with no client id. The Nullable&lt;int&gt; return lets that
        /// arrive as null instead of a default 0, so callers should check HasValue before using the
        /// id.
        /// </summary>
        public System.Nullable<int> GetRequestClientId(int requestId) {
            return base.Channel.GetRequestClientId(requestId);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRequestFieldValuesResponse DirectaApiSoap.UpdateRequestFieldValues(UpdateRequestFieldValuesRequest request) {
            return base.Channel.UpdateRequestFieldValues(request);
        }
        
        /// <summary>
        /// The update is sent as a single XML string, and this side does not parse or validate it.
        /// throwIfFieldNotfound is passed as is to the service, and any failure it brings about
        /// comes back as an exception from the channel call.
        /// </summary>
        public void UpdateRequestFieldValues(int requestId, string updateRequestXml, bool throwIfFieldNotfound) {
            UpdateRequestFieldValuesRequest inValue = new UpdateRequestFieldValuesRequest();
            inValue.Body = new UpdateRequestFieldValuesRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.updateRequestXml = updateRequestXml;
            inValue.Body.throwIfFieldNotfound = throwIfFieldNotfound;
            UpdateRequestFieldValuesResponse retVal = ((DirectaApiSoap)(this)).UpdateRequestFieldValues(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAttachmentNameResponse DirectaApiSoap.GetAttachmentName(GetAttachmentNameRequest request) {
            return base.Channel.GetAttachmentName(request);
        }
        
        /// <summary>
        /// Attachments are addressed by their own attachmentId, not by a request id. This call and
        /// the next three all take only that one key.
        /// </summary>
        public string GetAttachmentName(int attachmentId) {
            GetAttachmentNameRequest inValue = new GetAttachmentNameRequest();
            inValue.Body = new GetAttachmentNameRequestBody();
            inValue.Body.attachmentId = attachmentId;
            GetAttachmentNameResponse retVal = ((DirectaApiSoap)(this)).GetAttachmentName(inValue);
            return retVal.Body.GetAttachmentNameResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAttachmentCommentsResponse DirectaApiSoap.GetAttachmentComments(GetAttachmentCommentsRequest request) {
            return base.Channel.GetAttachmentComments(request);
        }
        
        /// <summary>
        /// Same shape as GetAttachmentName: one attachmentId in, one string out of the response
        /// Body.
        /// </summary>
        public string GetAttachmentComments(int attachmentId) {
            GetAttachmentCommentsRequest inValue = new GetAttachmentCommentsRequest();
            inValue.Body = new GetAttachmentCommentsRequestBody();
            inValue.Body.attachmentId = attachmentId;
            GetAttachmentCommentsResponse retVal = ((DirectaApiSoap)(this)).GetAttachmentComments(inValue);
            return retVal.Body.GetAttachmentCommentsResult;
        }
        
        /// <summary>
        /// Goes straight to the channel with no wrapper types. The size comes back as an int, so
        /// the caller can compare it with the data returned by the two data methods below.
        /// </summary>
        public int GetAttachmentSize(int attachmentId) {
            return base.Channel.GetAttachmentSize(attachmentId);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAttachmentDataResponse DirectaApiSoap.GetAttachmentData(GetAttachmentDataRequest request) {
            return base.Channel.GetAttachmentData(request);
        }
        
        /// <summary>
        /// Returns the whole attachment in one byte array from the response Body, so the full
        /// content is held in memory at once. GetAttachmentDataChunk fetches one part at a time
        /// instead.
        /// </summary>
        public byte[] GetAttachmentData(int attachmentId) {
            GetAttachmentDataRequest inValue = new GetAttachmentDataRequest();
            inValue.Body = new GetAttachmentDataRequestBody();
            inValue.Body.attachmentId = attachmentId;
            GetAttachmentDataResponse retVal = ((DirectaApiSoap)(this)).GetAttachmentData(inValue);
            return retVal.Body.GetAttachmentDataResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAttachmentDataChunkResponse DirectaApiSoap.GetAttachmentDataChunk(GetAttachmentDataChunkRequest request) {
            return base.Channel.GetAttachmentDataChunk(request);
        }
        
        /// <summary>
        /// Both integers go to the service as given, with no bounds check or stepping done here.
        /// Reading a large attachment in parts means calling repeatedly with chunkStartPosition and
        /// maxChunkSize values the caller works out, for example using the total from
        /// GetAttachmentSize.
        /// </summary>
        public byte[] GetAttachmentDataChunk(int attachmentId, int chunkStartPosition, int maxChunkSize) {
            GetAttachmentDataChunkRequest inValue = new GetAttachmentDataChunkRequest();
            inValue.Body = new GetAttachmentDataChunkRequestBody();
            inValue.Body.attachmentId = attachmentId;
            inValue.Body.chunkStartPosition = chunkStartPosition;
            inValue.Body.maxChunkSize = maxChunkSize;
            GetAttachmentDataChunkResponse retVal = ((DirectaApiSoap)(this)).GetAttachmentDataChunk(inValue);
            return retVal.Body.GetAttachmentDataChunkResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRequestStatusDescriptionResponse DirectaApiSoap.SetRequestStatusDescription(SetRequestStatusDescriptionRequest request) {
            return base.Channel.SetRequestStatusDescription(request);
        }
        
        /// <summary>
        /// Sends a free-text status description for the request. The text is copied into the Body
        /// unchanged, and null is passed through.
        /// </summary>
        public void SetRequestStatusDescription(int requestId, string statusDescription) {
            SetRequestStatusDescriptionRequest inValue = new SetRequestStatusDescriptionRequest();
            inValue.Body = new SetRequestStatusDescriptionRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.statusDescription = statusDescription;
            SetRequestStatusDescriptionResponse retVal = ((DirectaApiSoap)(this)).SetRequestStatusDescription(inValue);
        }
        
        /// <summary>
        /// This is a plain channel call carrying a DateTime. The wrapper does not convert it, so
        /// its Kind and time zone reach the serializer exactly as the caller set them.
        /// </summary>
        public void SetRequestStatusExpectedCompletionDate(int requestId, System.DateTime expectedCompletionDate) {
            base.Channel.SetRequestStatusExpectedCompletionDate(requestId, expectedCompletionDate);
        }
        
        /// <summary>
        /// Pairs with the setter above. It takes only the request id, so there is no value argument
        /// to get wrong.
        /// </summary>
        public void ClearRequestStatusExpectedCompletionDate(int requestId) {
            base.Channel.ClearRequestStatusExpectedCompletionDate(requestId);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AppendRequestStatusCommentResponse DirectaApiSoap.AppendRequestStatusComment(AppendRequestStatusCommentRequest request) {
            return base.Channel.AppendRequestStatusComment(request);
        }
        
        /// <summary>
        /// The user name and the comment are two separate body fields, and both are copied as
        /// given.
        /// </summary>
        public void AppendRequestStatusComment(int requestId, string userName, string comment) {
            AppendRequestStatusCommentRequest inValue = new AppendRequestStatusCommentRequest();
            inValue.Body = new AppendRequestStatusCommentRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.userName = userName;
            inValue.Body.comment = comment;
            AppendRequestStatusCommentResponse retVal = ((DirectaApiSoap)(this)).AppendRequestStatusComment(inValue);
        }
        
        /// <summary>
        /// Plain channel call that takes only the request id.
        /// </summary>
        public void CompleteRequest(int requestId) {
            base.Channel.CompleteRequest(requestId);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AddAuditForRequestResponse DirectaApiSoap.AddAuditForRequest(AddAuditForRequestRequest request) {
            return base.Channel.AddAuditForRequest(request);
        }
        
        /// <summary>
        /// Copies the audit text into the Body unchanged, alongside the request id.
        /// </summary>
        public void AddAuditForRequest(int requestId, string auditText) {
            AddAuditForRequestRequest inValue = new AddAuditForRequestRequest();
            inValue.Body = new AddAuditForRequestRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.auditText = auditText;
            AddAuditForRequestResponse retVal = ((DirectaApiSoap)(this)).AddAuditForRequest(inValue);
        }
        
        /// <summary>
        /// Needs both the request id and the activityInstanceId, which are sent together as plain
        /// arguments on the channel.
        /// </summary>
        public void CompleteRequestFulfilmentActivity(int requestId, int activityInstanceId) {
            base.Channel.CompleteRequestFulfilmentActivity(requestId, activityInstanceId);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        OpenSLAResponse DirectaApiSoap.OpenSLA(OpenSLARequest request) {
            return base.Channel.OpenSLA(request);
        }
        
        /// <summary>
        /// The SLA is named by a string for the given request. The call returns the SLAOpenResult
        /// from the response Body instead of a bare bool, so the service's outcome reaches the
        /// caller as that type.
        /// </summary>
        public SLAOpenResult OpenSLA(int requestId, string name) {
            OpenSLARequest inValue = new OpenSLARequest();
            inValue.Body = new OpenSLARequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.name = name;
            OpenSLAResponse retVal = ((DirectaApiSoap)(this)).OpenSLA(inValue);
            return retVal.Body.OpenSLAResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseSLAResponse DirectaApiSoap.CloseSLA(CloseSLARequest request) {
            return base.Channel.CloseSLA(request);
        }
        
        /// <summary>
        /// Mirrors OpenSLA, taking the same requestId and name pair and returning an SLACloseResult
        /// from the response Body.
        /// </summary>
        public SLACloseResult CloseSLA(int requestId, string name) {
            CloseSLARequest inValue = new CloseSLARequest();
            inValue.Body = new CloseSLARequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.name = name;
            CloseSLAResponse retVal = ((DirectaApiSoap)(this)).CloseSLA(inValue);
            return retVal.Body.CloseSLAResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPartResponse DirectaApiSoap.AddPart(AddPartRequest request) {
            return base.Channel.AddPart(request);
        }
        
        /// <summary>
        /// Adds a catalogue part identified by supplierCode and partNumber, and returns the int
        /// that the service puts in the response Body. The quantity is passed without any sign
        /// check.
        /// </summary>
        public int AddPart(int requestId, string supplierCode, string partNumber, int quantity) {
            AddPartRequest inValue = new AddPartRequest();
            inValue.Body = new AddPartRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.partNumber = partNumber;
            inValue.Body.quantity = quantity;
            AddPartResponse retVal = ((DirectaApiSoap)(this)).AddPart(inValue);
            return retVal.Body.AddPartResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AddOffCataloguePartResponse DirectaApiSoap.AddOffCataloguePart(AddOffCataloguePartRequest request) {
            return base.Channel.AddOffCataloguePart(request);
        }
        
        /// <summary>
        /// Differs from AddPart by also sending a description and a decimal price, since an
        /// off-catalogue part carries its own details. As with AddPart, an int comes back from the
        /// response Body.
        /// </summary>
        public int AddOffCataloguePart(int requestId, string supplierCode, string partNumber, string partDescription, int quantity, decimal price) {
            AddOffCataloguePartRequest inValue = new AddOffCataloguePartRequest();
            inValue.Body = new AddOffCataloguePartRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.partNumber = partNumber;
            inValue.Body.partDescription = partDescription;
            inValue.Body.quantity = quantity;
            inValue.Body.price = price;
            AddOffCataloguePartResponse retVal = ((DirectaApiSoap)(this)).AddOffCataloguePart(inValue);
            return retVal.Body.AddOffCataloguePartResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ApproveResponse DirectaApiSoap.Approve(ApproveRequest request) {
            return base.Channel.Approve(request);
        }
        
        /// <summary>
        /// The request id, the approvalMemberId and the comment all go into one body. Decline below
        /// builds the same three-field body for the opposite outcome.
        /// </summary>
        public void Approve(int requestId, int approvalMemberId, string comment) {
            ApproveRequest inValue = new ApproveRequest();
            inValue.Body = new ApproveRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.approvalMemberId = approvalMemberId;
            inValue.Body.comment = comment;
            ApproveResponse retVal = ((DirectaApiSoap)(this)).Approve(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeclineResponse DirectaApiSoap.Decline(DeclineRequest request) {
            return base.Channel.Decline(request);
        }
        
        /// <summary>
        /// Same body layout as Approve; only the operation invoked on the channel differs.
        /// </summary>
        public void Decline(int requestId, int approvalMemberId, string comment) {
            DeclineRequest inValue = new DeclineRequest();
            inValue.Body = new DeclineRequestBody();
            inValue.Body.requestId = requestId;
            inValue.Body.approvalMemberId = approvalMemberId;
            inValue.Body.comment = comment;
            DeclineResponse retVal = ((DirectaApiSoap)(this)).Decline(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DoesIntegrationSettingExistResponse DirectaApiSoap.DoesIntegrationSettingExist(DoesIntegrationSettingExistRequest request) {
            return base.Channel.DoesIntegrationSettingExist(request);
        }
        
        /// <summary>
        /// Integration settings are keyed by a section name and a setting name, and none of these
        /// calls takes a request id. This test lets a caller check for a setting before creating
        /// one with the two creation methods below.
        /// </summary>
        public bool DoesIntegrationSettingExist(string sectionName, string settingName) {
            DoesIntegrationSettingExistRequest inValue = new DoesIntegrationSettingExistRequest();
            inValue.Body = new DoesIntegrationSettingExistRequestBody();
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            DoesIntegrationSettingExistResponse retVal = ((DirectaApiSoap)(this)).DoesIntegrationSettingExist(inValue);
            return retVal.Body.DoesIntegrationSettingExistResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateIntegrationSettingAsTextResponse DirectaApiSoap.CreateIntegrationSettingAsText(CreateIntegrationSettingAsTextRequest request) {
            return base.Channel.CreateIntegrationSettingAsText(request);
        }
        
        /// <summary>
        /// Sends only the section and setting names, with no value. Setting a value is a separate
        /// call, SetIntegrationSettingValue.
        /// </summary>
        public void CreateIntegrationSettingAsText(string sectionName, string settingName) {
            CreateIntegrationSettingAsTextRequest inValue = new CreateIntegrationSettingAsTextRequest();
            inValue.Body = new CreateIntegrationSettingAsTextRequestBody();
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            CreateIntegrationSettingAsTextResponse retVal = ((DirectaApiSoap)(this)).CreateIntegrationSettingAsText(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateIntegrationSettingAsPasswordResponse DirectaApiSoap.CreateIntegrationSettingAsPassword(CreateIntegrationSettingAsPasswordRequest request) {
            return base.Channel.CreateIntegrationSettingAsPassword(request);
        }
        
        /// <summary>
        /// Takes the same two keys as the text variant, but calls a separate operation to create
        /// the setting as a password type.
        /// </summary>
        public void CreateIntegrationSettingAsPassword(string sectionName, string settingName) {
            CreateIntegrationSettingAsPasswordRequest inValue = new CreateIntegrationSettingAsPasswordRequest();
            inValue.Body = new CreateIntegrationSettingAsPasswordRequestBody();
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            CreateIntegrationSettingAsPasswordResponse retVal = ((DirectaApiSoap)(this)).CreateIntegrationSettingAsPassword(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIntegrationSettingValueResponse DirectaApiSoap.GetIntegrationSettingValue(GetIntegrationSettingValueRequest request) {
            return base.Channel.GetIntegrationSettingValue(request);
        }
        
        /// <summary>
        /// Reads the setting under the section and setting pair. The ForClient variants below add a
        /// clientId to scope the same keys to one client.
        /// </summary>
        public string GetIntegrationSettingValue(string sectionName, string settingName) {
            GetIntegrationSettingValueRequest inValue = new GetIntegrationSettingValueRequest();
            inValue.Body = new GetIntegrationSettingValueRequestBody();
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            GetIntegrationSettingValueResponse retVal = ((DirectaApiSoap)(this)).GetIntegrationSettingValue(inValue);
            return retVal.Body.GetIntegrationSettingValueResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIntegrationSettingValueResponse DirectaApiSoap.SetIntegrationSettingValue(SetIntegrationSettingValueRequest request) {
            return base.Channel.SetIntegrationSettingValue(request);
        }
        
        /// <summary>
        /// value is copied unchanged into the Body with the two name keys.
        /// </summary>
        public void SetIntegrationSettingValue(string sectionName, string settingName, string value) {
            SetIntegrationSettingValueRequest inValue = new SetIntegrationSettingValueRequest();
            inValue.Body = new SetIntegrationSettingValueRequestBody();
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            inValue.Body.value = value;
            SetIntegrationSettingValueResponse retVal = ((DirectaApiSoap)(this)).SetIntegrationSettingValue(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIntegrationSettingValueForClientResponse DirectaApiSoap.GetIntegrationSettingValueForClient(GetIntegrationSettingValueForClientRequest request) {
            return base.Channel.GetIntegrationSettingValueForClient(request);
        }
        
        /// <summary>
        /// Adds clientId in front of the section and setting names, so the same pair can be read
        /// for a particular client.
        /// </summary>
        public string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName) {
            GetIntegrationSettingValueForClientRequest inValue = new GetIntegrationSettingValueForClientRequest();
            inValue.Body = new GetIntegrationSettingValueForClientRequestBody();
            inValue.Body.clientId = clientId;
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            GetIntegrationSettingValueForClientResponse retVal = ((DirectaApiSoap)(this)).GetIntegrationSettingValueForClient(inValue);
            return retVal.Body.GetIntegrationSettingValueForClientResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIntegrationSettingValueForClientResponse DirectaApiSoap.SetIntegrationSettingValueForClient(SetIntegrationSettingValueForClientRequest request) {
            return base.Channel.SetIntegrationSettingValueForClient(request);
        }
        
        /// <summary>
        /// Writes a value for one client under the same three keys used by
        /// GetIntegrationSettingValueForClient.
        /// </summary>
        public void SetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName, string value) {
            SetIntegrationSettingValueForClientRequest inValue = new SetIntegrationSettingValueForClientRequest();
            inValue.Body = new SetIntegrationSettingValueForClientRequestBody();
            inValue.Body.clientId = clientId;
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            inValue.Body.value = value;
            SetIntegrationSettingValueForClientResponse retVal = ((DirectaApiSoap)(this)).SetIntegrationSettingValueForClient(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIntegrationSettingValueForClientToDefaultResponse DirectaApiSoap.SetIntegrationSettingValueForClientToDefault(SetIntegrationSettingValueForClientToDefaultRequest request) {
            return base.Channel.SetIntegrationSettingValueForClientToDefault(request);
        }
        
        /// <summary>
        /// Takes the client and name keys but no value; the operation invoked is the one that sets
        /// the client's value to the default.
        /// </summary>
        public void SetIntegrationSettingValueForClientToDefault(int clientId, string sectionName, string settingName) {
            SetIntegrationSettingValueForClientToDefaultRequest inValue = new SetIntegrationSettingValueForClientToDefaultRequest();
            inValue.Body = new SetIntegrationSettingValueForClientToDefaultRequestBody();
            inValue.Body.clientId = clientId;
            inValue.Body.sectionName = sectionName;
            inValue.Body.settingName = settingName;
            SetIntegrationSettingValueForClientToDefaultResponse retVal = ((DirectaApiSoap)(this)).SetIntegrationSettingValueForClientToDefault(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllIntegrationSettingsResponse DirectaApiSoap.GetAllIntegrationSettings(GetAllIntegrationSettingsRequest request) {
            return base.Channel.GetAllIntegrationSettings(request);
        }
        
        /// <summary>
        /// clientId is nullable and goes into the Body as given, so a call with null sends no
        /// client id at all. The whole settings object comes back from the response Body.
        /// </summary>
        public IntegrationSettings GetAllIntegrationSettings(System.Nullable<int> clientId) {
            GetAllIntegrationSettingsRequest inValue = new GetAllIntegrationSettingsRequest();
            inValue.Body = new GetAllIntegrationSettingsRequestBody();
            inValue.Body.clientId = clientId;
            GetAllIntegrationSettingsResponse retVal = ((DirectaApiSoap)(this)).GetAllIntegrationSettings(inValue);
            return retVal.Body.GetAllIntegrationSettingsResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetClientResponse DirectaApiSoap.GetClient(GetClientRequest request) {
            return base.Channel.GetClient(request);
        }
        
        /// <summary>
        /// Returns the Client object taken from the response Body. No check for a missing client is
        /// made here, so whatever the service sends, null included, is passed back.
        /// </summary>
        public Client GetClient(int clientId) {
            GetClientRequest inValue = new GetClientRequest();
            inValue.Body = new GetClientRequestBody();
            inValue.Body.clientId = clientId;
            GetClientResponse retVal = ((DirectaApiSoap)(this)).GetClient(inValue);
            return retVal.Body.GetClientResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetChildClientsResponse DirectaApiSoap.GetChildClients(GetChildClientsRequest request) {
            return base.Channel.GetChildClients(request);
        }
        
        /// <summary>
        /// The child clients come back as a List&lt;Client&gt; taken straight from the response
        /// Body; the wrapper neither copies nor checks the list.
        /// </summary>
        public System.Collections.Generic.List<Client> GetChildClients(int parentClientId) {
            GetChildClientsRequest inValue = new GetChildClientsRequest();
            inValue.Body = new GetChildClientsRequestBody();
            inValue.Body.parentClientId = parentClientId;
            GetChildClientsResponse retVal = ((DirectaApiSoap)(this)).GetChildClients(inValue);
            return retVal.Body.GetChildClientsResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateClientResponse DirectaApiSoap.CreateClient(CreateClientRequest request) {
            return base.Channel.CreateClient(request);
        }
        
        /// <summary>
        /// Sends the whole NewClient object in the Body and returns the int from the response. The
        /// object is assigned by reference into the request before serialization.
        /// </summary>
        public int CreateClient(NewClient newClient) {
            CreateClientRequest inValue = new CreateClientRequest();
            inValue.Body = new CreateClientRequestBody();
            inValue.Body.newClient = newClient;
            CreateClientResponse retVal = ((DirectaApiSoap)(this)).CreateClient(inValue);
            return retVal.Body.CreateClientResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateUserResponse DirectaApiSoap.CreateUser(CreateUserRequest request) {
            return base.Channel.CreateUser(request);
        }
        
        /// <summary>
        /// Like CreateClient, but it returns nothing, so a normal return means only that no
        /// exception was thrown.
        /// </summary>
        public void CreateUser(NewUser newUser) {
            CreateUserRequest inValue = new CreateUserRequest();
            inValue.Body = new CreateUserRequestBody();
            inValue.Body.newUser = newUser;
            CreateUserResponse retVal = ((DirectaApiSoap)(this)).CreateUser(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSecuredPropertyValueResponse DirectaApiSoap.GetSecuredPropertyValue(GetSecuredPropertyValueRequest request) {
            return base.Channel.GetSecuredPropertyValue(request);
        }
        
        /// <summary>
        /// Takes a security token and a property name and returns the string from the response
        /// Body. Neither argument is checked or changed here.
        /// </summary>
        public string GetSecuredPropertyValue(string securityToken, string propertyName) {
            GetSecuredPropertyValueRequest inValue = new GetSecuredPropertyValueRequest();
            inValue.Body = new GetSecuredPropertyValueRequestBody();
            inValue.Body.securityToken = securityToken;
            inValue.Body.propertyName = propertyName;
            GetSecuredPropertyValueResponse retVal = ((DirectaApiSoap)(this)).GetSecuredPropertyValue(inValue);
            return retVal.Body.GetSecuredPropertyValueResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductResponse DirectaApiSoap.GetProduct(GetProductRequest request) {
            return base.Channel.GetProduct(request);
        }
        
        /// <summary>
        /// Products are keyed by supplierCode and partNumber, the same pair that AddPart uses. The
        /// Product comes back from the response Body.
        /// </summary>
        public Product GetProduct(string supplierCode, string partNumber) {
            GetProductRequest inValue = new GetProductRequest();
            inValue.Body = new GetProductRequestBody();
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.partNumber = partNumber;
            GetProductResponse retVal = ((DirectaApiSoap)(this)).GetProduct(inValue);
            return retVal.Body.GetProductResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DoesProductExistResponse DirectaApiSoap.DoesProductExist(DoesProductExistRequest request) {
            return base.Channel.DoesProductExist(request);
        }
        
        /// <summary>
        /// Existence check on the same supplierCode and partNumber pair as GetProduct, for use
        /// before calling GetProduct or AddPart.
        /// </summary>
        public bool DoesProductExist(string supplierCode, string partNumber) {
            DoesProductExistRequest inValue = new DoesProductExistRequest();
            inValue.Body = new DoesProductExistRequestBody();
            inValue.Body.supplierCode = supplierCode;
            inValue.Body.partNumber = partNumber;
            DoesProductExistResponse retVal = ((DirectaApiSoap)(this)).DoesProductExist(inValue);
            return retVal.Body.DoesProductExistResult;
        }
    }
}
