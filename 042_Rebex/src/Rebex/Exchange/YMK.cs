/*
 * Serializes a POJ request as an optional wrapping element holding the base fields written by QTK,
 * a ConfigurationObject value, and a PromptNames list. Each string in UC becomes a String element
 * in the types namespace.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class YMK : XPR<POJ>
	{
		private QTK baseSerializer;

		public YMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static YMK CH(string elementName, string xmlNamespace)
		{
			YMK serializer = NA.Z<YMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new YMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, POJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.BC, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			// A null UC omits PromptNames; an empty UC writes the element with no children, so
			// zero names give <m:PromptNames />.
			if (request.UC != null)
			{
				writer.WriteStartElement("m", "PromptNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string promptName in request.UC)
				{
					ValueWriter.J(writer, promptName, "String", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
