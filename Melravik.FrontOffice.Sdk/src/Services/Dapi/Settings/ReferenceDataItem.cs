namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// A reference data item.
	/// </summary>
	[Serializable]
	[DataContract(Name = "ReferenceDataItem", Namespace = DapiNamespace.Settings)]
	public class ReferenceDataItem
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		[DataMember(Order = 1)]
		public string Value { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[DataMember(Order = 2)]
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the description localised strings.
		/// </summary>
		/// <value>The description localised strings.</value>
		[DataMember(Order = 3)]
		public List<LocalisedString> DescriptionLocalisedStrings { get; set; }
	}
}
