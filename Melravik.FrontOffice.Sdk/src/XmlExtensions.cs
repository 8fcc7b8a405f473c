/*
 * Extension helpers for reading and writing bXML with LINQ to XML. Most lookups qualify the given
 * local name with XBXmlDocument.DefXmlns. They return the child element, its text converted to a
 * type, or a supplied default or callback result when the child is absent. ElementValue and
 * IfElement use the name as given instead. GetXElements streams matching elements out of an
 * XmlReader one at a time rather than loading the whole document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using Melravik.FrontOffice.Sdk.Xml;

public static class XmlExtensions
{
    public static IEnumerable<XElement> BXmlElements(this XContainer container, string name)
    {
        return container.Elements(XBXmlDocument.DefXmlns + name);
    }

    public static IEnumerable<XElement> BXmlDescendants(this XContainer container, string name)
    {
        return container.Descendants(XBXmlDocument.DefXmlns + name);
    }
    /// <summary>
    /// Returns only the first direct child with that name, or null when there is none.
    /// </summary>
    public static XElement BXmlElement(this XContainer container, string name)
    {
        return container.Element(XBXmlDocument.DefXmlns + name);
    }

    public static void BXmlElementIfExists(this XContainer container, string name, Action<XElement> exists)
    {

        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element != null)
        {
            exists(element);
        }
    }

    /// <summary>
    /// Calls exists with the element, or notExists with the path the element was expected at.
    /// </summary>
    public static void BXmlElementIfExistsElse(this XElement container, string name, Action<XElement> exists, Action<string> notExists)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element != null)
        {
            exists(element);
        }
        else
        {
            notExists(container.Path() + "/" + name);
        }
    }

    /// <summary>
    /// The element's local names from the root down, e.g. "/bXML/Request/RequestHeader".
    /// </summary>
    public static string Path(this XElement element)
    {
        // AncestorsAndSelf runs from the element up to the root, so Reverse puts the root first;
        // namespaces are dropped and only local names are kept.
        return string.Concat(element.AncestorsAndSelf().Reverse().Select(e => "/" + e.Name.LocalName));
    }

    /// <summary>
    /// Walks down one child level per name; once a step finds nothing, current stays null and so
    /// does the result. With no names, the container itself comes back, or null if it is a
    /// document.
    /// </summary>
    public static XElement BXmlElement(this XContainer container, params string[] names)
    {
        XContainer current = container;
        foreach (string n in names)
        {
            if (current != null)
            {
                current = current.Element(XBXmlDocument.DefXmlns + n);
            }
        }
        return current as XElement;
    }


    /// <summary>
    /// The name is used as given, so a plain string matches only a child in no namespace, not one
    /// in the bXML namespace.
    /// </summary>
    public static string ElementValue(this XContainer container, string name, string defaultValue)
    {
        XElement element = container.Element(name);
        if (element != null)
        {
            // The string cast returns all descendant text joined together, so mixed content comes
            // back flattened.
            return (string)element;
        }
        return defaultValue;
    }


    public static T IfElement<T>(this XContainer container, string name, Func<XElement, T> getValue)
    {
        XElement element = container.Element(name);
        if (element != null)
        {
            return getValue(element);
        }
        return default(T);
    }

    public static void IfElement(this XContainer container, string name, Action<XElement> exists)
    {
        XElement element = container.Element(name);
        if (element != null)
        {
            exists(element);
        }
    }

    public static string BXmlElementValue(this XContainer container,string name, string defaultValue)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element != null)
        {
            return (string)element;
        }
        return defaultValue;
    }

    public static DateTime? BXmlElementValue(this XContainer container, string name, DateTime? defaultValue)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element != null)
        {
            // The cast parses XML Schema date text; malformed text throws FormatException rather
            // than returning defaultValue.
            return (DateTime?)element;
        }
        return defaultValue;
    }

    public static int? BXmlElementValue(this XContainer container, string name, int? defaultValue)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element != null)
        {
            // Parsed as an XML Schema integer; text such as "12.5" or an empty element throws
            // FormatException.
            return (int?)element;
        }
        return defaultValue;
    }

    /// <summary>
    /// There is no default here: the element must exist, because a missing one leaves element null
    /// and reading Value throws NullReferenceException.
    /// </summary>
    public static string BXmlElementValue(this XContainer container, string name)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        return element.Value;
    }

    public static string BXmlElementValue(this XContainer container, string name, string defaultValue, Func<XElement, string> elementExists)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element != null)
        {
            return elementExists(element);
        }
        return defaultValue;
    }

    /// <summary>
    /// Converts the element's text to T (or to the type a nullable T wraps) in the invariant
    /// culture; a missing element yields the default.
    /// </summary>
    public static T BXmlElementValue<T>(this XContainer container, string name, T defaultValue)
    {
        // For example, with T = int? and text "42", the text converts through int to 42. A missing
        // element gives defaultValue, while empty or non-numeric text throws FormatException from
        // Convert.ChangeType.
        return container.BXmlElementValue(name, defaultValue, element => (T)Convert.ChangeType(element.Value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), System.Globalization.CultureInfo.InvariantCulture));
    }

    public static T BXmlElementValue<T>(this XContainer container, string name, T defaultValue, Converter<XElement,T> converter)
    {
        XElement element = container.Element(XBXmlDocument.DefXmlns + name);
        if (element == null)
        {
            return defaultValue;
        }
        else
        {
            return converter(element);
        }
    }

    public static string ToXmlString(this bool value)
    {
        // bool.ToString gives "True" or "False"; lower-casing turns them into the xs:boolean
        // literals "true" and "false".
        return value.ToString().ToLower();
    }

    /// <summary>
    /// The element is written with no namespace, and WriteCData rejects text containing "]]&gt;"
    /// with ArgumentException.
    /// </summary>
    public static void WriteCDataElement(this XmlWriter writer, string elementName, string value)
    {
        writer.WriteStartElement(elementName);
        writer.WriteCData(value);
        writer.WriteEndElement();
    }

    public static IEnumerable<XElement> GetBXmlXElements(this XmlReader reader, string elementName)
    {
        return reader.GetXElements(XBXmlDocument.DefXmlns + elementName);
    }

    /// <summary>
    /// Lazily yields every matching element from the reader's current position onward, including
    /// one the reader already sits on. Matching compares reader.LocalName and the namespace, so a
    /// prefixed element matches too.
    /// </summary>
    public static IEnumerable<XElement> GetXElements(this XmlReader reader, XName elementName)
    {
        // Enumerating advances the caller's reader, so the sequence can be walked only once and
        // the reader stays wherever enumeration stopped.
        if((reader.NodeType == XmlNodeType.Element) && (reader.LocalName == elementName.LocalName) && (reader.NamespaceURI == elementName.NamespaceName))
        {
            using(XmlReader subReader = reader.ReadSubtree()) 
            {
                subReader.Read();
                yield return (XElement)XElement.ReadFrom(subReader); // returns the element and moves the
                // subreader to the first node after the element
            }
        }

        // Closing the subtree reader leaves the outer reader at the matched element's end (its end
        // tag, or the element itself when empty). Read then moves past it, so matches nested
        // inside a yielded element are not yielded again.
        while(!reader.EOF && reader.Read())
        {
            if((reader.NodeType == XmlNodeType.Element) && (reader.LocalName == elementName.LocalName) && (reader.NamespaceURI == elementName.NamespaceName))
            {
                using(XmlReader subReader = reader.ReadSubtree()) 
                {
                    subReader.Read();
                    yield return (XElement)XElement.ReadFrom(subReader); // returns the element and moves
                    // the subreader to the first node after the element
                }
            }
        }
    }
}
