/*
 * Writes a QFJ response message as JBR's base content followed, when WJ is set, by a DelegateUser
 * element that HRK fills with the user id, permissions and settings.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class MRK : XPR<QFJ>
	{
		JBR baseWriter;
		HRK delegateUserWriter;
		
		public MRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			// Named null so the JBR content is not wrapped a second time inside this writer's
			// element.
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static MRK CH(string elementName, string xmlNamespace)
		{
			MRK instance = NA.Z<MRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new MRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, QFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (value.WJ!=null)
			{
				delegateUserWriter = HRK.CH("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/messages");
				delegateUserWriter.DH(writer, value.WJ);
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
