/*
 * Serializes an MOJ request as an optional wrapping element containing the base fields written by
 * QTK, then ConfigurationObject and HoursElapsedSinceLastModified. CH returns the stored instance
 * for a namespace and element name; only on a miss does it create one and pass it to NA.T.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class DMK : XPR<MOJ>
	{
		private QTK baseSerializer;

		public DMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static DMK CH(string elementName, string xmlNamespace)
		{
			DMK serializer = NA.Z<DMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, MOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			// The base fields go first, so they precede the request-specific children in the
			// output.
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.BC, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			ValueWriter.J(writer, request.GC, "HoursElapsedSinceLastModified", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
