/*
 * Header field messages keyed by field code and message type. Add appends a second message for a
 * field only when its type differs.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class HeaderFieldMessageList : FieldMessageList<HeaderFieldMessage>
    {
        public void AddInfoMessage(string fieldCode, string text)
        {
            this.Add(fieldCode, Message.MessageType.Info, text);
        }

        public void AddValidationMessage(string fieldCode, string text)
        {
            this.Add(fieldCode, Message.MessageType.Validation, text);
        }

        public void Add(string fieldCode, Message.MessageType messageType, string text)
        {
            this.Add(new HeaderFieldMessage(fieldCode, new Message { Type = messageType, Text = text }));
        }

        /// <summary>
        /// Case is ignored on the field code. Adding Info "a" for "Qty" and then Info "b" for "QTY"
        /// matches the first entry, while a Validation message for "Qty" is appended beside it.
        /// </summary>
        protected override bool IsMatch(HeaderFieldMessage t1, HeaderFieldMessage t2)
        {
            return t1.FieldCode.Equals(t2.FieldCode, StringComparison.OrdinalIgnoreCase)
                && t1.Message.Type == t2.Message.Type;
        }
    }
}
