/*
 * Returns shared element instances from XmlNameCache, creating and caching one on a miss, and
 * writes each as a start tag closed at once, with no content.
 */
using System.Xml;
using Rebex.Net;

namespace Rebex.Net.Ews
{
	internal class EmptyXmlElement : XmlElementBase
	{
		public static EmptyXmlElement Get(string p0, string p1)
		{
			EmptyXmlElement e = XmlNameCache.Find<EmptyXmlElement>(p1 + "/" + p0);

			if(e == null)
			{
				e = new EmptyXmlElement(p0, p1);
				XmlNameCache.Add(e);
			}

			return e;
		}

		public EmptyXmlElement(string p0, string p1) : base(p0, p1) { }

		public void Write(global::System.Xml.XmlWriter p0, XmlWriteContext p1)
		{
			if(LocalName != null)
			{
				p0.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// A null LocalName writes nothing; otherwise this closes the tag just opened.
			if(LocalName != null) p0.WriteEndElement();
		}
	}
}
