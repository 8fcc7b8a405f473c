/*
 * Extends XElement so every element name is placed in the bXML default namespace DefXmlns. It adds
 * static factories that return null instead of an element when a condition is false or a value is
 * empty. Because XElement skips null content items, these factories can be written inline inside
 * nested constructor calls, as XBXmlDocument's header builder does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Xml
{
    internal class XBXmlElement : XElement
    {
        public XBXmlElement(XBXmlElement other) : base(other)
        {
        }

        public XBXmlElement(string name) : base(XBXmlDocument.DefXmlns + name)
        {
        }

        public XBXmlElement(string name, object content) : base(XBXmlDocument.DefXmlns + name, content)
        {
        }

        public XBXmlElement(string name, params object[] content) : base(XBXmlDocument.DefXmlns + name, content)
        {
        }

        public XBXmlElement(string name, XBXmlElement content) : base(XBXmlDocument.DefXmlns + name, content)
        {
        }

        public XBXmlElement(string name, params XBXmlElement[] content) : base(XBXmlDocument.DefXmlns + name, content)
        {
        }

        /// <summary>
        /// getValue is called immediately, and its result becomes the element content.
        /// </summary>
        public static XElement Create<T>(string name, Func<T> getValue)
        {
            return new XBXmlElement(name, getValue());
        }

        /// <summary>
        /// When test is false, getValue is never invoked, so it may rely on data that exists only
        /// when test holds.
        /// </summary>
        public static XElement CreateIf<T>(string name, bool test, Func<T> getValue)
        {
            return test == false ? null : new XBXmlElement(name, getValue());
        }

        public static T CreateIf<T>(bool test, Func<T> getValue) where T : class
        {
            return test == false ? default(T) : getValue();
        }

        public static IEnumerable<XElement> CreateIf<T>(bool test, T obj, Func<T, IEnumerable<XElement>> notNull)
        {
            return test == false ? null : notNull(obj);
        }

        public static XElement CreateIf(bool test, Func<XElement> notNull)
        {
            return test == false ? null : notNull();
        }

        public static XElement CreateIf<T>(bool test, T obj, Func<T, XElement> notNull)
        {
            return test == false ? null : notNull(obj);
        }

        public static XElement CreateIfNotNull<T>(string name, Func<T> createElementFunc)
        {
            T val = createElementFunc();
            return CreateIfNotNull(name, val);
        }

        /// <summary>
        /// Returns null for null, an empty string, an empty collection or a sequence with no first
        /// item. Anything else becomes content: "7" gives a SequenceNo element with text 7, while
        /// "" gives null. A non-empty string is also IEnumerable and passes the probe below.
        /// </summary>
        public static XElement CreateIfNotNull<T>(string name, T item)
        {
            if (item == null)
            {
                return null;
            }

            if (item is string && (string.IsNullOrEmpty(item as string)))
            {
                return null;
            }

            if (item is IEnumerable)
            {
                if (item is ICollection && (item as ICollection).Count == 0)
                {
                    return null;
                }

                // Sequences that are not collections are probed by moving to their first item, so
                // a single-pass or lazy sequence is started (and the probe disposed) here before
                // it is used as content.
                var enumerator = (item as IEnumerable).GetEnumerator();
                using (enumerator as IDisposable)
                if (enumerator.MoveNext() == false)
                {
                    return null;
                }
            }

            return new XBXmlElement(name, item);
        }
    }
}
