/*
 * Serializes a GOJ request as an optional wrapping element containing the base fields written by
 * QTK, an ItemId element from VC written by ZBR in the messages namespace, and a DialString value
 * from XC.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class NMK : XPR<GOJ>
	{
		private QTK baseSerializer;
		private ZBR itemIdSerializer;

		public NMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static NMK CH(string elementName, string xmlNamespace)
		{
			NMK serializer = NA.Z<NMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, GOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// ItemId is omitted when VC is null, while DialString below is passed to ValueWriter.J
			// on every call.
			if (request.VC != null)
			{
				this.itemIdSerializer = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemIdSerializer.DH(writer, request.VC);
			}
			ValueWriter.J(writer, request.XC, "DialString", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
