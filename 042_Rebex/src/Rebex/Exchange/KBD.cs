/*
 * Writes a TEP as XML. UCD writes the base fields, then MessageDisposition and
 * SendMeetingInvitations each when its flag is set, an optional SavedItemFolderId, and an optional
 * Items element whose content LQY writes.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class KBD : VTY<TEP>
{
	
	UCD baseSerializer;
	
	UOY targetFolderIdSerializer;
	
	LQY itemsSerializer;
	
	public KBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static KBD YT(string elementName, string xmlNamespace)
	{
		KBD serializer;
		serializer = CW.I<KBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new KBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, TEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// EC controls whether AC is emitted and SC controls VC. A cleared flag drops the element
		// rather than writing a default.
		if (value.EC)
		{
			ValueWriter.D(writer, value.AC, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if (value.SC)
		{
			ValueWriter.D(writer, value.VC, "SendMeetingInvitations", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if ((value.RH != null))
		{
			targetFolderIdSerializer = UOY.YT("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			targetFolderIdSerializer.ZT(writer, value.RH);
		}
		if ((value.UC != null))
		{
			// The whole UC value is passed to LQY in one call instead of looping over entries
			// here.
			itemsSerializer = LQY.YT("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
			itemsSerializer.ZT(writer, value.UC);
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
