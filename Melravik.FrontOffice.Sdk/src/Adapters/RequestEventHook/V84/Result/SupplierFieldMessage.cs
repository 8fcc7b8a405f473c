/*
 * An immutable message for one field of one supplier, identified by supplier code. A null message
 * becomes a default Message, typed Info with no text.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class SupplierFieldMessage : IFieldMessage
    {
        public SupplierFieldMessage(string fieldCode, string supplierCode, Message message)
        {
            this.FieldCode = fieldCode;
            this.SupplierCode = supplierCode;
            this.Message = message ?? new Message();
        }

        public string FieldCode { get; private set; }

        public string SupplierCode { get; private set; }

        public Message Message { get; private set; }
    }
}
