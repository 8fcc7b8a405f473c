#region using


#endregion

using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;


namespace Melravik.Directa.Sdk.Xml
{
	/// <summary>
	/// This provides a way to resolve XSD and inline map schema references for validation that can be found
	/// in the current assembly
	/// </summary>
	internal class XmlAssemblyResolver : XmlUrlResolver
	{
		private static readonly Assembly ResourceAssembly = Assembly.GetExecutingAssembly();

		private static string GetResourceName(string fileName)
		{
			// Resources are looked up under this fixed prefix, so the embedded schema files must
			// keep that resource path.
			return string.Format("Melravik.FrontOffice.Xml.Schemas.{0}", fileName);
		}

        /// <summary>
        /// Ease of use method to get an XmlSchema by the file name, read from the resources embedded in this assembly.
        /// </summary>
        /// <param name="fileName">The file name. e.g. "CatalogueSetup_v1.0.xsd" </param>
        /// <returns>a XmlSchema object</returns>
        public static XmlSchema GetSchema(string fileName)
        {
            Stream objStream = ResourceAssembly.GetManifestResourceStream(GetResourceName(fileName));
            if (objStream == null)
            {
                throw new ArgumentException(String.Format("Embedded schema document resource '{0}', does not exist", fileName));
            }
            XmlSchema schema = XmlSchema.Read(objStream, null);
            objStream.Dispose();
            // Adds the b prefix for the bXML namespace to the loaded schema's namespace
            // declarations.
            schema.Namespaces.Add("b", "http://www.melravik.com/Schemas");

            return schema;
        }

		public override object GetEntity(Uri absoluteUri,
			string role,
			Type ofObjectToReturn)
		{
			// Relative includes resolve against a file URI; only the file name is kept, so
			// included schemas must have unique names among the embedded resources.
			if (absoluteUri.IsFile)
			{
				string filename = Path.GetFileName(absoluteUri.AbsolutePath);

				// if the file is embedded in this assembly, return the embedded resource instead
				Stream result = ResourceAssembly.GetManifestResourceStream(GetResourceName(filename));
				// Falls back to normal resolution when no resource with that name is embedded.
				if (result != null)
				{
					return result;
				}
			}
			return base.GetEntity(absoluteUri, role, ofObjectToReturn);
		}
	}
}
