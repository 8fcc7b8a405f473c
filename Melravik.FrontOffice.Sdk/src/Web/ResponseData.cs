/*
 * Serializable carrier whose ReturnHtml PowerShellControl writes to the page after its script
 * runs.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Web
{
    [Serializable]
    public class ResponseData
    {
        public string ReturnHtml { get; set; }
    }
}
