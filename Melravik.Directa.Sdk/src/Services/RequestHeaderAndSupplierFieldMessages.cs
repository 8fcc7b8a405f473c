using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped = false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DebuggerStepThrough]
    internal class SetRequestHeaderFieldValueRequest
    {
        [MessageBodyMember(Name = "SetRequestHeaderFieldValue", Namespace = "http://directa.melravik.com/DirectaApi/", Order = 0)]
        public SetRequestHeaderFieldValueRequestBody Body;

        public SetRequestHeaderFieldValueRequest()
        {
        }

        public SetRequestHeaderFieldValueRequest(SetRequestHeaderFieldValueRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://directa.melravik.com/DirectaApi/")]
    internal class SetRequestHeaderFieldValueRequestBody
    {
        [DataMember(Order = 0)]
        public int requestId;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string fieldCode;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string fieldValue;

        public SetRequestHeaderFieldValueRequestBody()
        {
        }

        public SetRequestHeaderFieldValueRequestBody(int requestId, string fieldCode, string fieldValue)
        {
            this.requestId = requestId;
            this.fieldCode = fieldCode;
            this.fieldValue = fieldValue;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped = false)]
    internal class SetRequestHeaderFieldValueResponse
    {
        [MessageBodyMember(Name = "SetRequestHeaderFieldValueResponse", Namespace = "http://directa.melravik.com/DirectaApi/", Order = 0)]
        public SetRequestHeaderFieldValueResponseBody Body;

        public SetRequestHeaderFieldValueResponse()
        {
        }

        public SetRequestHeaderFieldValueResponse(SetRequestHeaderFieldValueResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped = false)]
    [DebuggerStepThrough]
    internal class GetRequestHeaderFieldValueRequest
    {
        [MessageBodyMember(Name = "GetRequestHeaderFieldValue", Namespace = "http://directa.melravik.com/DirectaApi/", Order = 0)]
        public GetRequestHeaderFieldValueRequestBody Body;

        public GetRequestHeaderFieldValueRequest()
        {
        }

        public GetRequestHeaderFieldValueRequest(GetRequestHeaderFieldValueRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://directa.melravik.com/DirectaApi/")]
    internal class GetRequestHeaderFieldValueRequestBody
    {
        [DataMember(Order = 0)]
        public int requestId;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string fieldCode;

        public GetRequestHeaderFieldValueRequestBody()
        {
        }

        public GetRequestHeaderFieldValueRequestBody(int requestId, string fieldCode)
        {
            this.requestId = requestId;
            this.fieldCode = fieldCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://directa.melravik.com/DirectaApi/")]
    internal class GetRequestHeaderFieldValueResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string GetRequestHeaderFieldValueResult;

        public GetRequestHeaderFieldValueResponseBody()
        {
        }

        public GetRequestHeaderFieldValueResponseBody(string GetRequestHeaderFieldValueResult)
        {
            this.GetRequestHeaderFieldValueResult = GetRequestHeaderFieldValueResult;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped = false)]
    [DebuggerStepThrough]
    internal class DoesRequestHeaderFieldExistRequest
    {
        [MessageBodyMember(Name = "DoesRequestHeaderFieldExist", Namespace = "http://directa.melravik.com/DirectaApi/", Order = 0)]
        public DoesRequestHeaderFieldExistRequestBody Body;

        public DoesRequestHeaderFieldExistRequest()
        {
        }

        public DoesRequestHeaderFieldExistRequest(DoesRequestHeaderFieldExistRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://directa.melravik.com/DirectaApi/")]
    internal class DoesRequestHeaderFieldExistRequestBody
    {
        [DataMember(Order = 0)]
        public int requestId;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string fieldCode;

        public DoesRequestHeaderFieldExistRequestBody()
        {
        }

        public DoesRequestHeaderFieldExistRequestBody(int requestId, string fieldCode)
        {
            this.requestId = requestId;
            this.fieldCode = fieldCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://directa.melravik.com/DirectaApi/")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    internal class DoesRequestHeaderFieldExistResponseBody
    {
        [DataMember(Order = 0)]
        public bool DoesRequestHeaderFieldExistResult;

        public DoesRequestHeaderFieldExistResponseBody()
        {
        }

        public DoesRequestHeaderFieldExistResponseBody(bool DoesRequestHeaderFieldExistResult)
        {
            this.DoesRequestHeaderFieldExistResult = DoesRequestHeaderFieldExistResult;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://directa.melravik.com/DirectaApi/")]
    internal class SetRequestSupplierFieldValueRequestBody
    {
        [DataMember(Order = 0)]
        public int requestId;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string supplierCode;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string fieldCode;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string fieldValue;

        public SetRequestSupplierFieldValueRequestBody()
        {
        }

        public SetRequestSupplierFieldValueRequestBody(int requestId, string supplierCode, string fieldCode, string fieldValue)
        {
            this.requestId = requestId;
            this.supplierCode = supplierCode;
            this.fieldCode = fieldCode;
            this.fieldValue = fieldValue;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped = false)]
    internal class SetRequestSupplierFieldValueResponse
    {
        [MessageBodyMember(Name = "SetRequestSupplierFieldValueResponse", Namespace = "http://directa.melravik.com/DirectaApi/", Order = 0)]
        public SetRequestSupplierFieldValueResponseBody Body;

        public SetRequestSupplierFieldValueResponse()
        {
        }

        public SetRequestSupplierFieldValueResponse(SetRequestSupplierFieldValueResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
