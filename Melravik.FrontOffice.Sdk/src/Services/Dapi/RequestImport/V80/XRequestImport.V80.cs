using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80
{
    /// <summary>
    /// Base class for form and item requests
    /// </summary>
    [Serializable]
    public abstract class ImportRequestBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportRequestBase"/> class.
        /// </summary>
        protected ImportRequestBase()
        {
            // HeaderFields starts as an empty collection so ToXml can call Serialize on it without
            // a null check; an empty collection serializes to nothing.
            this.HeaderFields = new FieldCollection();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportRequestBase"/> class.
        /// </summary>
        /// <param name="requestedByUserId">The user identifier.</param>
        public ImportRequestBase(string requestedByUserId)
            : this()
        {
            // Chains to the protected constructor first, so HeaderFields is already set before the
            // user identifier is stored.
            this.RequestedByUserId = requestedByUserId;
        }

        /// <summary>
        /// Gets or sets the your reference.
        /// </summary>
        /// <value>
        /// The your reference.
        /// </value>
        public string YourReference { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [automatic submit].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic submit]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoSubmit { get; set; }

        /// <summary>
        /// Gets or sets the requested by user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public string RequestedByUserId { get; set; }

        /// <summary>
        /// Gets or sets the header fields.
        /// </summary>
        /// <value>
        /// The header fields.
        /// </value>
        public FieldCollection HeaderFields { get; set; }

        /// <summary>
        /// Serializes to xml.
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            // The header values are fixed literals, so every message built here carries the same
            // routing identities, sequence number "1", document type "RequestImportInbound" and
            // version "8.0", which DeSerialize and ImportRequestFactory.Create insist on when
            // reading.
            var bXmlDocument = new XBXmlDocument(new BXmlMessageHeader
            {
                DocumentType = "RequestImportInbound",
                Version = "8.0",
                ToDomain = "Domain1",
                ToIdentity = "Directa",
                ToPassword = "password",
                FromDomain = "Test",
                FromIdentity = "Test",
                FromPassword = "password",
                SenderDomain = "Test",
                SenderIdentity = "Test",
                SenderPassword = "password",
                SequenceNumber = "1",
            });

            // The body has two siblings, RequestImport (reference and submit flag) and Request
            // (header plus the subclass element). A null returned by HeaderFields.Serialize is
            // dropped by LINQ to XML, so RequestHeader then holds only RequestedBy.
            bXmlDocument.AddBXmlBody(new XBXmlElement("RequestImport", new XBXmlElement("YourReference", this.YourReference),
                new XBXmlElement("AutoSubmit", this.AutoSubmit)),
                new XBXmlElement("Request", new XBXmlElement("RequestHeader",
                                        new XBXmlElement("RequestedBy", this.RequestedByUserId),
                                        this.HeaderFields.Serialize()),
                                        this.Serialize()));
            return bXmlDocument.ToString();
        }

        /// <summary>
        /// Each subclass returns its own element, FormRequest or ItemRequest, which becomes the
        /// last child of Request.
        /// </summary>
        internal abstract XBXmlElement Serialize();

        /// <summary>
        /// Receives the Request element, not the bXML root, so subclasses look for their own
        /// element directly beneath it.
        /// </summary>
        internal abstract void DeSerialize(XElement xBXmlElement);

        /// <summary>
        /// Deserializes the specified XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        protected void DeSerialize(string xml)
        {
            // Both header checks use ordinal comparison, so "requestimportinbound" or "8.00" is
            // rejected.
            var xbxmlDocument = XBXmlDocument.Create(xml);
            if (!xbxmlDocument.MessageHeader.DocumentType.Equals("RequestImportInbound", StringComparison.Ordinal))
            {
                throw new ArgumentException("Incorrect DocumentType '{0}' Expected 'RequestImportInbound'".FormatValue(xbxmlDocument.MessageHeader.DocumentType));
            }

            if (!xbxmlDocument.MessageHeader.Version.Equals("8.0", StringComparison.Ordinal))
            {
                throw new ArgumentException("Incorrect Version '{0}' Expected '8.0'".FormatValue(xbxmlDocument.MessageHeader.Version));
            }

            // Everything below is read relative to the bXML element, mirroring the layout ToXml
            // writes.
            var bXmlElement = xbxmlDocument.BXmlElement("bXML");

            bXmlElement.BXmlElementIfExistsElse("RequestImport", requestImport =>
            {
                // YourReference and AutoSubmit are both required here even though ToXml writes
                // them unconditionally; a missing one throws with its path. A non-boolean
                // AutoSubmit text makes the bool cast throw a FormatException.
                requestImport.BXmlElementIfExistsElse("YourReference", yourReference => this.YourReference = (string)yourReference, path =>
                {
                    throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                });

                requestImport.BXmlElementIfExistsElse("AutoSubmit", autoSubmit => this.AutoSubmit = (bool)autoSubmit, path =>
                {
                    throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                });
            },
            path =>
            {
                throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
            });

            bXmlElement.BXmlElementIfExistsElse("Request", request =>
            {
                request.BXmlElementIfExistsElse("RequestHeader", requestHeader =>
                {
                    requestHeader.BXmlElementIfExistsElse("RequestedBy", requestedBy => this.RequestedByUserId = (string)requestedBy, path =>
                    {
                        throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                    });
                    // Header fields are rebuilt from RequestHeader, replacing the collection set
                    // up by the constructor; a missing UserFields element yields an empty
                    // collection.
                    this.HeaderFields = FieldCollection.CreateFromXElement(requestHeader);
                }, path =>
                {
                    throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                });

                // The subclass part is read only after the header, and only when Request exists.
                this.DeSerialize(request);
            },
            path =>
            {
                throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
            });
        }

        /// <summary>
        /// Generic container class for form and item request fields, its a collection with fast indexers
        /// </summary>
        [Serializable]
        public class FieldCollection : IEnumerable<Field>
        {
            /// <summary>
            /// Kept as a list so Serialize writes fields in the order they were first set; lookup
            /// is a linear search, not an index.
            /// </summary>
            private List<Field> fields = new List<Field>();

            /// <summary>
            /// Sets the value of a field. Creates the field if it doesnt exist.
            /// </summary>
            /// <param name="code">The field code.</param>
            /// <param name="value">The field value.</param>
            /// <returns>This instance of FieldCollection</returns>
            public FieldCollection SetField(string code, string value)
            {
                // Codes match case-insensitively, so "Cost" and "COST" are the same field, and the
                // first stored spelling of the code is kept. A field with a null Code would make
                // Equals throw here.
                var field = this.fields.FirstOrDefault(f => f.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    // A new code goes to the end of the list, so its position fixes its place in
                    // the serialized output.
                    this.fields.Add(new Field(code, value));
                }
                else
                {
                    field.Value = value;
                }

                return this;
            }

            /// <summary>
            /// Removes the specified field.
            /// </summary>
            /// <param name="field">The field.</param>
            /// <returns>This instance of FieldCollection</returns>
            public FieldCollection Remove(Field field)
            {
                // Removal goes by reference, so only a Field taken from this collection is
                // removed; a Field that merely has the same code is not, and nothing happens.
                this.fields.Remove(field);
                return this;
            }

            /// <summary>
            /// Clears this instance of FieldCollection
            /// </summary>
            /// <returns>This instance of FieldCollection</returns>
            public FieldCollection Clear()
            {
                this.fields.Clear();

                return this;
            }

            /// <summary>
            /// Gets the count.
            /// </summary>
            /// <value>
            /// The count.
            /// </value>
            public int Count
            {
                get { return this.fields.Count; }
            }

            /// <summary>
            /// Creates an instance of FieldCollection from an XElement
            /// </summary>
            /// <param name="element">The element.</param>
            /// <returns>An instance of FieldCollection</returns>
            public static FieldCollection CreateFromXElement(XElement element)
            {
                var fieldCollection = new FieldCollection();
                // UserFields is optional; without it the collection stays empty. Inside it every
                // UserField must have FieldCode and SingleValueType/Value, or an ArgumentException
                // names the missing path.
                element.BXmlElementIfExists("UserFields", userFields =>
                {
                    foreach (XElement userField in userFields.BXmlElements("UserField"))
                    {
                        var fieldCode = userField.BXmlElement("FieldCode");
                        if (fieldCode == null)
                        {
                            throw new ArgumentException("Expected element '{0}' not found".FormatValue(userField.Path() + "/FieldCode"));
                        }

                        userField.BXmlElementIfExistsElse("SingleValueType", singleValueType =>
                        {
                            // Goes through SetField, so a code repeated in the XML, in any case,
                            // keeps only the last value.
                            singleValueType.BXmlElementIfExistsElse("Value", value => fieldCollection.SetField((string)fieldCode, (string)value), path =>
                            {
                                throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                            });
                        }, path =>
                        {
                            throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                        });
                    }
                });
                return fieldCollection;
            }

            /// <summary>
            /// Serialize this instance of FieldCollection to xml, set to null if no fields exist
            /// </summary>
            /// <returns>An instance of XElement</returns>
            public XElement Serialize()
            {
                // Returning null rather than an empty UserFields element lets callers pass the
                // result straight into an element constructor, where LINQ to XML ignores null
                // content.
                if (this.Count == 0)
                {
                    return null;
                }

                return new XBXmlElement("UserFields", this.fields.Select(field => new XBXmlElement(
                    "UserField",
                    new XBXmlElement("FieldCode", field.Code),
                    new XBXmlElement("SingleValueType", new XBXmlElement("Value", field.Value)))));
            }

            /// <summary>
            /// Gets the enumerator.
            /// </summary>
            /// <returns></returns>
            public IEnumerator<Field> GetEnumerator()
            {
                return this.fields.GetEnumerator();
            }

            /// <summary>
            /// Gets an enumerator for this instance of FieldCollection
            /// </summary>
            /// <returns>An enumerator for this instance of FieldCollection</returns>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.fields.GetEnumerator();
            }

            /// <summary>
            /// Indexer for the access of fields.
            /// </summary>
            /// <param name="index">The index of the field.</param>
            /// <returns>An instance of Field</returns>
            public Field this[int index]
            {
                get
                {
                    return this.fields[index];
                }
            }
        }

        /// <summary>
        /// Contains information about a field
        /// </summary>
        [Serializable]
        public class Field
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="Field"/> class.
            /// </summary>
            /// <param name="code">The code.</param>
            /// <param name="value">The value.</param>
            public Field(string code, string value)
            {
                this.Code = code;
                this.Value = value;
            }

            /// <summary>
            /// Gets or sets the code.
            /// </summary>
            /// <value>
            /// The code.
            /// </value>
            public string Code { get; set; }

            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            public string Value { get; set; }
        }
    }
}
