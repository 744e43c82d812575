/*
 * Writes a DDJ as JBR's base content followed, when JJ is set, by an AlternateId element in the
 * messages namespace whose content XRK writes.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class VRK : XPR<DDJ>
	{
		JBR baseWriter;
		XRK alternateIdWriter;
		
		public VRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static VRK CH(string elementName, string xmlNamespace)
		{
			VRK instance = NA.Z<VRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new VRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, DDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (value.JJ!=null)
			{
				// Here XRK gets a real name, unlike QRK's unnamed XRK base writer, so the same XRK
				// content appears wrapped in AlternateId.
				alternateIdWriter = XRK.CH("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				alternateIdWriter.DH(writer, value.JJ);
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
