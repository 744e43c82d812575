/*
 * Returns a cached hpkgf for a scope and name, or creates one, and writes it as an empty XML
 * element.
 */
using System.Xml;
using Rebex.Net;

namespace ipedp
{
internal class hpkgf : uyxvg
{
	public static hpkgf tptut(string name, string scope)
	{
		// The key joins scope and name with a slash, e.g. "a" and "b" give "a/b".
		hpkgf instance = vgzlq.zyzqd<hpkgf>((scope + "/" + name));
		if (instance == null)
		{
			instance = new hpkgf(name, scope);
			vgzlq.crjte(instance);
		}
		return instance;
	}

	public hpkgf(string name, string scope)
		: base(name, scope)
	{
	}

	public void lghoz(XmlWriter writer, yrpbc context)
	{
		if (ncuvf != null)
		{
			// The element's prefix comes from idmpl.xaxsd(jrbjw), and nothing is written before
			// the end tag.
			writer.WriteStartElement(idmpl.xaxsd(jrbjw), ncuvf, jrbjw);
		}
		if (ncuvf != null)
		{
			writer.WriteEndElement();
		}
	}
}

}
