/*
 * Looks up or creates a shared element name per namespace and local name, and writes it as an
 * empty XML element, writing nothing at all when the local name is null.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class EwsElementName : EwsQualifiedName
	{
		public static EwsElementName Get(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, so "a" and "b" give
			// "a/b".
			EwsElementName name = EwsNameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new EwsElementName(localName, namespaceUri);
				EwsNameCache.Register(name);
			}
			return name;
		}

		public EwsElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, EwsWriteContext context)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Uses the same check as the start so start and end tags always come as a pair.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
