/*
 * Serializes an SGJ request as an optional wrapping element containing the base fields written by
 * QTK, a PersonaId element from HY written by ZBR, and an EmailAddress element from RD written by
 * CGR. Each is skipped when its value is null, and PersonaId always comes first.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class VMK : XPR<SGJ>
	{
		private QTK baseSerializer;
		private ZBR personaIdSerializer;
		private CGR emailAddressSerializer;

		public VMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static VMK CH(string elementName, string xmlNamespace)
		{
			VMK serializer = NA.Z<VMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new VMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, SGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.HY != null)
			{
				// Both children use the messages namespace, and their serializers are fetched by
				// name at each use rather than in the constructor.
				this.personaIdSerializer = ZBR.CH("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.personaIdSerializer.DH(writer, request.HY);
			}
			if (request.RD != null)
			{
				emailAddressSerializer = CGR.CH("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				emailAddressSerializer.DH(writer, request.RD);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
