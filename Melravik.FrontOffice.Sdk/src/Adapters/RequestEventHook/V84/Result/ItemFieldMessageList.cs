/*
 * Item field messages keyed by field code, line number and message type. They use the same
 * replace-on-match Add as the other lists.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class ItemFieldMessageList : FieldMessageList<ItemFieldMessage>
    {
        public void AddInfoMessage(string fieldCode, int lineNumber, string text)
        {
            this.Add(fieldCode, lineNumber, Message.MessageType.Info, text);
        }

        public void AddValidationMessage(string fieldCode, int lineNumber, string text)
        {
            this.Add(fieldCode, lineNumber, Message.MessageType.Validation, text);
        }

        public void Add(string fieldCode, int lineNumber, Message.MessageType messageType, string text)
        {
            this.Add(new ItemFieldMessage(fieldCode, lineNumber, new Message { Type = messageType, Text = text }));
        }

        public void Remove(string fieldCode, int lineNumber)
        {
            this.RemoveAll(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.LineNumber == lineNumber);
        }

        protected override bool IsMatch(ItemFieldMessage t1, ItemFieldMessage t2)
        {
            return t1.FieldCode.Equals(t2.FieldCode, StringComparison.OrdinalIgnoreCase)
                && t1.Message.Type == t2.Message.Type
                && t1.LineNumber == t2.LineNumber;
        }
    }
}
