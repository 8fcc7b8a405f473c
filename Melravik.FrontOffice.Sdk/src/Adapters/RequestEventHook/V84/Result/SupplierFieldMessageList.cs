/*
 * Supplier field messages keyed by field code, supplier code and message type. They use the base
 * list's replace-on-match Add.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class SupplierFieldMessageList : FieldMessageList<SupplierFieldMessage>
    {
        public void AddInfoMessage(string fieldCode, string supplierCode, string text)
        {
            this.Add(fieldCode, supplierCode, Message.MessageType.Info, text);
        }

        public void AddValidationMessage(string fieldCode, string supplierCode, string text)
        {
            this.Add(fieldCode, supplierCode, Message.MessageType.Validation, text);
        }

        public void Add(string fieldCode, string supplierCode, Message.MessageType messageType, string text)
        {
            this.Add(new SupplierFieldMessage(fieldCode, supplierCode, new Message { Type = messageType, Text = text }));
        }

        /// <summary>
        /// Removes all message types for the pair, ignoring case on both codes. Stored messages
        /// need non-null codes because Equals is called on them.
        /// </summary>
        public void Remove(string fieldCode, string supplierCode)
        {
            this.RemoveAll(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.SupplierCode.Equals(supplierCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Both codes ignore case. Validation for "Cost" at supplier "s1" matches an existing
        /// Validation for "COST" at "S1", while Info for the same pair is kept separately.
        /// </summary>
        protected override bool IsMatch(SupplierFieldMessage t1, SupplierFieldMessage t2)
        {
            return t1.FieldCode.Equals(t2.FieldCode, StringComparison.OrdinalIgnoreCase)
                && t1.Message.Type == t2.Message.Type
                && t1.SupplierCode.Equals(t2.SupplierCode, StringComparison.OrdinalIgnoreCase);
        }
    }
}
