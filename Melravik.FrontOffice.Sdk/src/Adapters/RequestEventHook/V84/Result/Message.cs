/*
 * A typed message text. A new instance defaults to Info, because Info is zero, and its text is
 * null.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class Message
    {
        public Message.MessageType Type { get; set; }

        public string Text { get; set; }

        public enum MessageType
        {
            Info = 0,
            Validation = 1
        }
    }
}
