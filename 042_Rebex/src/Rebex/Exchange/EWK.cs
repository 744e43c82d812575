/*
 * Writes a ZFJ as an element whose only possible child is an Id written by CGR from value.R; WRK
 * inlines it as the content of each Room.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class EWK : XPR<ZFJ>
	{
		CGR addressWriter;
		
		public EWK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static EWK CH(string elementName, string xmlNamespace)
		{
			EWK instance = NA.Z<EWK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new EWK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, ZFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			// A null R leaves the element empty, or writes nothing at all when ElementName is null
			// as well.
			if (value.R!=null)
			{
				addressWriter = CGR.CH("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
				addressWriter.DH(writer, value.R);
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
