/*
 * Keeps one shared instance per name and namespace, creating and registering it with skizu when
 * none is found, and writes an empty element when zgslt is set.
 */
using System.Xml;

namespace mzyzs {
internal class CachedElementName : pibhm
{
	public static CachedElementName GetOrCreate(string name, string ns) {
		// The key joins namespace and name, so name "item" in namespace "urn:a" gives
		// "urn:a/item".
		CachedElementName cached = skizu.juqcm<CachedElementName>(ns + "/" + name);
		if (cached == null) {
			cached = new CachedElementName(name, ns);
			skizu.hjpzy(cached);
		}
		return cached;
	}

	public CachedElementName(string name, string ns) : base(name, ns) {
	}

	public void WriteTo(System.Xml.XmlWriter writer, bykff context)
	{
		if (zgslt != null)
		{
			writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
		}
		if (zgslt != null)
		{
			writer.WriteEndElement();
		}
	}
}
}
