/*
 * Serializes a KGJ request as an optional wrapping element holding the base fields written by QTK,
 * followed by an ExternalDirectoryObjectId value from AY.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class UMK : XPR<KGJ>
	{
		private QTK baseSerializer;

		public UMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static UMK CH(string elementName, string xmlNamespace)
		{
			UMK serializer = NA.Z<UMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new UMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, KGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			// The base fields are written before ExternalDirectoryObjectId, which is passed to
			// ValueWriter.J on every call.
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.AY, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
