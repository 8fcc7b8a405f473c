namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// A localised display string.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "LocalisedString", Namespace = DapiNamespace.Settings)]
	[DataContract(Name = "LocalisedString", Namespace = DapiNamespace.Settings)]
	public class LocalisedString
	{
		/// <summary>
		/// Gets or sets the culture code.
		/// </summary>
		/// <value>The culture code.</value>
		[DataMember(EmitDefaultValue = false)]
		public string CultureCode { get; set; }

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		/// <value>The text.</value>
		[DataMember(EmitDefaultValue = false)]
		public string Text { get; set; }

		/// <summary>
		/// Creates this instance.
		/// </summary>
		/// <returns></returns>
		public static LocalisedString Create()
		{
			// Returns an empty instance. Because EmitDefaultValue is off, CultureCode and Text are
			// left out of the serialized form until they are set.
			return new LocalisedString();
		}
	}
}
