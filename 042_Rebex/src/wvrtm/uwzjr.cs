/*
 * Gets or creates one shared instance for each namespace and name, and writes it as an empty XML
 * element.
 */
using System.Xml;

namespace wvrtm
{
	internal class uwzjr : ncnvr
	{
		public static uwzjr vpnca(string name, string ns)
		{
			// Lookup key is namespace, slash, name, e.g. "urn:x" and "item" give "urn:x/item".
			uwzjr element = oqtuw.trnbg<uwzjr>(ns + "/" + name);
			if (element == null)
			{
				element = new uwzjr(name, ns);
				oqtuw.phrva(element);
			}
			return (element);
		}

		public uwzjr(string name, string ns)
			: base(name, ns)
		{

		}

		public void sgfgm(XmlWriter writer, velff context)
		{
			if (ecksa != null)
			{
				writer.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);
			}

			if (ecksa != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
