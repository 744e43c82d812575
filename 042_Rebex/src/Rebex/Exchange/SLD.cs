/*
 * Writes an FEP as XML. UCD writes the base fields, then flag-gated Traversal and ViewFilter, at
 * most one paging view, SortOrder, an optional ParentFolderId, a flag-gated MailboxScope, and
 * optional QueryString and ConversationShape elements. A value paired with a boolean flag is
 * written only when that flag is true, so a cleared flag drops the element whatever the value
 * holds.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class SLD : VTY<FEP>
{
	
	UCD baseSerializer;
	
	ECD indexedPageItemViewSerializer;
	
	MCD seekToConditionPageItemViewSerializer;
	
	VHD fieldOrderSerializer;
	
	UOY parentFolderIdSerializer;
	
	UHD queryStringSerializer;
	
	NHD conversationShapeSerializer;
	
	public SLD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static SLD YT(string elementName, string xmlNamespace)
	{
		SLD serializer;
		serializer = CW.I<SLD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new SLD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, FEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// UH gates NH and SH gates VH; further down, UD gates ND.
		if (value.UH)
		{
			ValueWriter.D(writer, value.NH, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		if (value.SH)
		{
			ValueWriter.D(writer, value.VH, "ViewFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		}
		// DBP gives IndexedPageItemView and ZBP gives SeekToConditionPageItemView. A JK of any
		// other exact type writes nothing here.
		if ((value.JK != null))
		{
			if ((value.JK.GetType() == typeof(DBP)))
			{
				indexedPageItemViewSerializer = ECD.YT("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				indexedPageItemViewSerializer.ZT(writer, ((DBP)(value.JK)));
			}
			if ((value.JK.GetType() == typeof(ZBP)))
			{
				seekToConditionPageItemViewSerializer = MCD.YT("SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				seekToConditionPageItemViewSerializer.ZT(writer, ((ZBP)(value.JK)));
			}
		}
		if ((value.ED != null))
		{
			writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			// Each JLP becomes one FieldOrder in the types namespace, in list order. A non-null
			// but empty ED still writes an empty SortOrder.
			foreach (JLP order in value.ED)
			{
				fieldOrderSerializer = VHD.YT("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
				fieldOrderSerializer.ZT(writer, order);
			}
			writer.WriteEndElement();
		}
		if ((value.MH != null))
		{
			// MH is a single folder id written as ParentFolderId, not a list wrapped in
			// ParentFolderIds.
			parentFolderIdSerializer = UOY.YT("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			parentFolderIdSerializer.ZT(writer, value.MH);
		}
		if (value.UD)
		{
			// MailboxScope is written with STY.Z, while the other flag-gated values here use
			// STY.D.
			ValueWriter.D(writer, value.ND, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
		}
		if ((value.AH != null))
		{
			queryStringSerializer = UHD.YT("QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages");
			queryStringSerializer.ZT(writer, value.AH);
		}
		// QH is written last before the closing tag, so ConversationShape follows QueryString when
		// both exist.
		if ((value.QH != null))
		{
			conversationShapeSerializer = NHD.YT("ConversationShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
			conversationShapeSerializer.ZT(writer, value.QH);
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
