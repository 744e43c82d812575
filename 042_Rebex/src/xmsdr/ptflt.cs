/*
 * Gets or creates one shared ptflt per namespace and name through iwjhn, and writes an empty
 * element for it, or nothing when yapev is null.
 */
using System.Xml;

namespace xmsdr
{
	internal class ptflt : lirxq
	{
		public static ptflt fyegu(string name, string ns)
		{
			// The key joins ns and name with a slash, so ns "a" and name "b" look up "a/b".
			ptflt ptflt = iwjhn.dypxw<ptflt>(ns + "/" + name);
			if (ptflt == null)
			{
				ptflt = new ptflt(name, ns);
				iwjhn.obexm(ptflt);
			}

			return ptflt;
		}

		public ptflt(string name, string ns)
			: base(name, ns)
		{
		}

		public void fmsvs(XmlWriter xmlWriter, vdnee fieldValue)
		{
			if (yapev != null)
			{
				xmlWriter.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);
			}
			if (yapev != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
