/*
 * Looks up a cached element name by namespace and local name, creating and registering one when
 * absent, and writes it as an empty element.
 */
namespace kjxap
{
	using System;
	using System.Xml;
	internal class CachedElementName: hpfhg
	{
		public static CachedElementName GetOrCreate(string localName, string namespaceUri)
		{
			CachedElementName a;
			// The key joins namespace and local name, e.g. "urn:a" and "b" give "urn:a/b".
			a = gvcrn.widmi<CachedElementName>(System.String.Concat(namespaceUri, "/", localName));
			if (a == null)
			{
				a = new CachedElementName(localName, namespaceUri);
				gvcrn.ebonl(a);
			}
			return a;
		}
		public CachedElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void WriteEmptyElement(XmlWriter writer, hsthp context)
		{
			// When oixsj is null, nothing is written.
			if (oixsj != null)
			{
				writer.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
			}
			if (oixsj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
