/*
 * Serializes an RGJ request as an optional wrapping element holding the base fields written by
 * QTK, a Properties list of String elements taken from FF, and an Identity value. Each property
 * string goes through ValueWriter.J in turn inside the Properties element.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class GMK : XPR<RGJ>
	{
		private QTK baseSerializer;

		public GMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static GMK CH(string elementName, string xmlNamespace)
		{
			GMK serializer = NA.Z<GMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, RGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// A null FF omits Properties; an empty FF writes an empty element, so zero strings
			// give <m:Properties />.
			if (request.FF != null)
			{
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string property in request.FF)
				{
					ValueWriter.J(writer, property, "String", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement();
			}
			ValueWriter.J(writer, request.NY, "Identity", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
