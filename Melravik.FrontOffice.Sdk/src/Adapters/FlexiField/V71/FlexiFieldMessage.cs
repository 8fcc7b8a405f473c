/*
 * A serializable message carrying free text and a type string; the three constants give the type
 * values info, warning and error, though the Type setter accepts any string.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldMessage
    {
        public const string InfoType = "info";
        public const string WarningType = "warning";
        public const string ErrorType = "error";

        public string Message { get; set; }
        public string Type { get; set; }
    }
}
