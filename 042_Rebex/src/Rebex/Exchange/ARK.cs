/*
 * Writes a VFJ as an element holding SmtpAddress, ResponseCode and MessageText children from the
 * types namespace, in that order; TRK calls it once per invalid recipient.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class ARK : XPR<VFJ>
	{
		
		public ARK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static ARK CH(string elementName, string xmlNamespace)
		{
			ARK instance = NA.Z<ARK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new ARK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, VFJ value)
		{
			// A null ElementName opens no wrapper, so the three children land inside whatever
			// element the caller has open.
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.J(writer, value.R, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.J, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.D, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
