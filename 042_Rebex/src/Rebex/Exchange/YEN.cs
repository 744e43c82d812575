/*
 * Fills a UNO from XML. ToFolderId goes through EXN into TV, and the four item identifier kinds
 * under ItemIds are gathered into XT. ReturnNewItemIds becomes the XV boolean, with OV as its
 * presence flag. Any other element or attribute node goes to the EBN serializer. IEN and QEN hand
 * their whole targets to this reader, so changes here reach them too.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class YEN : EM<UNO>
	{
		private EBN baseSerializer;
		private EXN folderIdSerializer;
		private JZ occurrenceItemIdSerializer;
		private WZ recurringMasterItemIdSerializer;
		private OZ itemIdSerializer;
		private KZ recurringMasterItemIdRangesSerializer;

		public YEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new YEN HC(string name)
		{
			YEN serializer=BM.A<YEN>(name);
			if(serializer==null)
			{
				serializer=new YEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, UNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					case "ToFolderId":
						this.folderIdSerializer=EXN.HC("ToFolderId");
						target.TV=this.folderIdSerializer.XC(reader.ReadSubtree());
						LC(reader, "ToFolderId");
						break;
					// Recognised children are cast to ZXX and appended in document order. For
					// example, OccurrenceItemId then ItemId gives an XT of length 2 in that order.
					// Unknown children are skipped, and no children gives an empty array.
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
								case "ItemId":
									this.itemIdSerializer=OZ.HC("ItemId");
									itemIds.Add((ZXX)this.itemIdSerializer.XC(idReader.ReadSubtree()));
									LC(reader, "ItemId");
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
					// A self-closing element leaves XV and OV unset; otherwise Read moves to the
					// first child node and its trimmed Value is used. For " true " the trimmed
					// text is true, which is neither 1 nor 0, so Convert.ToBoolean returns true.
					// Text such as yes makes it throw FormatException.
					case "ReturnNewItemIds":
						if(reader.IsEmptyElement) break;
						reader.Read();
						string returnText=reader.Value.Trim();
						// "1" and "0" are read first; Convert.ToBoolean accepts only "True" or
						// "False", ignoring case and surrounding whitespace. OV then marks XV as
						// explicitly supplied.
						target.XV=returnText=="1"
							|| (returnText!="0" && System.Convert.ToBoolean(returnText));
						target.OV=true;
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
