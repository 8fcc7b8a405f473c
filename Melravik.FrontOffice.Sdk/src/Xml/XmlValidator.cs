/*
 * Validates XML text against an XSD schema embedded in this assembly. XmlAssemblyResolver loads a
 * named schema from the manifest resources, and also serves file-based includes or imports from
 * those resources, so related schemas resolve without files on disk. XmlValidator reads the whole
 * document through a schema-validating reader, which throws at the first validation error.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Melravik.FrontOffice.Sdk.Xml
{
    internal class XmlAssemblyResolver : XmlUrlResolver
    {
        private static Assembly ResourceAssembly = Assembly.GetExecutingAssembly();

        private static string GetResourceName(string fileName)
        {
            return string.Format("Melravik.FrontOffice.Xml.Schemas.{0}", fileName);
        }

        public static XmlSchema GetSchema(string fileName)
        {
            // The resource name is the fixed prefix plus fileName, so fileName must match the
            // embedded schema's file name exactly; otherwise an ArgumentException is thrown.
            var schemaStream = ResourceAssembly.GetManifestResourceStream(GetResourceName(fileName));

            if (schemaStream == null)
            {
                throw new System.ArgumentException(string.Format("Embedded schema document resource '{0}', does not exist", fileName));
            }

            var schema = XmlSchema.Read(schemaStream, null);
            schemaStream.Dispose();
            schema.Namespaces.Add("b", "http://www.melravik.com/Schemas");
            return schema;
        }

        public override object GetEntity(System.Uri absoluteUri, string role, System.Type ofObjectToReturn)
        {
            // Only the file name of a file URI is kept, so a schema referenced beside the base
            // schema maps to the embedded resource of that name. Other URIs, and names with no
            // matching resource, go to XmlUrlResolver.
            if (absoluteUri.IsFile)
            {
                string file = Path.GetFileName(absoluteUri.AbsolutePath);
                var stream = ResourceAssembly.GetManifestResourceStream(GetResourceName(file));

                if (stream != null)
                {
                    return stream;
                }
            }

            return base.GetEntity(absoluteUri, role, ofObjectToReturn);
        }
    }

    internal static class XmlValidator
    {
        public static void ValidateXml(XmlDocument xDoc, string xsdPath)
        {
            // Re-serializes the DOM through OuterXml and validates that text.
            ValidateXml(xDoc.OuterXml, xsdPath);
        }

        public static void ValidateXml(string xDoc, string xsdPath)
        {
            var settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings |
                                       XmlSchemaValidationFlags.ProcessIdentityConstraints |
                                       XmlSchemaValidationFlags.AllowXmlAttributes;
            // The resolver must be set before Add, because adding the schema resolves its includes
            // and imports through the set's resolver.
            settings.Schemas.XmlResolver = new XmlAssemblyResolver();
            settings.Schemas.Add(XmlAssemblyResolver.GetSchema(xsdPath));

            // The inner reader has its resolver cleared, so the document's own external references
            // are not fetched. Reading to the end drives validation, and with no
            // ValidationEventHandler attached an error surfaces as an
            // XmlSchemaValidationException.
            using (XmlReader reader = XmlReader.Create(new XmlTextReader(new StringReader(xDoc)) { XmlResolver = null }, settings))
            {
                while (reader.Read()) ;
            }
        }
    }
}
