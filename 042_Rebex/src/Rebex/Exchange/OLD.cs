/*
 * Writes a JEP as XML. UCD writes the base fields, then Traversal, an optional ItemShape, at most
 * one paging view, at most one grouping, an optional Restriction, SortOrder, ParentFolderIds and
 * QueryString, in that order. The view in JK and the grouping in OH are single values whose
 * element name comes from their exact runtime type, while ED and NK are lists wrapped in their own
 * elements. Each child serializer is obtained through its type's YT method just before it writes,
 * and the matching field only keeps that instance.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class OLD : VTY<JEP>
{
	
	UCD baseSerializer;
	
	WCD itemShapeSerializer;
	
	ACD fractionalPageItemViewSerializer;
	
	ECD indexedPageItemViewSerializer;
	
	BCD contactsViewSerializer;
	
	TCD calendarViewSerializer;
	
	MCD seekToConditionPageItemViewSerializer;
	
	ZCD groupBySerializer;
	
	RHD distinguishedGroupBySerializer;
	
	NYD restrictionSerializer;
	
	VHD fieldOrderSerializer;
	
	IEY distinguishedFolderIdSerializer;
	
	HEY folderIdSerializer;
	
	UHD queryStringSerializer;
	
	public OLD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		// The null element name makes UCD write into the element opened by ZT instead of nesting
		// its own.
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static OLD YT(string elementName, string xmlNamespace)
	{
		OLD serializer;
		serializer = CW.I<OLD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new OLD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, JEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// Traversal is written from NH with no flag gating it.
		ValueWriter.D(writer, value.NH, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
		if ((value.BD != null))
		{
			itemShapeSerializer = WCD.YT("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
			itemShapeSerializer.ZT(writer, value.BD);
		}
		// JK picks one of five view elements by exact type: YBP gives FractionalPageItemView, DBP
		// gives IndexedPageItemView, OLP gives ContactsView, RLP gives CalendarView and ZBP gives
		// SeekToConditionPageItemView. A non-null JK of any other type, including a subclass,
		// writes no view.
		if ((value.JK != null))
		{
			if ((value.JK.GetType() == typeof(YBP)))
			{
				fractionalPageItemViewSerializer = ACD.YT("FractionalPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				fractionalPageItemViewSerializer.ZT(writer, ((YBP)(value.JK)));
			}
			if ((value.JK.GetType() == typeof(DBP)))
			{
				indexedPageItemViewSerializer = ECD.YT("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				indexedPageItemViewSerializer.ZT(writer, ((DBP)(value.JK)));
			}
			if ((value.JK.GetType() == typeof(OLP)))
			{
				contactsViewSerializer = BCD.YT("ContactsView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				contactsViewSerializer.ZT(writer, ((OLP)(value.JK)));
			}
			if ((value.JK.GetType() == typeof(RLP)))
			{
				calendarViewSerializer = TCD.YT("CalendarView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				calendarViewSerializer.ZT(writer, ((RLP)(value.JK)));
			}
			if ((value.JK.GetType() == typeof(ZBP)))
			{
				seekToConditionPageItemViewSerializer = MCD.YT("SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				seekToConditionPageItemViewSerializer.ZT(writer, ((ZBP)(value.JK)));
			}
		}
		// OH is handled the same way: ILP gives GroupBy, CLP gives DistinguishedGroupBy, and
		// anything else is skipped.
		if ((value.OH != null))
		{
			if ((value.OH.GetType() == typeof(ILP)))
			{
				groupBySerializer = ZCD.YT("GroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupBySerializer.ZT(writer, ((ILP)(value.OH)));
			}
			if ((value.OH.GetType() == typeof(CLP)))
			{
				distinguishedGroupBySerializer = RHD.YT("DistinguishedGroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
				distinguishedGroupBySerializer.ZT(writer, ((CLP)(value.OH)));
			}
		}
		if ((value.BH != null))
		{
			restrictionSerializer = NYD.YT("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
			restrictionSerializer.ZT(writer, value.BH);
		}
		if ((value.ED != null))
		{
			// SortOrder and ParentFolderIds use the fixed prefix "m", while the outer element's
			// prefix comes from RTY.Q.
			writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			// Each JLP becomes one FieldOrder in the types namespace, kept in list order.
			foreach (JLP order in value.ED)
			{
				fieldOrderSerializer = VHD.YT("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
				fieldOrderSerializer.ZT(writer, order);
			}
			writer.WriteEndElement();
		}
		if ((value.NK != null))
		{
			writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (AVD folderId in value.NK)
			{
				// An NVD becomes DistinguishedFolderId and an EVD becomes FolderId. A null entry
				// throws at GetType().
				if ((folderId.GetType() == typeof(NVD)))
				{
					distinguishedFolderIdSerializer = IEY.YT("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					distinguishedFolderIdSerializer.ZT(writer, ((NVD)(folderId)));
				}
				if ((folderId.GetType() == typeof(EVD)))
				{
					folderIdSerializer = HEY.YT("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdSerializer.ZT(writer, ((EVD)(folderId)));
				}
			}
			writer.WriteEndElement();
		}
		if ((value.AH != null))
		{
			queryStringSerializer = UHD.YT("QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages");
			queryStringSerializer.ZT(writer, value.AH);
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
