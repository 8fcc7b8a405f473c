#region using

using System;
using System.IO;

using System.Xml;
using System.Xml.Schema;

#endregion

namespace Melravik.Directa.Sdk.Xml
{
	internal static class XmlValidator
	{
		/// <summary>
		/// Validate an XmlDocument against a schema
		/// </summary>
		/// <param name="xDoc"></param>
		/// <param name="xsdPath"></param>
		public static void ValidateXml(XmlDocument xDoc, string xsdPath)
		{
			// Serializes the document and parses it again, so validation runs on the text rather
			// than the in-memory tree.
			ValidateXml(xDoc.OuterXml, xsdPath);
		}

		/// <summary>
		/// Validate an XML fragment against a schema
		/// </summary>
		/// <param name="xDoc"></param>
		/// <param name="xsdPath"></param>
		public static void ValidateXml(String xDoc, string xsdPath)
		{
			// build the settings for allowing schema
			var settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;

			// allow warnings, and allow the processing of schema constraits and identity constraits
			settings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings |
									   XmlSchemaValidationFlags.ProcessIdentityConstraints |
									   XmlSchemaValidationFlags.AllowXmlAttributes;

			// a custom resolver to use embedded files in the current assembly (i) Using the base XmlResolver can sometimes cause errors if the xsd file cannot be resolved
			// (ii) Doing so allows us to resolve the file in the assembly, rather than a relative path style uri (which is imposisble for this to do because of the dynamic ways in which this
			// project can be accessed (as seperately compiled web sites))

			settings.Schemas.XmlResolver = new XmlAssemblyResolver();

			// read the xsd file using the assemblyresolver (this will resolve all the xsd.includes::)
			settings.Schemas.Add(XmlAssemblyResolver.GetSchema(xsdPath));

			// the document itself must not resolve external entities
			var textReader = new XmlTextReader(new StringReader(xDoc)) { XmlResolver = null };

			//load the doc as a reader from the string
			using (var reader = XmlReader.Create(textReader, settings))
			{
				// just read the file, do we don't care about the xml results
				do
				{
					// validation performed while reading the xml
				} while (reader.Read());
			}
		}
		
	}
}
