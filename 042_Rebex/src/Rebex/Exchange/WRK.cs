/*
 * Writes a TFJ as an element whose content is whatever EWK writes, which is at most an Id child;
 * QWK uses it for each Room.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class WRK : XPR<TFJ>
	{
		EWK baseWriter;
		
		public WRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			// EWK is unnamed here so its Id child is not nested in an extra element.
			baseWriter = EWK.CH(null, xmlNamespace);
		}

		public static WRK CH(string elementName, string xmlNamespace)
		{
			WRK instance = NA.Z<WRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new WRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, TFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
