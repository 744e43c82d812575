/*
 * Writes an XML element with no content when hktks is set; GetInstance reuses an instance found
 * under the namespace and name, otherwise builds a new one and passes it to eusok.dbujf.
 */
using System.Xml;
namespace jikdl
{
	internal class EmptyElementSerializer : lgvsz
	{
		public static EmptyElementSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is the namespace, a slash, then the name, so "urn:a" and "item" give
			// "urn:a/item".
			EmptyElementSerializer serializer = eusok.cxyuh<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(elementName, xmlNamespace);
				eusok.dbujf(serializer);
			}
			return serializer;
		}
		public EmptyElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
		public void Write(System.Xml.XmlWriter writer, llqce value)
		{
			// When hktks is null nothing is written at all.
			if (hktks != null)
			{
				writer.WriteStartElement(pdbrl.gmmpk(eeufl), hktks, eeufl);
			}
			if (hktks != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
