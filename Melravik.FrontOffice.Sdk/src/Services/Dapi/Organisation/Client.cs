using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
	/// <summary>
	/// Client (or company) in the Melravik FrontOffice.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Client", Namespace = "http://directa.melravik.com/DirectaApi/Organisation/")]  
	public class Client
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		[DataMember ( IsRequired = true, Order = 0)]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the code.
		/// </summary>
		/// <value>
		/// The code.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 1)]
		public string Code { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 2)]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the parent identifier.
		/// </summary>
		/// <value>
		/// The parent identifier.
		/// </value>
		[DataMember(IsRequired = true, EmitDefaultValue = true, Order = 3)]
		public int? ParentId { get; set; }

		/// <summary>
		/// Gets or sets the name of the parent.
		/// </summary>
		/// <value>
		/// The name of the parent.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 4)]
		public string ParentName { get; set; }

		/// <summary>
		/// Gets or sets the notes.
		/// </summary>
		/// <value>
		/// The notes.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 5)]
		public string Notes { get; set; }

		/// <summary>
		/// Gets or sets the CRM number.
		/// </summary>
		/// <value>
		/// The CRM number.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 6)]
		public string CRMNumber { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the instance is a trial account.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is trial; otherwise, <c>false</c>.
		/// </value>
		[DataMember(IsRequired = true, Order = 7)]
		public bool IsTrial { get; set; }

		/// <summary>
		/// Gets or sets the trial end date.
		/// </summary>
		/// <value>
		/// The trial end date.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 8)]
		public string TrialEndDate { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is active.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is active; otherwise, <c>false</c>.
		/// </value>
		[DataMember(IsRequired = true, Order = 9)]
		public bool IsActive { get; set; }

		/// <summary>
		/// Gets or sets the hierarchy level for this client account.
		/// </summary>
		/// <value>
		/// The level.
		/// </value>
		[DataMember(EmitDefaultValue = true, IsRequired = true, Order = 10)]
		public int? Level { get; set; }

		/// <summary>
		/// Gets or sets the name of the level.
		/// 
		/// <para>Can only be updated if the updating user is in the same org as the updatee client - in effect, an org will own the names of its direct child orgs. If not present (normal update case) then assume current Thread culture.
		/// May be an empty string, in which case then no LevelName will be returned, but please note
		/// two identical empty strings in LevelNameLocalised would be stored</para>
		/// </summary>
		/// <value>The name of the level.</value>
		[DataMember(EmitDefaultValue = false, Order = 11)]
		public string LevelName { get; set; }

		/// <summary>
		/// Gets or sets the name of the level localised.
		/// 
		/// <para>The properly localised version of the LevelName text. If not present will be localised on fly </para>
		/// <para>Can only be updated if the updating user is in the same org as the updatee client - in effect, an org will own the names of its direct child orgs. If an empty text string is given this means cultures not specified stay the same, cultures specified are deleted i.e. if in data store will revert back to LevelName - up to 20 cultures</para>
		/// <para>Empty strings for any element means client name for that culture will be deleted and revert back to non-localised, so better to send an actual templated string. You cannot localise an empty template! </para>
		/// </summary>
		/// <value>The name of the level localised.</value>
		[DataMember(EmitDefaultValue = false, Order = 12)]
		public List<LocalisedString> LevelNameLocalised { get; set; }

		/// <summary>
		/// Gets or sets the home page message.
		/// </summary>
		/// <value>
		/// The home page message.
		/// </value>
		[DataMember(EmitDefaultValue = false, Order = 13)]
		public string HomePageMessage { get; set; }

		/// <summary>
		/// Gets or sets the home page message localised.
		/// 
		/// <para>If not present will be localised on fly assuming <see cref="HomePageMessage"/> contains a valid template.</para>
		/// <para>Can only be updated if the updating user is in the same org as the updatee client - in effect, an org will own the FrontOfficeMessages of its direct child orgs.</para>
		/// <para>If an empty text string is given this means cultures not specified stay the same, cultures specified are deleted i.e. if in data store will revert back to LevelName - up to 20 cultures</para>
		/// <para>Empty strings for any element means client name for that culture will be deleted and revert back to non-localised, so better to send an actual templated string. You cannot localise an empty template!</para>
		/// </summary>
		/// <value>The home page message localised.</value>
		[DataMember(EmitDefaultValue = false, Order = 14)]
		public List<LocalisedString> HomePageMessageLocalised { get; set; }

		/// <summary>
		/// Gets or sets the customer code.
		/// </summary>
		/// <value>The customer code.</value>
		[DataMember ( EmitDefaultValue = false, Order = 15 )]
		public string CustomerCode { get; set; }
	}

	
}
