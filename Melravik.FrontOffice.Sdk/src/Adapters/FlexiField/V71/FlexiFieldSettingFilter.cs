/*
 * Holds one filter id and the value chosen for it in a request.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{

    [Serializable]
    public class FlexiFieldSettingFilter
    {
        public string Id { get; set; }
        public string Value { get; set; }
	}
}
