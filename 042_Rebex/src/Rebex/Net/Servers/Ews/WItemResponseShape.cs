/*
 * Writes the Order value of an OrderItemViewOptions as an enum element through EnumSerializer,
 * optionally inside a wrapper element; Create caches one instance per facHref and href.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews
{
    internal class WItemResponseShape : SoapEntity
    {
		public static WItemResponseShape Create(string href, string facHref)
		{
			WItemResponseShape x = CachedEntity.ObjectGet<WItemResponseShape>(facHref + "/" + href);
			if (x == null)
			{
				x = new WItemResponseShape(href, facHref);
				CachedEntity.ObjectSet(x);
			}
			return x;
		}
		public WItemResponseShape(string href, string facHref) : base(href, facHref)
		{
		}

		public void Write(XmlWriter w, OrderItemViewOptions ob)
		{
			// Without ns neither the start element nor its end element is written.
			if (ns != null)
			{
				w.WriteStartElement(Helper.GetXmlPrefix(HrefCompHref), ns, HrefCompHref);
			}

			EnumSerializer.Write(w, ob.Order, @"Order", @"http://schemas.microsoft.com/exchange/services/2006/types", EnumDefs.WOrderEnumDef);
			
			if (ns != null)
			{
				w.WriteEndElement();
			}
		}
    }
}
