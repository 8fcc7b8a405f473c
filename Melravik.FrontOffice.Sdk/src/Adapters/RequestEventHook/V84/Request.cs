/*
 * Identifies the request being handled, by its numeric id and the role text.
 */
using System;
using System.Xml.Serialization;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class Request
    {
        public int Id { get; set; }
        public string Role { get; set; }
    }
}
