/*
 * Element names are cached by namespace and local name and created on first request, and each name
 * can write itself as an empty XML element.
 */
using System;
using System.Xml;

namespace hxvox
{
	internal class XmlElementName : jnoqu
	{
		public static XmlElementName GetOrCreate(System.String localName, System.String namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, e.g. "urn:a/item".
			hxvox.XmlElementName name = hxvox.scokv.znffo<XmlElementName>(namespaceUri + "/" + localName);
			if (null == name)
			{
				name = new XmlElementName(localName, namespaceUri);
				hxvox.scokv.mtubg(name);
			}
			return name;
		}

		#region Data Constructors
		public XmlElementName(System.String localName, System.String namespaceUri)
			: base(localName, namespaceUri)
		{
		}
		#endregion

		public void WriteEmptyElement(System.Xml.XmlWriter writer, hxvox.ffzci context)
		{
			if (null != bfvkn)
			{
				writer.WriteStartElement(frebl.vwzpw(eqzhj), bfvkn, eqzhj);
			}
			// The same check as the start tag keeps start and end tags paired.
			if (null != bfvkn)
			{
				writer.WriteEndElement();
			}
		}
	}
}
