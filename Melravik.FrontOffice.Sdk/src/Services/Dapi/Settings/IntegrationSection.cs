namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Dynamic;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.Serialization;

	/// <summary>
	/// An integration section holding a set of integration settings.
	/// </summary>
	[Serializable]
	[DataContract(Name = "IntegrationSection", Namespace = DapiNamespace.Settings)]
	public class IntegrationSection : DynamicObject, IEnumerable<IntegrationSetting>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IntegrationSection"/> class.
		/// </summary>
		public IntegrationSection()
		{
			// Settings starts empty so lookups and enumeration work on a new instance.
			// DataContractSerializer does not run constructors, so after deserialization Settings
			// holds only what the message supplied.
			this.Settings = new List<IntegrationSetting>();
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the settings.
		/// </summary>
		/// <value>The settings.</value>
		[DataMember]
		public List<IntegrationSetting> Settings { get; set; }

		/// <summary>
		/// Gets the setting with the specified name.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <returns>The setting, or <c>null</c> if it does not exist.</returns>
		public IntegrationSetting this[string settingName]
		{
			get
			{
				return this.FindSetting(settingName);
			}
		}

		/// <summary>
		/// Gets the value of a setting as a dynamic member.
		/// </summary>
		/// <param name="binder">The binder.</param>
		/// <param name="result">The setting value.</param>
		/// <returns><c>true</c> if the setting exists; otherwise, <c>false</c>.</returns>
		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			result = null;
			// Dynamic access uses the same case-insensitive lookup, so section.Timeout and
			// section.timeout both resolve. Returning false for a missing name makes a C# dynamic
			// call throw RuntimeBinderException.
			var setting = this.FindSetting(binder.Name);
			if (setting == null)
			{
				return false;
			}

			// The raw string value is returned as is, with no conversion.
			result = setting.Value;
			return true;
		}

		/// <summary>
		/// Gets the names of all settings.
		/// </summary>
		/// <returns>The setting names.</returns>
		public override IEnumerable<string> GetDynamicMemberNames()
		{
			return this.Settings.Select(c => c.Name);
		}

		/// <summary>
		/// Finds a setting by name, ignoring case.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <returns>The setting, or <c>null</c> if it does not exist.</returns>
		public IntegrationSetting FindSetting(string settingName)
		{
			// Every setting must have a non-null Name, or this throws. If two names differ only in
			// case, the first in list order wins. A null settingName matches nothing and gives
			// null.
			return this.Settings.FirstOrDefault(sn => sn.Name.Equals(settingName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Determines whether a setting exists.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <returns><c>true</c> if the setting exists; otherwise, <c>false</c>.</returns>
		public bool DoesSettingExist(string settingName)
		{
			// A setting that exists with a null Value still counts as existing.
			return this[settingName] != null;
		}

		/// <summary>
		/// Gets the value of a setting.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <returns>The value, or <c>null</c> if the setting does not exist.</returns>
		public string GetValue(string settingName)
		{
			// Null here can mean either a missing setting or a setting whose Value is null.
			// TryGetValue tells these apart.
			var setting = this[settingName];
			if (setting != null)
			{
				return setting.Value;
			}

			return null;
		}

		/// <summary>
		/// Tries to get the value of a setting.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <param name="value">The value.</param>
		/// <returns><c>true</c> if the setting exists; otherwise, <c>false</c>.</returns>
		public bool TryGetValue(string settingName, out string value)
		{
			var setting = this[settingName];
			if (setting != null)
			{
				value = setting.Value;
				return true;
			}

			value = null;
			return false;
		}

		/// <summary>
		/// Gets the value of a setting as a nullable integer.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <param name="defaultValue">The value returned when the setting cannot be parsed.</param>
		/// <returns>The parsed value or the default value.</returns>
		public int? GetNullableIntValue(string settingName, int? defaultValue)
		{
			var text = this.GetValue(settingName);
			int result;
			// TryParse uses the current culture and integer style. "42" gives 42. Null, "4.2" and
			// "3000000000" (overflow) all give defaultValue.
			if (int.TryParse(text, out result))
			{
				return result;
			}

			return defaultValue;
		}

		/// <summary>
		/// Gets the value of a setting as an integer.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <param name="defaultValue">The value returned when the setting cannot be parsed.</param>
		/// <returns>The parsed value or the default value.</returns>
		public int GetIntValue(string settingName, int defaultValue)
		{
			var text = this.GetValue(settingName);
			int result;
			if (int.TryParse(text, out result))
			{
				return result;
			}

			return defaultValue;
		}

		/// <summary>
		/// Gets the value of a setting as a double, using the invariant culture.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <param name="defaultValue">The value returned when the setting cannot be parsed.</param>
		/// <returns>The parsed value or the default value.</returns>
		public double GetDoubleValue(string settingName, double defaultValue)
		{
			// Parsing does not depend on the server culture. With NumberStyles.Any and the
			// invariant culture, "1,234.5" reads as 1234.5.
			return this.GetDoubleValue(settingName, defaultValue, NumberStyles.Any, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Gets the value of a setting as a double.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <param name="defaultValue">The value returned when the setting cannot be parsed.</param>
		/// <param name="styles">The number styles.</param>
		/// <param name="provider">The format provider.</param>
		/// <returns>The parsed value or the default value.</returns>
		public double GetDoubleValue(string settingName, double defaultValue, NumberStyles styles, IFormatProvider provider)
		{
			var text = this.GetValue(settingName);
			double result;
			if (double.TryParse(text, styles, provider, out result))
			{
				return result;
			}

			return defaultValue;
		}

		/// <summary>
		/// Gets the value of a setting as a boolean.
		/// </summary>
		/// <param name="settingName">Name of the setting.</param>
		/// <param name="defaultValue">The value returned when the setting cannot be parsed.</param>
		/// <returns>The parsed value or the default value.</returns>
		public bool GetBooleanValue(string settingName, bool defaultValue)
		{
			var text = this.GetValue(settingName);
			bool result;
			// Only "true" or "false" are accepted, in any case and with surrounding whitespace.
			// "1" and "yes" give defaultValue.
			if (bool.TryParse(text, out result))
			{
				return result;
			}

			return defaultValue;
		}

		/// <summary>
		/// Returns an enumerator that iterates through the settings.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<IntegrationSetting> GetEnumerator()
		{
			// This enumerates the live list. Changing Settings during a foreach throws
			// InvalidOperationException.
			return this.Settings.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the settings.
		/// </summary>
		/// <returns>The enumerator.</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.Settings.GetEnumerator();
		}
	}
}
