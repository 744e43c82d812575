/*
 * Writes a BEP as XML. UCD writes the base fields and ConflictResolution is always written.
 * MessageDisposition, SendMeetingInvitationsOrCancellations and SuppressReadReceipts follow, each
 * only when its flag is set, then an optional SavedItemFolderId and an ItemChanges list. The order
 * of these writes is the order of the child elements in the output.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class JBD : VTY<BEP>
{
	
	UCD baseSerializer;
	
	UOY targetFolderIdSerializer;
	
	YCD itemChangeSerializer;
	
	public JBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static JBD YT(string elementName, string xmlNamespace)
	{
		JBD serializer;
		serializer = CW.I<JBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new JBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, BEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// ConflictResolution has no guarding flag, so MC is always written.
		ValueWriter.D(writer, value.MC, "ConflictResolution", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		if (value.EC)
		{
			// EC gates whether AC is written. The same flag-then-value pattern holds for NC with
			// QC and for WC with OD.
			ValueWriter.D(writer, value.AC, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if (value.NC)
		{
			ValueWriter.D(writer, value.QC, "SendMeetingInvitationsOrCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if (value.WC)
		{
			ValueWriter.D(writer, value.OD, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if ((value.RH != null))
		{
			targetFolderIdSerializer = UOY.YT("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			targetFolderIdSerializer.ZT(writer, value.RH);
		}
		if ((value.TC != null))
		{
			writer.WriteStartElement("m", "ItemChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			// Every entry goes through the same YCD serializer as an ItemChange element, with no
			// type test.
			foreach (WLP change in value.TC)
			{
				itemChangeSerializer = YCD.YT("ItemChange", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemChangeSerializer.ZT(writer, change);
			}
			writer.WriteEndElement();
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
