using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Messaging
{
    /// <summary>
    /// A System Message or notice
    /// </summary>
    [Serializable]
    [DataContract(Name = "Notice", Namespace = "http://directa.melravik.com/DirectaApi/Messaging/")]
    [XmlType(TypeName = "Notice", Namespace = "http://directa.melravik.com/DirectaApi/Messaging/")]
    public class Notice
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember(Order = 1)]        
        public int Id { get; private set; }

        /// <summary>
        /// Gets or sets the group identifier.
        /// </summary>
        /// <value>
        /// The group identifier.
        /// </value>
        [DataMember(Order = 2)]
        public string GroupId { get; set; }

        /// <summary>
        /// Gets or sets the owner client identifier.
        /// </summary>
        /// <value>
        /// The owner client identifier.
        /// </value>
        [DataMember(Order = 3)]
        public int? OwnerClientId { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [DataMember(Order=4)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the title localised strings.
        /// </summary>
        /// <value>
        /// The title localised strings.
        /// </value>
        [DataMember(Order = 5)]
        public List<LocalisedString> TitleLocalisedStrings { get; set; }

        /// <summary>
        /// Gets or sets the summary.
        /// </summary>
        /// <value>
        /// The summary.
        /// </value>
        [DataMember(Order = 6)]
        public string Summary { get; set; }

        /// <summary>
        /// Gets or sets the summary localised strings.
        /// </summary>
        /// <value>
        /// The summary localised strings.
        /// </value>
        [DataMember(Order = 7)]
        public List<LocalisedString> SummaryLocalisedStrings { get; set; }

        /// <summary>
        /// Gets or sets the full description.
        /// </summary>
        /// <value>
        /// The full description.
        /// </value>
        [DataMember(Order = 8)]
        public string FullDescription { get; set; }

        /// <summary>
        /// Gets or sets the full description localised strings.
        /// </summary>
        /// <value>
        /// The full description localised strings.
        /// </value>
        [DataMember(Order = 9)]
        public List<LocalisedString> FullDescriptionLocalisedStrings { get; set; }

        /// <summary>
        /// Gets or sets the image URL.
        /// </summary>
        /// <value>
        /// The image URL.
        /// </value>
        [DataMember(Order = 10)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [DataMember(Order = 11)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        [DataMember(Order = 12)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the external reference.
        /// </summary>
        /// <value>
        /// The external reference.
        /// </value>
        [DataMember(Order = 13)]
        public string ExternalReference { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        [DataMember ( Order = 14 )]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the start date time.
        /// </summary>
        /// <value>
        /// The start date time.
        /// </value>
        [DataMember(Order = 15)]
        public DateTime? StartDateTime { get; set; }

        /// <summary>
        /// Gets or sets the end date time.
        /// </summary>
        /// <value>
        /// The end date time.
        /// </value>
        [DataMember(Order = 16)]
        public DateTime? EndDateTime { get; set; }

        /// <summary>
        /// Gets the created date time.
        /// </summary>
        /// <value>
        /// The created date time.
        /// </value>
        [DataMember(Order = 17)]
        public DateTime CreatedDateTime { get; private set; }

        /// <summary>
        /// Gets the last updated date time.
        /// </summary>
        /// <value>
        /// The last updated date time.
        /// </value>
        [DataMember(Order = 18)]
        public DateTime LastUpdatedDateTime { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Notice"/> class.
        /// </summary>
        public Notice()
        {
            // DataContractSerializer does not run this constructor when deserialising, so the
            // lists can still arrive null, which is why the Ensure methods exist. IsActive
            // defaults to true only for notices built in code.
            TitleLocalisedStrings = new List<LocalisedString>();
            SummaryLocalisedStrings = new List<LocalisedString>();
            FullDescriptionLocalisedStrings = new List<LocalisedString>();
            IsActive = true;
        }

        /// <summary>
        /// Set a localised title for the specified culture.
        /// </summary>
        /// <param name="cultureCode">The culture code e.g. "fr-FR".</param>
        /// <param name="title">The title for the notice for the specified culture.</param>
        /// <returns></returns>
        public Notice SetTitleLocalisedString(string cultureCode, string title)
        {
            // The list is ensured first because SetLocalisedString adds to it and would throw on
            // null.
            EnsureTitleLocalisedStrings();
            SetLocalisedString(TitleLocalisedStrings, cultureCode, title);
            // Returning this lets calls chain, e.g. SetTitleLocalisedString("fr-FR",
            // a).SetSummaryLocalisedString("fr-FR", b).
            return this;
        }

        /// <summary>
        /// Removes the title localised string for the specified culture.
        /// </summary>
        /// <param name="cultureCode">The culture code e.g. "fr-FR".</param>
        /// <returns></returns>
        public Notice RemoveTitleLocalisedString(string cultureCode)
        {
            // There is no Ensure call here, because RemoveLocalisedString returns early on a null
            // list.
            RemoveLocalisedString(TitleLocalisedStrings, cultureCode);
            return this;
        }

        /// <summary>
        /// Gets the title suitable for the given culture.
        /// </summary>
        /// <param name="cultureCode">The culture code.</param>
        /// <returns></returns>
        public string GetTitleForCulture(string cultureCode)
        {
            // Reading may replace a null list with an empty one, so each Get...ForCulture method
            // can change the object.
            EnsureTitleLocalisedStrings();
            return GetForCulture(TitleLocalisedStrings, cultureCode, Title);
        }

        /// <summary>
        /// Sets the summary localised string for the specified culture.
        /// </summary>
        /// <param name="cultureCode">The culture code.</param>
        /// <param name="title">The summary text.</param>
        /// <returns></returns>
        public Notice SetSummaryLocalisedString(string cultureCode, string title)
        {
            EnsureSummaryLocalisedStrings();
            SetLocalisedString(SummaryLocalisedStrings, cultureCode, title);
            return this;
        }

        /// <summary>
        /// Removes the summary localised string for the specified culture.
        /// </summary>
        /// <param name="cultureCode">The culture code .e.g. "fr-FR".</param>
        /// <returns></returns>
        public Notice RemoveSummaryLocalisedString(string cultureCode)
        {
            RemoveLocalisedString(SummaryLocalisedStrings, cultureCode);
            return this;
        }

        /// <summary>
        /// Gets the summary suitable for the given culture.
        /// </summary>
        /// <param name="cultureCode">The culture code.</param>
        /// <returns></returns>
        public string GetSummaryForCulture(string cultureCode)
        {
            EnsureSummaryLocalisedStrings();
            return GetForCulture(SummaryLocalisedStrings, cultureCode, Summary);
        }

        /// <summary>
        /// Sets the full description localised string for the specified culture.
        /// </summary>
        /// <param name="cultureCode">The culture code.</param>
        /// <param name="title">The full description for the notice for the specified culture.</param>
        /// <returns></returns>
        public Notice SetFullDescriptionLocalisedString(string cultureCode, string title)
        {
            EnsureFullDescriptionLocalisedStrings();
            SetLocalisedString(FullDescriptionLocalisedStrings, cultureCode, title);
            return this;
        }

        /// <summary>
        /// Removes the full description localised string for the specified culture.
        /// </summary>
        /// <param name="cultureCode">The culture code e.g. "fr-FR".</param>
        /// <returns></returns>
        public Notice RemoveFullDescriptionLocalisedString(string cultureCode)
        {
            RemoveLocalisedString(FullDescriptionLocalisedStrings, cultureCode);
            return this;
        }

        /// <summary>
        /// Gets the full description suitable for the given culture.
        /// </summary>
        /// <param name="cultureCode">The culture code.</param>
        /// <returns></returns>
        public string GetFullDescriptionForCulture(string cultureCode)
        {
            EnsureFullDescriptionLocalisedStrings();
            return GetForCulture(FullDescriptionLocalisedStrings, cultureCode, FullDescription);
        }

        private void EnsureTitleLocalisedStrings()
        {
            if (TitleLocalisedStrings == null)
            {
                TitleLocalisedStrings = new List<LocalisedString>();
            }
        }

        private void EnsureSummaryLocalisedStrings()
        {
            if (SummaryLocalisedStrings == null)
            {
                SummaryLocalisedStrings = new List<LocalisedString>();
            }
        }

        private void EnsureFullDescriptionLocalisedStrings()
        {
            if (FullDescriptionLocalisedStrings == null)
            {
                FullDescriptionLocalisedStrings = new List<LocalisedString>();
            }
        }

        /// <summary>
        /// Culture codes match ordinal and case-insensitively, so "fr-FR" and "FR-fr" share one
        /// entry. The first match is updated in place, otherwise a new entry is appended. A null
        /// culture code matches an entry whose code is null.
        /// </summary>
        private void SetLocalisedString(List<LocalisedString> localisedStrings, string cultureCode, string text)
        {
            LocalisedString localisedString =
                localisedStrings.FirstOrDefault(
                    l => string.Equals(l.CultureCode, cultureCode, StringComparison.OrdinalIgnoreCase));
            if (localisedString == null)
            {
                localisedStrings.Add(new LocalisedString {CultureCode = cultureCode, Text = text});
            }
            else
            {
                // A null text is stored as given, and GetForCulture then returns null instead of
                // the default text. To fall back to the default, remove the entry instead.
                localisedString.Text = text;
            }
        }

        private void RemoveLocalisedString(List<LocalisedString> localisedStrings, string cultureCode)
        {
            // Lists can be null after deserialisation, and then there is nothing to remove.
            if (localisedStrings == null)
            {
                return;
            }

            // Every matching entry is removed, duplicates included, so the getters fall back to
            // the non-localised text for that culture.
            localisedStrings.RemoveAll(
                         l => string.Equals(l.CultureCode, cultureCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// There is no parent-culture fallback, so "fr" does not match "fr-FR". Only a
        /// case-insensitive exact match returns localised text, otherwise defaultText is used.
        /// </summary>
        private string GetForCulture(List<LocalisedString> localisedStrings, string cultureCode, string defaultText)
        {
            // If the list arrived with duplicate culture codes, the first one wins.
            LocalisedString localisedString =
                localisedStrings.FirstOrDefault(
                    l => string.Equals(l.CultureCode, cultureCode, StringComparison.OrdinalIgnoreCase));
            if (localisedString != null)
            {
                // The entry is returned even when its text is null or empty, because the presence
                // of the entry decides, not its text.
                return localisedString.Text;
            }
            return defaultText;
        }
    }
}
