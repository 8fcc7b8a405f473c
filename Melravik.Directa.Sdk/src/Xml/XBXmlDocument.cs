/*
 * Builds and reads bXML message documents on top of XDocument. The info and header constructors
 * create a bXML root that carries the namespace declarations and a Header or MessageInfo child
 * built by CreateHeader, and keep a reference to that root so AddBXmlBody can append body elements
 * after it. Create parses text instead, and LoadHeader reads the header values back into
 * MessageHeader and MessageInfo. Only documents built from a header or info, including the
 * parameterless one, have that root reference. Documents made by Create or from raw content do not
 * have it.
 */
#region using

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

#endregion

namespace Melravik.Directa.Sdk.Xml
{
	/// <summary>
	/// wrapper around an xml document for working with bxml
	/// </summary>
	internal class XBXmlDocument : XDocument
	{
		/// <summary>
		/// XBXmlElement qualifies every element name it creates with this namespace.
		/// </summary>
		public static readonly XNamespace DefXmlns = "http://www.melravik.com/Schemas";
		public static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

		/// <summary>
		/// Assigned only in the info constructor; AddBXmlBody appends to it.
		/// </summary>
		private XBXmlElement bxmlElement;

		/// <summary>
		/// Chains with a null header, which produces a bXML root with no Header or MessageInfo and
		/// leaves both properties null.
		/// </summary>
		public XBXmlDocument() : this((BXmlMessageHeader) null)
		{
		}

		/// <summary>
		/// Copies the given document but sets neither header property nor the root reference, so
		/// Create calls LoadHeader afterwards.
		/// </summary>
		public XBXmlDocument(XDocument document) : base(document)
		{
		}
		

		public XBXmlDocument(params Object[] content) : base(content)
		{
			MessageInfo = null;
			Declaration = new XDeclaration("1.0", "utf-8", "yes");
		}

		/// <summary>
		/// The info constructor runs first; when the argument is a header, its CreateHeader call
		/// has already set MessageHeader, and this line sets it again, including when it is null.
		/// </summary>
		public XBXmlDocument(BXmlMessageHeader messageHeader) : this((BXmlMessageInfo) messageHeader)
		{
			MessageHeader = messageHeader;
		}


		public XBXmlDocument(BXmlMessageInfo messageHeader)
		{
			// Must be assigned before CreateHeader runs, because CreateHeader reads it.
			MessageInfo = messageHeader;

			Declaration = new XDeclaration("1.0", "utf-8", "yes");

			// When CreateHeader returns null, no child is added, because LINQ to XML ignores null
			// content.
			bxmlElement = new XBXmlElement("bXML",
				new XAttribute("xmlns", "http://www.melravik.com/Schemas"),
				new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
				CreateHeader());
			Add(bxmlElement);
		}

		/// <summary>
		/// returns the xmlns attribute (this is from the root element)
		/// </summary>
		/// <returns>
		/// </returns>
		public static XAttribute XmlnsMelravikAttribute()
		{
			// Returns a new attribute on every call, matching the one placed on the root.
			return new XAttribute("xmlns", "http://www.melravik.com/Schemas");
		}

		/// <summary>
		/// Getting the namespace with xsi prefix (Required to set the namespace for the xsi prefix)
		/// </summary>
		/// <returns>
		/// </returns>
		public static XAttribute XmlnsXsiXmlSchemaAttribute()
		{
			return new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance");
		}

		/// <summary>
		/// returns an xml document given an xml string
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public static XBXmlDocument Create(String xml)
		{
			// XDocument.Parse throws an XmlException on malformed text.
			var doc = new XBXmlDocument(XDocument.Parse(xml));
			doc.LoadHeader();
			return doc;
		}

		public BXmlMessageHeader MessageHeader { get; private set; }
		public BXmlMessageInfo MessageInfo { get; private set; }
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
		/// Declared with new, these lookups run only through a reference typed as XBXmlDocument;
		/// through an XDocument or XContainer reference, the base methods run instead.
		/// </summary>
		public new IEnumerable<XElement> Elements(string name)
		{
			return XmlExtensions.BXmlElements(this, name);
		}

		public new IEnumerable<XElement> Descendants(string name)
		{
			return XmlExtensions.BXmlDescendants(this, name);
		}

		public new XElement Element(string name)
		{
			return XmlExtensions.BXmlElement(this, name);
		}

		public new XElement Element(params string[] names)
		{
			return XmlExtensions.BXmlElement(this, names);
		}

		/// <summary>
		/// Handles two shapes. A Header element sets both properties to a single object, a bare
		/// MessageInfo under the root sets only MessageInfo, and when neither is present both keep
		/// their previous values.
		/// </summary>
		public void LoadHeader()
		{
			XElement messageinfo;
			XElement headerElement = Element("bXML", "Header");
			if (headerElement != null)
			{
				// get the header information if it's there
				messageinfo = null;

				// Each Domain attribute is read with .Value, so a Credentials element without one
				// throws; Password is read through BXmlElementValue with string.Empty as the
				// fallback argument.
				var header = new BXmlMessageHeader
				{
					ToDomain = XmlExtensions.BXmlElement(headerElement, "To", "Credentials").Attribute("Domain").Value,
					ToIdentity = XmlExtensions.BXmlElement(headerElement, "To", "Credentials", "Identity").Value,
					ToPassword =
							XmlExtensions.BXmlElementValue(XmlExtensions.BXmlElement(headerElement, "To", "Credentials"), "Password", string.Empty),

					FromDomain = XmlExtensions.BXmlElement(headerElement, "From", "Credentials").Attribute("Domain").Value,
					FromIdentity = XmlExtensions.BXmlElement(headerElement, "From", "Credentials", "Identity").Value,
					FromPassword =
							XmlExtensions.BXmlElementValue(XmlExtensions.BXmlElement(headerElement, "From", "Credentials"), "Password", string.Empty),

					SenderDomain = XmlExtensions.BXmlElement(headerElement, "Sender", "Credentials").Attribute("Domain").Value,
					SenderIdentity = XmlExtensions.BXmlElement(headerElement, "Sender", "Credentials", "Identity").Value,
					SenderPassword =
							XmlExtensions
                            .BXmlElementValue(XmlExtensions.BXmlElement(headerElement, "Sender", "Credentials"), "Password", string.Empty)
				};

				// MessageInfo is optional inside Header; without it, DocumentType, SequenceNumber,
				// Version and CreatedDateTime stay null.
				messageinfo = XmlExtensions.BXmlElement(headerElement, "MessageInfo");
				if (messageinfo != null)
				{
					header.DocumentType = XmlExtensions.BXmlElementValue(messageinfo, "DocumentType", string.Empty);
					header.SequenceNumber = XmlExtensions.BXmlElementValue(messageinfo, "SequenceNo", string.Empty);
					header.CreatedDateTime = XmlExtensions.BXmlElementValue(messageinfo, "CreatedDateTime", (DateTime?) null);
					header.Version = XmlExtensions.BXmlElementValue(messageinfo, "Version", string.Empty);
				}

				MessageHeader = header;
				// The two properties refer to the same object whenever a Header was found.
				MessageInfo = MessageHeader;
			}
			else
			{
				// try getting message info
				messageinfo = Element("bXML", "MessageInfo");
				if (messageinfo != null)
				{
					// MessageHeader is left unchanged on this path.
					var header = new BXmlMessageInfo();
					header.DocumentType = XmlExtensions.BXmlElementValue(messageinfo, "DocumentType", string.Empty);
					header.SequenceNumber = XmlExtensions.BXmlElementValue(messageinfo, "SequenceNo", string.Empty);
					header.CreatedDateTime = XmlExtensions.BXmlElementValue(messageinfo, "CreatedDateTime", (DateTime?) null);
					header.Version = XmlExtensions.BXmlElementValue(messageinfo, "Version", string.Empty);
					MessageInfo = header;
				}
			}
		}


		public XmlDocument ConvertToXmlDocument()
		{
			var nsDoc = new XmlDocument();
			// The reader is disposed once the XmlDocument has loaded from it.
			using (XmlReader re = CreateReader())
			{
				nsDoc.Load(re);
			}
			return nsDoc;
		}

		/// <summary>
		/// The runtime type of MessageInfo picks the output. A header yields a full Header element,
		/// a plain info yields MessageInfo alone, and null yields nothing. CreatedDateTime is
		/// always written as the current UTC time, not taken from MessageInfo. Passwords and
		/// SequenceNo are left out when null or empty. For example, a header with SequenceNumber ""
		/// and ToPassword "" gives To credentials with no Password and a MessageInfo with no
		/// SequenceNo.
		/// </summary>
		private XElement CreateHeader()
		{
			if (MessageInfo == null)
			{
				return null;
			}
			if (MessageInfo is BXmlMessageHeader)
			{
				// This also sets MessageHeader while the constructor is running.
				MessageHeader = MessageInfo as BXmlMessageHeader;
				// Domain values must not be null, because XAttribute rejects a null value; the
				// header's parameterless constructor sets them to empty strings.
				return new XBXmlElement("Header",
					new XBXmlElement("To",
						new XBXmlElement("Credentials",
							new XAttribute("Domain", MessageHeader.ToDomain),
							new XBXmlElement("Identity", MessageHeader.ToIdentity),
							String.IsNullOrEmpty(MessageHeader.ToPassword) ? null : new XBXmlElement("Password", MessageHeader.ToPassword))),
					new XBXmlElement("From",
						new XBXmlElement("Credentials",
							new XAttribute("Domain", MessageHeader.FromDomain),
							new XBXmlElement("Identity", MessageHeader.FromIdentity),
							String.IsNullOrEmpty(MessageHeader.FromPassword) ? null : new XBXmlElement("Password", MessageHeader.FromPassword))),
					new XBXmlElement("Sender",
						new XBXmlElement("Credentials",
							new XAttribute("Domain", MessageHeader.SenderDomain),
							new XBXmlElement("Identity", MessageHeader.SenderIdentity),
							String.IsNullOrEmpty(MessageHeader.SenderPassword) ? null : new XBXmlElement("Password", MessageHeader.SenderPassword))),
					new XBXmlElement("MessageInfo",
						new XBXmlElement("Version", MessageHeader.Version),
							new XBXmlElement("CreatedDateTime", DateTime.UtcNow),
						XBXmlElement.CreateIfNotNull("SequenceNo", MessageHeader.SequenceNumber),
						new XBXmlElement("DocumentType", MessageHeader.DocumentType))
					);
			}
			if (MessageInfo != null)
			{
				return new XBXmlElement("MessageInfo",
					new XBXmlElement("Version", MessageInfo.Version),
					new XBXmlElement("CreatedDateTime", DateTime.UtcNow),
					XBXmlElement.CreateIfNotNull("SequenceNo", MessageInfo.SequenceNumber),
					new XBXmlElement("DocumentType", MessageInfo.DocumentType)
					);
			}
			return null;
		}
	}
}
