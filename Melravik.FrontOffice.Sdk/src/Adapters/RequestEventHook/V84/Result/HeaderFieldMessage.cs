/*
 * An immutable pair of a header field code and a message. A null message becomes a default
 * Message, typed Info with null text.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class HeaderFieldMessage : IFieldMessage
    {
        public HeaderFieldMessage(string fieldCode, Message message)
        {
            this.FieldCode = fieldCode;
            this.Message = message ?? new Message();
        }

        public string FieldCode { get; private set; }

        public Message Message { get; private set; }
    }
}
