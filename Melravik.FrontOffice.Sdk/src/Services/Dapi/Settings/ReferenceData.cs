namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// A reference data item.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "ReferenceData", Namespace = DapiNamespace.Settings)]
	[DataContract(Name = "ReferenceData", Namespace = DapiNamespace.Settings)]
	public class ReferenceData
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
		/// Gets or sets the reference data name localised strings.
		/// </summary>
		/// <value>The reference data name localised strings.</value>
		[DataMember(Order = 3)]
		public List<LocalisedString> ReferenceDataNameLocalisedStrings { get; set; }

		/// <summary>
		/// Creates this instance.
		/// </summary>
		/// <returns></returns>
		public static ReferenceData Create()
		{
			// Returns an instance with Name, Value and the localised list all null. The list must
			// be created before items are added. Members serialize in Order 1 to 3.
			return new ReferenceData();
		}
	}
}
