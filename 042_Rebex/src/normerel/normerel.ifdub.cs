/*
 * Looks up or creates XML element definitions keyed by namespace and name, and writes an element
 * with no content.
 */
using System.Xml;
namespace normerel
{
	internal class XmlElementDefinition : jefez
	{
		public static XmlElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// Key example: name "item" and namespaceUri "urn:x" give "urn:x/item".
			var definition = uluje.rvtto<XmlElementDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new XmlElementDefinition(name, namespaceUri);
				uluje.kytyd(definition);
			}
			return definition;
		}
		public XmlElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		public void WriteEmpty(XmlWriter writer, uyfoh context)
		{
			// Nothing is written when ljved is null.
			if (ljved != null)
			{
				writer.WriteStartElement(ktcpa.dyktl(ngpmx), ljved, ngpmx);
			}
			if (ljved != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
