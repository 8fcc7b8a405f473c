/*
 * A piece of text tagged as either an informational or a validation message. Hook results attach
 * it to fields.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class Message
    {
        public enum MessageType
        {
            Info,
            Validation
        }

        public MessageType Type { get; set; }
        public string Text { get; set; }
    }
}
