#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

#endregion

namespace Melravik.Directa.Sdk.Xml
{
	/// <summary>
	/// xml document using xdocument
	/// </summary>
	internal class XBXmlElement : XElement
	{
		/// <summary>
		/// Element names are always placed in the bXML default namespace, so lookups must use that
		/// namespace too.
		/// </summary>
		public XBXmlElement(XBXmlElement other) : base(other)
		{
		}

		public XBXmlElement(String name) : base(XBXmlDocument.DefXmlns + name)
		{
		}

		public XBXmlElement(String name, Object content) : base(XBXmlDocument.DefXmlns + name, content)
		{
		}

		public XBXmlElement(String name, params Object[] content) : base(XBXmlDocument.DefXmlns + name, content)
		{
		}

		public XBXmlElement(String name, XBXmlElement content) : base(XBXmlDocument.DefXmlns + name, content)
		{
		}

		public XBXmlElement(String name, params XBXmlElement[] content) : base(XBXmlDocument.DefXmlns + name, content)
		{
		}

		// always create a new element
		public static XElement Create<T>(String name, Func<T> getValue)
		{
			return new XBXmlElement(name, getValue());
		}

		// create an element (only if test returns true)
		public static XElement CreateIf<T>(String name, bool test, Func<T> getValue)
		{
			if (!test)
			{
				return null;
			}
			return new XBXmlElement(name, getValue());
		}

		// call a function to create a value
		public static T CreateIf<T>(bool test, Func<T> getValue) where T : class
		{
			if (!test)
			{
				return default(T);
			}
			return getValue();
		}

		// calls function if the object is not null
		public static IEnumerable<XElement> CreateIf<T>(bool test, T obj, Func<T, IEnumerable<XElement>> notNull)
		{
			if (!test)
			{
				return null;
			}
			return notNull(obj);
		}

		// creates an element if the object is not null
		public static XElement CreateIf(bool test, Func<XElement> notNull)
		{
			if (!test)
			{
				return null;
			}
			return notNull();
		}

		// creates an element if the object is not null
		public static XElement CreateIf<T>(bool test, T obj, Func<T, XElement> notNull)
		{
			if (!test)
			{
				return null;
			}
			return notNull(obj);
		}

		// create an element with a function only if object is not null or string is not empty or null
		public static XElement CreateIfNotNull<T>(String name, Func<T> createElementFunc)
		{
			T item = createElementFunc();
			return CreateIfNotNull(name, item);
		}

		// create an element only if not empty or null
		public static XElement CreateIfNotNull<T>(String name, T item)
		{
			if (item == null)
			{
				return null;
			}
			if (item is string && String.IsNullOrEmpty(item as string))
			{
				return null;
			}
			var enumerable = item as IEnumerable;
			if (enumerable != null)
			{
				var collection = enumerable as ICollection;
				if (collection != null && collection.Count == 0)
				{
					return null;
				}
				// Covers enumerables that are not ICollection, such as lazy queries; note that
				// this consumes the first item, so a single-pass sequence would lose it when
				// written.
				IEnumerator enumerator = enumerable.GetEnumerator();
				if (!enumerator.MoveNext())
				{
					return null;
				}
			}
			return new XBXmlElement(name, item);
		}
	}
}
