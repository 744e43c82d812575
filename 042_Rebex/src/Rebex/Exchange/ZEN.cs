/*
 * Fills an HNO from XML. EXN parses ArchiveSourceFolderId into NV. The ItemId, OccurrenceItemId,
 * RecurringMasterItemId and RecurringMasterItemIdRanges children of ItemIds are gathered into XT.
 * Any other element or attribute node is handed, with the same target, to the EBN serializer.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class ZEN : EM<HNO>
	{
		private EBN baseSerializer;
		private EXN folderIdSerializer;
		private OZ itemIdSerializer;
		private JZ occurrenceItemIdSerializer;
		private WZ recurringMasterItemIdSerializer;
		private KZ recurringMasterItemIdRangesSerializer;

		public ZEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new ZEN HC(string name)
		{
			ZEN serializer=BM.A<ZEN>(name);
			if(serializer==null)
			{
				serializer=new ZEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The body runs at least once and repeats while VC is true. OC decides whether JC is
		/// called after each node.
		/// </summary>
		public override void XC(XmlReader reader, HNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					case "ArchiveSourceFolderId":
						this.folderIdSerializer=EXN.HC("ArchiveSourceFolderId");
						target.NV=this.folderIdSerializer.XC(reader.ReadSubtree());
						LC(reader, "ArchiveSourceFolderId");
						break;
					// Each recognised child is parsed from its own ReadSubtree, cast to ZXX and
					// appended, so XT keeps document order; for ItemId, ItemId,
					// RecurringMasterItemId it has length 3 in that order. Unknown children are
					// skipped, and no children give an empty array. A result that is not a ZXX
					// throws InvalidCastException.
					case "ItemIds":
						XmlReader idReader=reader.ReadSubtree();
						var itemIds=new List<ZXX>();
						while(AC(idReader))
						{
							if(reader.NodeType==XmlNodeType.Element)
							{
								string childName=idReader.LocalName;
								switch(childName)
								{
								case "ItemId":
									this.itemIdSerializer=OZ.HC("ItemId");
									itemIds.Add((ZXX)this.itemIdSerializer.XC(idReader.ReadSubtree()));
									LC(reader, "ItemId");
									break;
								case "OccurrenceItemId":
									this.occurrenceItemIdSerializer=JZ.HC("OccurrenceItemId");
									itemIds.Add((ZXX)this.occurrenceItemIdSerializer.XC(idReader.ReadSubtree()));
									LC(reader, "OccurrenceItemId");
									break;
								case "RecurringMasterItemId":
									this.recurringMasterItemIdSerializer=WZ.HC("RecurringMasterItemId");
									itemIds.Add((ZXX)this.recurringMasterItemIdSerializer.XC(idReader.ReadSubtree()));
									LC(reader, "RecurringMasterItemId");
									break;
								case "RecurringMasterItemIdRanges":
									this.recurringMasterItemIdRangesSerializer=KZ.HC("RecurringMasterItemIdRanges");
									itemIds.Add((ZXX)this.recurringMasterItemIdRangesSerializer.XC(idReader.ReadSubtree()));
									LC(reader, "RecurringMasterItemIdRanges");
									break;
								}
							}
							JC(idReader);
						}
						target.XT=itemIds.ToArray();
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
