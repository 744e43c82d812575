/*
 * Writes a FindItem_FindItem_Request_Wrapper as XML. After the shared extensible properties and
 * the Traversal value, it writes optional parts in a fixed order: ItemShape, one view element, one
 * grouping element, Restriction, SortOrder, ParentFolderIds and QueryString. Polymorphic values
 * such as the view, the grouping and each parent folder id go to the serializer that matches their
 * exact runtime type; anything unmatched writes nothing. Child serializers are fetched from their
 * CreateSerializer caches as each part is written, and stored in fields that keep only the last
 * one.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class FindItem_FindItem_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<FindItem_FindItem_Request_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// The remaining child-serializer fields stay null until the matching part is first
		/// written, and are reassigned on each later write.
		/// </summary>
		private ItemShape_XmlSerializer m_rItemShape_1;
		
		private FractionalPageItemView_XmlSerializer m_rFractionalPageItemView_2;
		
		private IndexedPageItemView_XmlSerializer m_rIndexedPageItemView_3;
		
		private ContactsView_XmlSerializer m_rContactsView_4;
		
		private CalendarView_XmlSerializer m_rCalendarView_5;
		
		private SeekToConditionPageItemView_XmlSerializer m_rSeekToConditionPageItemView_6;
		
		private GroupBy_XmlSerializer m_rGroupBy_7;
		
		private DistinguishedGroupBy_XmlSerializer m_rDistinguishedGroupBy_8;
		
		private Expression_Type_XmlSerializer m_rRestriction_9;
		
		private FieldOrder_XmlSerializer m_rFieldOrder_10;
		
		private DistinguishedFolderId_XmlSerializer m_rDistinguishedFolderId_11;
		
		private FolderId_XmlSerializer m_rFolderId_12;
		
		private QueryString_XmlSerializer m_rQueryString_13;
		
		
		public FindItem_FindItem_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static FindItem_FindItem_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "FindItem" gives the key "N/FindItem".
			FindItem_FindItem_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<FindItem_FindItem_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new FindItem_FindItem_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: FindItem_FindItem_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, FindItem_FindItem_Request_Wrapper objectToSerialize) {
			// A null ElementName skips both the opening here and the closing at the bottom.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			// Traversal has no null or Specified check, so it is always written, right after the
			// extensible properties.
			ValueWriter.Write(xmlWriter, objectToSerialize.Traversal, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			// ItemShape is written in the messages namespace when non-null, before any view.
			if ((objectToSerialize.ItemShape != null)) {
				this.m_rItemShape_1 = ItemShape_XmlSerializer.CreateSerializer("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rItemShape_1.Serialize(xmlWriter, objectToSerialize.ItemShape);
			}
			// Item holds the paging or view choice. Only the exact types FractionalPageItemView,
			// IndexedPageItemView, ContactsView, CalendarView and SeekToConditionPageItemView
			// produce an element, so a null or other type writes no view at all.
			if ((objectToSerialize.Item != null)) {
				if ((objectToSerialize.Item.GetType() == typeof(FractionalPageItemView_Wrapper))) {
					this.m_rFractionalPageItemView_2 = FractionalPageItemView_XmlSerializer.CreateSerializer("FractionalPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rFractionalPageItemView_2.Serialize(xmlWriter, ((FractionalPageItemView_Wrapper)(objectToSerialize.Item)));
				}
				if ((objectToSerialize.Item.GetType() == typeof(IndexedPageItemView_Wrapper))) {
					this.m_rIndexedPageItemView_3 = IndexedPageItemView_XmlSerializer.CreateSerializer("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rIndexedPageItemView_3.Serialize(xmlWriter, ((IndexedPageItemView_Wrapper)(objectToSerialize.Item)));
				}
				if ((objectToSerialize.Item.GetType() == typeof(ContactsView_Wrapper))) {
					this.m_rContactsView_4 = ContactsView_XmlSerializer.CreateSerializer("ContactsView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rContactsView_4.Serialize(xmlWriter, ((ContactsView_Wrapper)(objectToSerialize.Item)));
				}
				if ((objectToSerialize.Item.GetType() == typeof(CalendarView_Wrapper))) {
					this.m_rCalendarView_5 = CalendarView_XmlSerializer.CreateSerializer("CalendarView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rCalendarView_5.Serialize(xmlWriter, ((CalendarView_Wrapper)(objectToSerialize.Item)));
				}
				if ((objectToSerialize.Item.GetType() == typeof(SeekToConditionPageItemView_Wrapper))) {
					this.m_rSeekToConditionPageItemView_6 = SeekToConditionPageItemView_XmlSerializer.CreateSerializer("SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rSeekToConditionPageItemView_6.Serialize(xmlWriter, ((SeekToConditionPageItemView_Wrapper)(objectToSerialize.Item)));
				}
			}
			// Item1 holds the grouping choice. Only an exact GroupBy or DistinguishedGroupBy
			// wrapper writes an element; any other type writes nothing.
			if ((objectToSerialize.Item1 != null)) {
				if ((objectToSerialize.Item1.GetType() == typeof(GroupBy_Wrapper))) {
					this.m_rGroupBy_7 = GroupBy_XmlSerializer.CreateSerializer("GroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rGroupBy_7.Serialize(xmlWriter, ((GroupBy_Wrapper)(objectToSerialize.Item1)));
				}
				if ((objectToSerialize.Item1.GetType() == typeof(DistinguishedGroupBy_Wrapper))) {
					this.m_rDistinguishedGroupBy_8 = DistinguishedGroupBy_XmlSerializer.CreateSerializer("DistinguishedGroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.m_rDistinguishedGroupBy_8.Serialize(xmlWriter, ((DistinguishedGroupBy_Wrapper)(objectToSerialize.Item1)));
				}
			}
			// Restriction is written by the Expression_Type serializer under the element name
			// Restriction.
			if ((objectToSerialize.Restriction != null)) {
				this.m_rRestriction_9 = Expression_Type_XmlSerializer.CreateSerializer("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rRestriction_9.Serialize(xmlWriter, objectToSerialize.Restriction);
			}
			if ((objectToSerialize.SortOrder != null)) {
				// SortOrder needs no type dispatch: each entry goes to the FieldOrder serializer.
				// For example, two entries give one SortOrder element holding two FieldOrder
				// children, and an empty array gives an empty SortOrder.
				xmlWriter.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				FieldOrder_Wrapper[] tMP_arr0 = objectToSerialize.SortOrder;
				int tMP_cnt0 = tMP_arr0.Length;
				for (int tMP_idx0 = 0; (tMP_idx0 < tMP_cnt0); tMP_idx0++) {
					// Fetched on every iteration with the same name and namespace pair.
					this.m_rFieldOrder_10 = FieldOrder_XmlSerializer.CreateSerializer("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.m_rFieldOrder_10.Serialize(xmlWriter, tMP_arr0[tMP_idx0]);
				}
				xmlWriter.WriteEndElement();
			}
			if ((objectToSerialize.ParentFolderIds != null)) {
				// Each parent folder id is written as DistinguishedFolderId or FolderId depending
				// on its exact type. A null entry fails at GetType, and entries of other types are
				// dropped.
				xmlWriter.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				BaseFolderId_Type[] tMP_arr1 = objectToSerialize.ParentFolderIds;
				int tMP_cnt1 = tMP_arr1.Length;
				for (int tMP_idx1 = 0; (tMP_idx1 < tMP_cnt1); tMP_idx1++) {
					if ((tMP_arr1[tMP_idx1].GetType() == typeof(DistinguishedFolderId_Wrapper))) {
						this.m_rDistinguishedFolderId_11 = DistinguishedFolderId_XmlSerializer.CreateSerializer("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rDistinguishedFolderId_11.Serialize(xmlWriter, ((DistinguishedFolderId_Wrapper)(tMP_arr1[tMP_idx1])));
					}
					if ((tMP_arr1[tMP_idx1].GetType() == typeof(FolderId_Wrapper))) {
						this.m_rFolderId_12 = FolderId_XmlSerializer.CreateSerializer("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rFolderId_12.Serialize(xmlWriter, ((FolderId_Wrapper)(tMP_arr1[tMP_idx1])));
					}
				}
				xmlWriter.WriteEndElement();
			}
			// QueryString is the last child, written only when non-null.
			if ((objectToSerialize.QueryString != null)) {
				this.m_rQueryString_13 = QueryString_XmlSerializer.CreateSerializer("QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rQueryString_13.Serialize(xmlWriter, objectToSerialize.QueryString);
			}
			// Closes the outer element only if one was opened.
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
