/*
 * Looks up a SchemaElement under the key targetSchema + "/" + elementName, creating and
 * registering a new one when that lookup returns null, and writes it as an empty XML element.
 */
using System.Xml;
using System.Xml.XPath;

namespace ewnwp
{
	internal class SchemaElement : ewsdx
	{
		// prevents duplicit creation of same element type
		public static SchemaElement GetOrCreate(string elementName, string targetSchema)
		{
			SchemaElement result;

			if ((result = rlezu.oufux<SchemaElement>(targetSchema + "/" + elementName)) == null)
				rlezu.gxebf(result = new SchemaElement(elementName, targetSchema));

			return result;
		}

		public SchemaElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{

		}

		public void WriteElement(System.Xml.XmlWriter writer, lgbdg context)
		{
			if (dflue != null)
				writer.WriteStartElement(xfnry.siroo(oqxnw), dflue, oqxnw);

			// This repeats the dflue check so that the start and end tags stay paired, and nothing
			// is written when dflue is null.
			if (dflue != null)
				writer.WriteEndElement();
		}
	}
}
