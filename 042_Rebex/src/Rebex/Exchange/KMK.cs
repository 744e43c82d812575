/*
 * Serializes a TOJ request as an optional wrapping element containing the base fields written by
 * QTK, a FolderNames list of FolderName strings, and a Mailbox element written by CGR. FolderNames
 * precedes Mailbox, and each part is left out only when its value is null.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class KMK : XPR<TOJ>
	{
		private QTK baseSerializer;
		private CGR mailboxSerializer;

		public KMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static KMK CH(string elementName, string xmlNamespace)
		{
			KMK serializer = NA.Z<KMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new KMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, TOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// An empty LC still produces an empty FolderNames element.
			if (request.LC != null)
			{
				writer.WriteStartElement("m", "FolderNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string folderName in request.LC)
				{
					ValueWriter.J(writer, folderName, "FolderName", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement();
			}
			if (request.LD != null)
			{
				// Mailbox here is in the messages namespace, unlike the FolderName items, which
				// use the types namespace.
				mailboxSerializer = CGR.CH("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				mailboxSerializer.DH(writer, request.LD);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
