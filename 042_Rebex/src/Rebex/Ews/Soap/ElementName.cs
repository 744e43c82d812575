/*
 * Reuses element names through a shared cache and writes each one as an empty element under its
 * namespace prefix.
 */
using System.Xml;
using Rebex.Net;

namespace Rebex.Ews.Soap
{
	internal class ElementName : XmlName
	{
		public static ElementName Get(string a, string m)
		{
			// The cache key is the second argument, a slash, then the first.
			ElementName elementName = NameCache.Find<ElementName>(m + "/" + a);
			if (elementName == null)
			{
				elementName = new ElementName(a, m);
				NameCache.Add(elementName);
			}
			return elementName;
		}

		public ElementName(string c, string a) : base(c, a)
		{
		}

		public void Write(XmlWriter j, WriterContext h)
		{
			// A null local name writes nothing.
			if (LocalName != null)
			{
				j.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				j.WriteEndElement();
			}
		}
	}
}
