/*
 * An immutable message for one field on one line number. A null message is replaced by a default
 * Message, typed Info with no text.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class ItemFieldMessage : IFieldMessage
    {
        public ItemFieldMessage(string fieldCode, int lineNumber, Message message)
        {
            this.FieldCode = fieldCode;
            this.LineNumber = lineNumber;
            this.Message = message ?? new Message();
        }

        public string FieldCode { get; private set; }

        public int LineNumber { get; private set; }

        public Message Message { get; private set; }
    }
}
