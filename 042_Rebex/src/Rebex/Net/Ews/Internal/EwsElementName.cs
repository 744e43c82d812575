/*
 * Caches element names and writes each one as an empty XML element with its namespace prefix.
 */
using System.Xml;

namespace Rebex.Net.Ews.Internal
{
	internal class EwsElementName : QualifiedNameBase
	{
		public static EwsElementName Get(string p0, string p1)
		{
			// The cache key is p1, a slash, then p0, so "a" and "b" give "b/a".
			EwsElementName elementName = NameCache.Find<EwsElementName>(p1 + "/" + p0);
			if (elementName == null)
			{
				elementName = new EwsElementName(p0, p1);
				NameCache.Add(elementName);
			}
			return elementName;
		}

		public EwsElementName(string p0, string p1) : base(p0, p1)
		{
		}

		public void WriteElement(XmlWriter p0, WriteContext p1)
		{
			// A null LocalName writes nothing.
			if (LocalName != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
			}
			if (LocalName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
