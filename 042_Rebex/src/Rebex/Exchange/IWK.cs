/*
 * Writes an FFJ as JBR's base content followed by an optional UpdatedItemIds list whose entries
 * are ItemId elements written by ZBR.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class IWK : XPR<FFJ>
	{
		JBR baseWriter;
		ZBR itemIdWriter;
		
		public IWK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static IWK CH(string elementName, string xmlNamespace)
		{
			IWK instance = NA.Z<IWK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new IWK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, FFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (value.BK!=null)
			{
				// The list wrapper is written with the fixed prefix "m" in the messages namespace,
				// while each ItemId is in the types namespace; an empty list still produces the
				// wrapper.
				writer.WriteStartElement("m", "UpdatedItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (UIK itemId in value.BK)
				{
					itemIdWriter = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdWriter.DH(writer, itemId);
				}
				writer.WriteEndElement();
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
