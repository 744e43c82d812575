/*
 * Serializes an LOJ request: an optional wrapping element, the base fields written by QTK, then
 * the ConfigurationObject and PromptName values.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class FMK : XPR<LOJ>
	{
		private QTK baseSerializer;

		public FMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static FMK CH(string elementName, string xmlNamespace)
		{
			// The lookup key is the namespace, a slash and the element name; a null elementName
			// adds nothing, so the key ends in "/". Only a miss builds a new instance.
			FMK serializer = NA.Z<FMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, LOJ request)
		{
			// When ElementName is null, neither tag is written and the children land in the
			// caller's open element.
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.BC, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			ValueWriter.J(writer, request.OC, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
