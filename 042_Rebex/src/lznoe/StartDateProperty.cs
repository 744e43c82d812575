/*
 * Finds or creates a start-date property keyed by namespace and name, and writes an item's value
 * as a StartDate element, optionally inside a wrapper element.
 */
using System.Xml;

namespace lznoe
{
	internal class StartDateProperty : obxte
	{
		public static StartDateProperty GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespaceUri, a slash and name; a null result means none was
			// found, so a new one is built and passed to qzkvc.ghwff.
			StartDateProperty property = qzkvc.ymuqp<StartDateProperty>(namespaceUri + "/" + name);
			if (property == null)
			{
				property = new StartDateProperty(name, namespaceUri);
				qzkvc.ghwff(property);
			}
			return property;
		}

		public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteValue(XmlWriter writer, hwaec item)
		{
			// The wrapper opens only when eflsk is non-null, and the same check below closes it.
			if (eflsk != null)
			{
				writer.WriteStartElement(xazjk.gvupz(wvgkm), eflsk, wvgkm);
			}
			flzet.egwyv(writer, item.ehcyj, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", uyrld.mkgxd);
			if (eflsk != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
