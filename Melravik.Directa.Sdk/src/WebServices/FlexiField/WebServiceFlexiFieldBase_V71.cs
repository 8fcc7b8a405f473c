/*
 * Abstract WCF service base that exposes three string-in, string-out operations for a list box:
 * configuration, user filters and data. Each operation hands its XML to a virtual Xml method. That
 * method parses the XML with FlexiFieldSettings.CreateFromXml, calls a virtual typed hook,
 * substitutes an empty object when the hook returns null and serialises the result with ToXml.
 * Subclasses can override the typed hooks, whose defaults return null, or the Xml methods.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[ServiceBehavior(Namespace = "http://directa.example/ExternalSystemWS/"), AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed), XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
	public abstract class WebServiceFlexiFieldBase_V71 : WebServiceBase, IWebServiceFlexiField_V71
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
			// The argument is a FlexiFieldSettings, possibly null, so this binds to the typed
			// overload and not the string operation. The empty fallback configuration has no
			// columns, so its ToXml throws InvalidOperationException unless an override returns
			// columns.
			var flexiFieldConfig = GetFlexiFieldConfiguration(FlexiFieldSettings.CreateFromXml(xml));

			if (flexiFieldConfig == null)
			{
				flexiFieldConfig = new FlexiFieldConfiguration();
			}

			return flexiFieldConfig.ToXml();
		}

		public virtual FlexiFieldConfiguration GetFlexiFieldConfiguration(FlexiFieldSettings flexiFieldSettings)
		{
			return null;
		}

		public virtual string GetFlexiFieldUserFiltersXml(string xml)
		{
			var flexiFieldUserFilters = GetFlexiFieldUserFilters(FlexiFieldSettings.CreateFromXml(xml));

			if (flexiFieldUserFilters == null)
			{
				flexiFieldUserFilters = new FlexiFieldUserFilters();
			}

			return flexiFieldUserFilters.ToXml();
		}

		public virtual FlexiFieldUserFilters GetFlexiFieldUserFilters(FlexiFieldSettings flexiFieldSettings)
		{
			return null;
		}

		public virtual string GetFlexiFieldDataXml(string xml)
		{
			var flexiFieldData = GetFlexiFieldData(FlexiFieldSettings.CreateFromXml(xml));

			if (flexiFieldData == null)
			{
				flexiFieldData = new FlexiFieldData();
			}

			return flexiFieldData.ToXml();
		}

		public virtual FlexiFieldData GetFlexiFieldData(FlexiFieldSettings flexiFieldSettings)
		{
			return null;
		}
	}
}
