namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// A new integration setting.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "NewIntegrationSetting", Namespace = DapiNamespace.Settings)]
	[DataContract(Name = "NewIntegrationSetting", Namespace = DapiNamespace.Settings)]
	public class NewIntegrationSetting
	{
		/// <summary>
		/// Gets or sets the name of the section.
		/// </summary>
		/// <value>The name of the section.</value>
		[DataMember(Order = 1)]
		public string SectionName { get; set; }

		/// <summary>
		/// Gets or sets the name of the setting.
		/// </summary>
		/// <value>The name of the setting.</value>
		[DataMember(Order = 2)]
		public string SettingName { get; set; }

		/// <summary>
		/// Gets or sets the setting name localised strings.
		/// </summary>
		/// <value>The setting name localised strings.</value>
		[DataMember(Order = 3)]
		public List<LocalisedString> SettingNameLocalisedStrings { get; set; }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		[DataMember(Order = 4)]
		public string Value { get; set; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		[DataMember(Order = 5)]
		public SettingType Type { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [allows client override].
		/// </summary>
		/// <value><c>true</c> if [allows client override]; otherwise, <c>false</c>.</value>
		[DataMember(Order = 6)]
		public bool AllowClientOverride { get; set; }

		/// <summary>
		/// Gets or sets the type of the user override.
		/// </summary>
		/// <value>The type of the user override.</value>
		[DataMember(Order = 7)]
		public UserOverrideType UserOverride { get; set; }

		/// <summary>
		/// Gets or sets the reference data items.
		/// </summary>
		/// <value>The reference data items.</value>
		[DataMember(Order = 8)]
		public List<ReferenceData> ReferenceDataItems { get; set; }

		/// <summary>
		/// Creates this instance.
		/// </summary>
		/// <returns></returns>
		public static NewIntegrationSetting Create()
		{
			// Returns an instance whose lists are null. SettingNameLocalisedStrings and
			// ReferenceDataItems must be assigned before items are added. Type and UserOverride
			// start at their enums' zero value, and AllowClientOverride starts false. The
			// DataMember Order values fix element sequence on the wire, so any new member should
			// take an order after 8.
			return new NewIntegrationSetting();
		}
	}
}
