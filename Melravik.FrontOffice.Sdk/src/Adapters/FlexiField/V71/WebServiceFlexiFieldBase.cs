/*
 * Exposes three string-in, string-out service operations that turn a request message into a
 * configuration, user filter or data reply. Each operation forwards to a virtual Xml method, which
 * parses the settings with FlexiFieldSettings.CreateFromXml and calls a virtual typed hook. That
 * method then replaces a null result with an empty object and serializes it. Subclasses override
 * the typed hooks; the defaults all return null.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
	[ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public abstract class WebServiceFlexiFieldBase : WebServiceBase, IWebServiceFlexiField
    {
        public string GetFlexiFieldConfiguration(string xml)
        {
            return GetFlexiFieldConfigurationXml(xml);
        }

        public string GetFlexiFieldUserFilters(string xml)
        {
            return GetFlexiFieldUserFiltersXml(xml);
        }

        public string GetFlexiFieldData(string xml)
        {
            return GetFlexiFieldDataXml(xml);
        }

        public virtual string GetFlexiFieldConfigurationXml(string xml)
        {
            // Settings are null when the request text is blank, so an override must handle a null
            // argument; the empty fallback configuration has no columns, so its ToXml throws
            // InvalidOperationException.
            var result = GetFlexiFieldConfiguration(FlexiFieldSettings.CreateFromXml(xml));
            if (result == null)
                result = new FlexiFieldConfiguration();
            return result.ToXml();
        }

        public virtual FlexiFieldConfiguration GetFlexiFieldConfiguration(FlexiFieldSettings flexiFieldSettings)
        {
            return null;
        }

        public virtual string GetFlexiFieldUserFiltersXml(string xml)
        {
            var result = GetFlexiFieldUserFilters(FlexiFieldSettings.CreateFromXml(xml));
            if (result == null)
				result = new FlexiFieldUserFilters();
            return result.ToXml();
        }

        public virtual FlexiFieldUserFilters GetFlexiFieldUserFilters(FlexiFieldSettings flexiFieldSettings)
        {
            return null;
        }

        public virtual string GetFlexiFieldDataXml(string xml)
        {
            var result = GetFlexiFieldData(FlexiFieldSettings.CreateFromXml(xml));
            if (result == null)
                result = new FlexiFieldData();
            return result.ToXml();
        }

        public virtual FlexiFieldData GetFlexiFieldData(FlexiFieldSettings flexiFieldSettings)
        {
            return null;
        }
    }
}
