/*
 * Fills a GNO from XML. The four kinds of item identifier under ItemIds are gathered into XT.
 * Three enumeration texts are converted with static D methods, and SuppressReadReceipts is read as
 * a boolean. Any other element or attribute node goes to the EBN serializer with the same target.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class SEN : EM<GNO>
	{
		private EBN baseSerializer;
		private JZ occurrenceItemIdSerializer;
		private OZ itemIdSerializer;
		private WZ recurringMasterItemIdSerializer;
		private KZ recurringMasterItemIdRangesSerializer;

		public SEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new SEN HC(string name)
		{
			SEN serializer=BM.A<SEN>(name);
			if(serializer==null)
			{
				serializer=new SEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, GNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					// Recognised children are cast to ZXX and kept in document order; for example,
					// OccurrenceItemId then ItemId gives an XT of length 2. Others are skipped,
					// and an empty list still yields a zero-length XT.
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
								case "ItemId":
									this.itemIdSerializer=OZ.HC("ItemId");
									itemIds.Add((ZXX)this.itemIdSerializer.XC(idReader.ReadSubtree()));
									LC(reader, "ItemId");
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
					// DeleteType sets only WV. The next three cases each also set a flag (LV, VV,
					// KV) to true, recording that the value was present.
					case "DeleteType":
						string deleteTypeText=reader.ReadContentAsString();
						target.WV=EQN.D(deleteTypeText);
						break;
					case "SendMeetingCancellations":
						string cancellationsText=reader.ReadContentAsString();
						target.JV=FIN.D(cancellationsText);
						target.LV=true;
						break;
					case "AffectedTaskOccurrences":
						string occurrencesText=reader.ReadContentAsString();
						target.AV=MIN.D(occurrencesText);
						target.VV=true;
						break;
					// ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and 0.
					// Other text throws FormatException before KV is set.
					case "SuppressReadReceipts":
						target.ST=reader.ReadContentAsBoolean();
						target.KV=true;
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
