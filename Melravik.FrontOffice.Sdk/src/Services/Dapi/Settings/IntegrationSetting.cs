namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// An integration setting.
	/// </summary>
	[Serializable]
	[DataContract(Name = "IntegrationSetting", Namespace = DapiNamespace.Settings)]
	public class IntegrationSetting
	{
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		[DataMember(Order = 1)]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		[DataMember(Order = 2)]
		public string Value { get; set; }

		/// <summary>
		/// Gets or sets the name localised strings.
		/// </summary>
		/// <value>The name localised strings.</value>
		[DataMember(Order = 3)]
		public List<LocalisedString> NameLocalisedStrings { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [client override].
		/// </summary>
		/// <value><c>true</c> if [client override]; otherwise, <c>false</c>.</value>
		[DataMember(Order = 4)]
		public bool ClientOverride { get; set; }

		/// <summary>
		/// Type of override available to user.
		/// </summary>
		[DataMember(Order = 5)]
		public string UserOverrideType { get; set; }

		/// <summary>
		/// Gets or sets the reference data items.
		/// </summary>
		/// <value>The reference data items.</value>
		[DataMember(Order = 6)]
		public List<ReferenceDataItem> ReferenceDataItems { get; set; }
	}
}
