/*
 * Describes an XML element written with no content, looked up by namespace and local name and
 * registered on a miss, then written as a bare start and end tag.
 */
using System.Security;
using System.Xml;
using Rebex.Net;

namespace normerel
{
	internal class EmptyElementDefinition : jefez
	{
		public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// Key joins namespace URI and local name with a slash.
			EmptyElementDefinition definition = uluje.rvtto<EmptyElementDefinition>(namespaceUri + "\x002f" + localName);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(localName, namespaceUri);
				uluje.kytyd(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, talqd context)
		{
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
