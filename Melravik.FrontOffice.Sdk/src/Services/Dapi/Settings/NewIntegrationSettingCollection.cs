namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// A Collection of NewIntegrationSetting objects.
	/// </summary>
	[Serializable]
	[CollectionDataContract(Name = "NewIntegrationSettingCollection", Namespace = DapiNamespace.V1, ItemName = "NewIntegrationSetting")]
	public class NewIntegrationSettingCollection : List<NewIntegrationSetting>
	{
		/// <summary>
		/// Creates this instance.
		/// </summary>
		/// <returns></returns>
		public static NewIntegrationSettingCollection Create()
		{
			// Returns an empty list. The collection contract uses the V1 namespace, while each
			// item's own contract uses the Settings namespace.
			return new NewIntegrationSettingCollection();
		}
	}
}
