/*
 * Fills a KNO from XML by dispatching each element or attribute node on its local name. Most child
 * elements are parsed through ReadSubtree by a serializer fetched with HC under that element's
 * name, and the result is stored on the target. SortOrder and ParentFolderIds are instead walked
 * child by child and collected into arrays. Traversal text is converted with EIN.D. Any other name
 * is handed, with the same target, to the EBN serializer made in the constructor.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class FEN : EM<KNO>
	{
		private EBN baseSerializer;
		/// <summary>
		/// Apart from baseSerializer, these fields are set from HC each time their element is met,
		/// not in the constructor, and they hold the last instance used.
		/// </summary>
		private ABN itemShapeSerializer;
		private BBN fractionalPageViewSerializer;
		private CBN indexedPageViewSerializer;
		private RBN contactsViewSerializer;
		private HBN calendarViewSerializer;
		private UBN seekToConditionViewSerializer;
		private QUN groupBySerializer;
		private YUN distinguishedGroupBySerializer;
		private GJN restrictionSerializer;
		private FUN fieldOrderSerializer;
		private JQ distinguishedFolderIdSerializer;
		private OQ folderIdSerializer;
		private EUN queryStringSerializer;

		public FEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new FEN HC(string name)
		{
			FEN serializer=BM.A<FEN>(name);
			if(serializer==null)
			{
				serializer=new FEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, KNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					case "ItemShape":
						this.itemShapeSerializer=ABN.HC("ItemShape");
						target.CT=this.itemShapeSerializer.XC(reader.ReadSubtree());
						LC(reader, "ItemShape");
						break;
					// The five view elements FractionalPageItemView, IndexedPageItemView,
					// ContactsView, CalendarView and SeekToConditionPageItemView all write LL. If
					// more than one occurs, the last one read wins.
					case "FractionalPageItemView":
						this.fractionalPageViewSerializer=BBN.HC("FractionalPageItemView");
						target.LL=this.fractionalPageViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "FractionalPageItemView");
						break;
					case "IndexedPageItemView":
						this.indexedPageViewSerializer=CBN.HC("IndexedPageItemView");
						target.LL=this.indexedPageViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "IndexedPageItemView");
						break;
					case "ContactsView":
						this.contactsViewSerializer=RBN.HC("ContactsView");
						target.LL=this.contactsViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "ContactsView");
						break;
					case "CalendarView":
						this.calendarViewSerializer=HBN.HC("CalendarView");
						target.LL=this.calendarViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "CalendarView");
						break;
					case "SeekToConditionPageItemView":
						this.seekToConditionViewSerializer=UBN.HC("SeekToConditionPageItemView");
						target.LL=this.seekToConditionViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "SeekToConditionPageItemView");
						break;
					// GroupBy and DistinguishedGroupBy share IA in the same way, so only the later
					// of the two is kept.
					case "GroupBy":
						this.groupBySerializer=QUN.HC("GroupBy");
						target.IA=this.groupBySerializer.XC(reader.ReadSubtree());
						LC(reader, "GroupBy");
						break;
					case "DistinguishedGroupBy":
						this.distinguishedGroupBySerializer=YUN.HC("DistinguishedGroupBy");
						target.IA=this.distinguishedGroupBySerializer.XC(reader.ReadSubtree());
						LC(reader, "DistinguishedGroupBy");
						break;
					case "Restriction":
						this.restrictionSerializer=GJN.HC("Restriction");
						target.UA=this.restrictionSerializer.XC(reader.ReadSubtree());
						LC(reader, "Restriction");
						break;
					// FUN parses FieldOrder children, which are appended in reading order, and any
					// other child is skipped. FT is an empty array when none are found.
					case "SortOrder":
						XmlReader orderReader=reader.ReadSubtree();
						var orders=new List<KYX>();
						while(AC(orderReader))
						{
							if(reader.NodeType==XmlNodeType.Element)
							{
								string childName=orderReader.LocalName;
								switch(childName)
								{
								case "FieldOrder":
									this.fieldOrderSerializer=FUN.HC("FieldOrder");
									orders.Add(this.fieldOrderSerializer.XC(orderReader.ReadSubtree()));
									LC(reader, "FieldOrder");
									break;
								}
							}
							JC(orderReader);
						}
						target.FT=orders.ToArray();
						break;
					// DistinguishedFolderId and FolderId children are both cast to ZWX, so both
					// kinds sit in one array in document order. For example, a
					// DistinguishedFolderId followed by a FolderId gives a ZL of length 2 with the
					// distinguished one first. A result that is not a ZWX makes the cast throw
					// InvalidCastException.
					case "ParentFolderIds":
						XmlReader folderReader=reader.ReadSubtree();
						var folderIds=new List<ZWX>();
						while(AC(folderReader))
						{
							if(reader.NodeType==XmlNodeType.Element)
							{
								switch(folderReader.LocalName)
								{
								case "DistinguishedFolderId":
									this.distinguishedFolderIdSerializer=JQ.HC("DistinguishedFolderId");
									folderIds.Add((ZWX)this.distinguishedFolderIdSerializer.XC(folderReader.ReadSubtree()));
									LC(reader, "DistinguishedFolderId");
									break;
								case "FolderId":
									this.folderIdSerializer=OQ.HC("FolderId");
									folderIds.Add((ZWX)this.folderIdSerializer.XC(folderReader.ReadSubtree()));
									LC(reader, "FolderId");
									break;
								}
							}
							JC(folderReader);
						}
						target.ZL=folderIds.ToArray();
						break;
					case "QueryString":
						this.queryStringSerializer=EUN.HC("QueryString");
						target.PA=this.queryStringSerializer.XC(reader.ReadSubtree());
						LC(reader, "QueryString");
						break;
					// Only MA is set here; unlike the flagged enumerations in EEN and SEN, no
					// companion flag records that Traversal was present.
					case "Traversal":
						string traversalText=reader.ReadContentAsString();
						target.MA=EIN.D(traversalText);
						break;
					default:
						this.baseSerializer.XC(reader,target);
						break;
					}
				}
				if(this.OC) JC(reader);
			}
			while(VC(reader));
		}
	}
}
