/*
 * Serializes an HOJ request: an optional wrapping element, the base fields written by QTK, then
 * ConfigurationObject, PromptName and AudioData in the messages namespace. The three values are
 * passed to ValueWriter.J on every call in this fixed order, so the XML children follow it.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class CMK : XPR<HOJ>
	{
		private QTK baseSerializer;

		public CMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static CMK CH(string elementName, string xmlNamespace)
		{
			CMK serializer = NA.Z<CMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new CMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, HOJ request)
		{
			if (ElementName != null)
			{
				// The start and end tags both hinge on ElementName, so a serializer built with a
				// null name writes its children straight into whatever element the caller has
				// open.
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.BC, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			ValueWriter.J(writer, request.OC, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			ValueWriter.J(writer, request.FR, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
