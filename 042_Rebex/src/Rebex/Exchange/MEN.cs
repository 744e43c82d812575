/*
 * Fills an RNO from XML. Four identifier kinds under ItemIds are parsed by their serializers and
 * gathered into XT as ZXX values. SavedItemFolderId goes through EXN into SA, and SaveItemToFolder
 * is read as a boolean into DV. Any other element or attribute node is handed to the EBN
 * serializer.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class MEN : EM<RNO>
	{
		private EBN baseSerializer;
		private WZ recurringMasterItemIdSerializer;
		private KZ recurringMasterItemIdRangesSerializer;
		private OZ itemIdSerializer;
		private JZ occurrenceItemIdSerializer;
		private EXN folderIdSerializer;

		public MEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new MEN HC(string name)
		{
			MEN serializer=BM.A<MEN>(name);
			if(serializer==null)
			{
				serializer=new MEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, RNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					// Each recognised child is cast to ZXX and appended in document order, so
					// ItemId then OccurrenceItemId yields an XT of length 2 in that order.
					// Unrecognised children are skipped, and an empty ItemIds gives an empty
					// array. A result that is not a ZXX throws InvalidCastException.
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
								}
							}
							JC(idReader);
						}
						target.XT=itemIds.ToArray();
						break;
					case "SavedItemFolderId":
						this.folderIdSerializer=EXN.HC("SavedItemFolderId");
						target.SA=this.folderIdSerializer.XC(reader.ReadSubtree());
						LC(reader, "SavedItemFolderId");
						break;
					// ReadContentAsBoolean follows XML Schema rules, so true, false, 1 and 0 are
					// accepted and other text throws. No flag is set beside DV.
					case "SaveItemToFolder":
						target.DV=reader.ReadContentAsBoolean();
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
