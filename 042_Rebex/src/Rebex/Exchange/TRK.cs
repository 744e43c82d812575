/*
 * Writes a UFJ as JBR's base content followed by two optional lists:
 * EncryptedSharedFolderDataCollection with NRK entries and InvalidRecipients with ARK entries, in
 * that order.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class TRK : XPR<UFJ>
	{
		JBR baseWriter;
		/// <summary>
		/// Both fields hold only the writer last fetched inside DH; each is assigned in its loop
		/// just before it is used.
		/// </summary>
		NRK sharedFolderDataWriter;
		ARK invalidRecipientWriter;
		
		public TRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static TRK CH(string elementName, string xmlNamespace)
		{
			TRK instance = NA.Z<TRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new TRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, UFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			// Each list is skipped when null and otherwise wrapped with the fixed prefix "m"; the
			// entries themselves are in the types namespace.
			if (value.QK!=null)
			{
				writer.WriteStartElement("m", "EncryptedSharedFolderDataCollection", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (IFJ folderData in value.QK)
				{
					// NRK writes only an empty element per entry, so this collection holds one
					// empty EncryptedSharedFolderData per IFJ.
					sharedFolderDataWriter = NRK.CH("EncryptedSharedFolderData", "http://schemas.microsoft.com/exchange/services/2006/types");
					sharedFolderDataWriter.DH(writer, folderData);
				}
				writer.WriteEndElement();
			}
			if (value.EK!=null)
			{
				writer.WriteStartElement("m", "InvalidRecipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (VFJ recipient in value.EK)
				{
					invalidRecipientWriter = ARK.CH("InvalidRecipient", "http://schemas.microsoft.com/exchange/services/2006/types");
					invalidRecipientWriter.DH(writer, recipient);
				}
				writer.WriteEndElement();
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
