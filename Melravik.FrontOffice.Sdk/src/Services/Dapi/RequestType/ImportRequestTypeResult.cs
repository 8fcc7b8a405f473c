using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.RequestType
{
    /// <summary>
    /// List of Strings
    /// </summary>
    [Serializable]
    [CollectionDataContract ( Namespace="http://directa.melravik.com/DirectaApi/RequestType/", Name="ArrayOfString", ItemName="string" )]
    class RequestTypeImportResultArrayOfString : List<string>
    {
    }

    /// <summary>
    /// Result of importing a Request Type definition.
    /// </summary>
    [Serializable]
    [DataContract(Namespace="http://directa.melravik.com/DirectaApi/RequestType/")]
    public class ImportRequestTypeResult
    {
        /// <summary>
        /// Warnings arising from the parsing
        /// </summary>
        /// <value>
        /// The warnings.
        /// </value>
        [DataMember(Name="Warnings", Order=1)]
        RequestTypeImportResultArrayOfString WarningsField;

        /// <summary>
        /// Errors arising from the parsing.
        /// </summary>
        /// <value>
        /// The errors.
        /// </value>
        [DataMember(Name="Errors", Order=2)]
        RequestTypeImportResultArrayOfString ErrorsField;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportRequestTypeResult"/> class.
        /// </summary>
        public ImportRequestTypeResult ()
        {
            // The fields, not the properties, are the data members. They are typed as the
            // ArrayOfString collection contract so items go out as "string" elements. The
            // constructor is skipped on deserialisation, so a missing element leaves its field
            // null.
            WarningsField = new RequestTypeImportResultArrayOfString ();
            ErrorsField = new RequestTypeImportResultArrayOfString ();
        }

        /// <summary>
        /// Warnings arising from the parsing
        /// </summary>
        /// <value>
        /// The warnings.
        /// </value>
        public List<string> Warnings {
            // This returns the internal list itself, so changes made through it are kept and
            // serialised.
            get { return WarningsField; }
            // The items are copied into the field's own collection type rather than keeping the
            // caller's list, so later changes to that list are not seen. Assigning null sets the
            // field to null.
            set {
                if ( value == null ) {
                    WarningsField = null;
                } else {
                if ( WarningsField == null ) {
                    WarningsField = new RequestTypeImportResultArrayOfString ();
                }
                WarningsField.Clear();
                WarningsField.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Errors arising from the parsing.
        /// </summary>
        /// <value>
        /// The errors.
        /// </value>
        public List<string> Errors {
            // Errors follows the same rules as Warnings: the getter exposes the internal list, and
            // the setter copies the items or clears the field on null.
            get { return ErrorsField; }
            set {
                if ( value == null ) {
                    ErrorsField = null;
                } else {
                if ( ErrorsField == null ) {
                    ErrorsField = new RequestTypeImportResultArrayOfString ();
                }
                ErrorsField.Clear();
                ErrorsField.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Succeeded value, will be true if no severe errors.
        /// </summary>
        /// <value>
        ///   <c>true</c> if succeeded; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Order=3)]
        public bool Succeeded { get; set; }
    }
}
