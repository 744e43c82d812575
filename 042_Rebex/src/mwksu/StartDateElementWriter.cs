/*
 * Writes an item's fgchv value as a StartDate element, optionally wrapped in an outer element.
 * GetOrCreate reuses a writer keyed by namespace and name, and builds one and registers it through
 * lmidz when none is found.
 */
using System.Xml;
using Rebex.Mail;

namespace mwksu
{
	internal class StartDateElementWriter : bbjzz
	{
		public static StartDateElementWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			string hash = xmlNamespace + "/" + elementName;
			StartDateElementWriter builder = lmidz.lyuuo<StartDateElementWriter>(hash);
			if (builder == null)
			{
				builder = new StartDateElementWriter(elementName, xmlNamespace); lmidz.qaijf(builder);
			}

			return builder;
		}

		public StartDateElementWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, ybuuu item)
		{
			if (sbgtx != null)
			{
				writer.WriteStartElement(swsxd.jdgfl(gkxqy), sbgtx, gkxqy);
			}
			// This is written even when sbgtx is null and no wrapper element is open.
			kldet.ppmrj(writer, item.fgchv, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", pisfz.txvdr);
			if (sbgtx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
