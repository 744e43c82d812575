/*
 * Writes an MFJ as JBR's base content followed, when VK is set, by a UserConfiguration element in
 * the messages namespace whose contents come from FRK.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class SRK : XPR<MFJ>
	{
		JBR baseWriter;
		FRK userConfigurationWriter;
		
		public SRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static SRK CH(string elementName, string xmlNamespace)
		{
			SRK instance = NA.Z<SRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new SRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, MFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			// A null VK leaves only the base content; FRK's own children are in the types
			// namespace even though this element is not.
			if (value.VK!=null)
			{
				userConfigurationWriter = FRK.CH("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				userConfigurationWriter.DH(writer, value.VK);
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
