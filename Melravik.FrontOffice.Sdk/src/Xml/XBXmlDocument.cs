/*
 * Builds and reads bXML messages as LINQ to XML documents. Each has a root bXML element in the
 * DefXmlns namespace whose first child is either a full Header, with To, From and Sender
 * credentials plus MessageInfo, or a bare MessageInfo. Constructing from a BXmlMessageInfo or
 * BXmlMessageHeader writes that header and keeps the root, so body elements can be appended with
 * AddBXmlBody. Create parses incoming text, and LoadHeader reads MessageHeader and MessageInfo
 * back out of it. String-named lookups are routed to the BXml extension helpers, and
 * ConvertToXmlDocument hands the result to XmlDocument-based code such as XmlValidator.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Xml
{
    internal class XBXmlDocument : XDocument
    {
        public static readonly XNamespace DefXmlns = "http://www.melravik.com/Schemas";
        public static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Root bXML element. Only the BXmlMessageInfo constructor, and the header constructor
        /// chained to it, set this field, so AddBXmlBody works only on documents built that way and
        /// not on ones from Create or the other constructors.
        /// </summary>
        private XBXmlElement bxmlElement;

        public XBXmlDocument()
        {
        }

        public XBXmlDocument(XDocument document) : base(document)
        {
        }

        /// <summary>
        /// Takes the caller's content as given and adds only the UTF-8 standalone declaration;
        /// MessageInfo stays null.
        /// </summary>
        public XBXmlDocument(params object[] content)
            : base(content)
        {
            MessageInfo = null;
            Declaration = new XDeclaration("1.0", "utf-8", "yes");
        }

        /// <summary>
        /// Chains to the BXmlMessageInfo constructor, whose CreateHeader call detects the header
        /// subtype and emits the full credentials Header rather than a bare MessageInfo.
        /// </summary>
        public XBXmlDocument(BXmlMessageHeader messageHeader) : this((BXmlMessageInfo) messageHeader)
        {
            MessageHeader = messageHeader;
        }

        public XBXmlDocument(BXmlMessageInfo messageHeader)
        {
            // This must be set before CreateHeader runs below, because CreateHeader decides what
            // to emit from this value.
            MessageInfo = messageHeader;

            Declaration = new XDeclaration("1.0", "utf-8", "yes");
            // The root is named in DefXmlns through XBXmlElement, and the explicit xmlns attribute
            // matches it, so the serialized text declares that default namespace; the xsi prefix
            // is declared alongside it. If CreateHeader returns null, that content is dropped and
            // the root gets no header child.
            bxmlElement = new XBXmlElement("bXML",
                                           new XAttribute("xmlns", "http://www.melravik.com/Schemas"),
                                           new XAttribute(XNamespace.Xmlns + "xsi",
                                                          "http://www.w3.org/2001/XMLSchema-instance"),
                                           CreateHeader());
            Add(bxmlElement);
        }

        public BXmlMessageHeader MessageHeader { get; private set; }
        public BXmlMessageInfo MessageInfo { get; private set; }

        public static XAttribute XmlnsMelravikAttribute()
        {
            return new XAttribute("xmlns", "http://www.melravik.com/Schemas");
        }

        public static XAttribute XmlnsXsiXmlSchemaAttribute()
        {
            return new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance");
        }

        public static XBXmlDocument Create(string xml)
        {
            // Parse builds a plain XDocument, the copy constructor turns it into this type, and
            // LoadHeader then fills the header properties. The parsed root is not stored in
            // bxmlElement.
            var doc = new XBXmlDocument(Parse(xml));
            doc.LoadHeader();
            return doc;
        }

        public void AddBXmlBody(XBXmlElement element)
        {
            bxmlElement.Add(element);
        }

        public void AddBXmlBody(params XBXmlElement[] element)
        {
            bxmlElement.Add(element);
        }

        public void AddBXmlBody(params XElement[] element)
        {
            bxmlElement.Add(element);
        }

        /// <summary>
        /// A string argument binds to these overloads rather than XContainer's XName ones, so the
        /// lookup goes through the BXml extension helpers. Through an XDocument-typed reference,
        /// the base methods run instead.
        /// </summary>
        public IEnumerable<XElement> Elements(string name)
        {
            return this.BXmlElements(name);
        }

        public IEnumerable<XElement> Descendants(string name)
        {
            return this.BXmlDescendants(name);
        }

        /// <summary>
        /// Hides XContainer.Element, so this version is used only when the variable is typed as
        /// XBXmlDocument.
        /// </summary>
        public new XElement Element(string name)
        {
            return this.BXmlElement(name);
        }

        public XElement Element(params string[] names)
        {
            return this.BXmlElement(names);
        }

        public void LoadHeader()
        {
            XElement msgElem = null;
            // The full Header is tried first. When it is found, its nested MessageInfo is read
            // too, and the method returns before reaching the bare-MessageInfo path below.
            XElement header = this.BXmlElement("bXML", "Header");

            if (header != null)
            {
                var mh = new BXmlMessageHeader();

                // Password falls back to an empty string when absent. Domain and Identity are
                // dereferenced directly, so each Credentials block is expected to carry both.
                mh.ToDomain = header.BXmlElement("To", "Credentials").Attribute("Domain").Value;
                mh.ToIdentity = header.BXmlElement("To", "Credentials", "Identity").Value;
                mh.ToPassword = header.BXmlElement("To", "Credentials").BXmlElementValue("Password", string.Empty);

                mh.FromDomain = header.BXmlElement("From", "Credentials").Attribute("Domain").Value;
                mh.FromIdentity = header.BXmlElement("From", "Credentials", "Identity").Value;
                mh.FromPassword = header.BXmlElement("From", "Credentials").BXmlElementValue("Password", string.Empty);

                mh.SenderDomain = header.BXmlElement("Sender", "Credentials").Attribute("Domain").Value;
                mh.SenderIdentity = header.BXmlElement("Sender", "Credentials", "Identity").Value;
                mh.SenderPassword = header.BXmlElement("Sender", "Credentials").BXmlElementValue("Password", string.Empty);

                msgElem = header.BXmlElement("MessageInfo");

                if (msgElem != null)
                {
                    mh.DocumentType = msgElem.BXmlElementValue("DocumentType", string.Empty);
                    mh.SequenceNumber = msgElem.BXmlElementValue("SequenceNo", string.Empty);
                    // A missing CreatedDateTime element leaves a null DateTime?.
                    mh.CreatedDateTime = msgElem.BXmlElementValue("CreatedDateTime", default(System.DateTime?));
                    mh.Version = msgElem.BXmlElementValue("Version", string.Empty);
                }

                // Both properties point at the same object, so readers of MessageInfo see the
                // header's version, sequence and document type.
                MessageHeader = mh;
                MessageInfo = MessageHeader;
                return;
            }

            // Reached only when there is no Header. A message with bXML/MessageInfo but no Header
            // sets MessageInfo and leaves MessageHeader null. If neither element exists, both
            // properties keep their earlier values, which are null after Create.
            msgElem = this.BXmlElement("bXML", "MessageInfo");
            if (msgElem != null)
            {
                var msgInfo = new BXmlMessageInfo();
                msgInfo.DocumentType = msgElem.BXmlElementValue("DocumentType", string.Empty);
                msgInfo.SequenceNumber = msgElem.BXmlElementValue("SequenceNo", string.Empty);
                msgInfo.CreatedDateTime = msgElem.BXmlElementValue("CreatedDateTime", default(System.DateTime?));
                msgInfo.Version = msgElem.BXmlElementValue("Version", string.Empty);
                MessageInfo = msgInfo;
            }
        }

        public XmlDocument ConvertToXmlDocument()
        {
            var doc = new XmlDocument();

            // CreateReader streams the LINQ tree into the XmlDocument, and the using block
            // disposes the reader once loading finishes.
            using (var reader = CreateReader())
            {
                doc.Load(reader);
            }

            return doc;
        }

        private XElement CreateHeader()
        {
            // Returning null adds no content to the root, so a document without message info has
            // no header element.
            if (MessageInfo == null)
            {
                return null;
            }

            if (MessageInfo is BXmlMessageHeader)
            {
                // Assigning MessageHeader here means a header passed through the BXmlMessageInfo
                // constructor also fills MessageHeader. Each Password element is omitted when its
                // value is null or empty, because a null content item adds nothing.
                // CreatedDateTime is stamped with the current UTC time rather than taken from the
                // stored value. SequenceNo is omitted when null or empty, through CreateIfNotNull.
                MessageHeader = MessageInfo as BXmlMessageHeader;
                return new XBXmlElement("Header", 
                    new XBXmlElement("To", 
                        new XBXmlElement("Credentials",
                            new XAttribute("Domain", MessageHeader.ToDomain),
                            new XBXmlElement("Identity", MessageHeader.ToIdentity),
                            string.IsNullOrEmpty(MessageHeader.ToPassword) ? null : new XBXmlElement("Password", MessageHeader.ToPassword))),
                    new XBXmlElement("From", 
                        new XBXmlElement("Credentials",
                            new XAttribute("Domain", MessageHeader.FromDomain),
                            new XBXmlElement("Identity", MessageHeader.FromIdentity),
                            string.IsNullOrEmpty(MessageHeader.FromPassword) ? null : new XBXmlElement("Password", MessageHeader.FromPassword))),
                    new XBXmlElement("Sender", 
                        new XBXmlElement("Credentials",
                            new XAttribute("Domain", MessageHeader.SenderDomain),
                            new XBXmlElement("Identity", MessageHeader.SenderIdentity),
                            string.IsNullOrEmpty(MessageHeader.SenderPassword) ? null : new XBXmlElement("Password", MessageHeader.SenderPassword))),
                    new XBXmlElement("MessageInfo",
                        new XBXmlElement("Version", MessageHeader.Version),
                        new XBXmlElement("CreatedDateTime", System.DateTime.UtcNow),
                        XBXmlElement.CreateIfNotNull("SequenceNo", MessageHeader.SequenceNumber),
                        new XBXmlElement("DocumentType", MessageHeader.DocumentType)));
            }

            if (MessageInfo != null)
            {
                // A plain BXmlMessageInfo produces only the MessageInfo block, with the same
                // timestamp and SequenceNo rules used inside Header.
                return new XBXmlElement("MessageInfo",
                    new XBXmlElement("Version", MessageInfo.Version),
                    new XBXmlElement("CreatedDateTime", System.DateTime.UtcNow),
                    XBXmlElement.CreateIfNotNull("SequenceNo", MessageInfo.SequenceNumber),
                    new XBXmlElement("DocumentType", MessageInfo.DocumentType));
            }
            return null;
        }
    }
}
