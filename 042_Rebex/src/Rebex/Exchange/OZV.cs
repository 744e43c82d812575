/*
 * Fills a BJW from XML. ItemShape is parsed by a WNV reader into XE. ItemIds becomes an MLT array
 * in LE that mixes OccurrenceItemId, RecurringMasterItemId, RecurringMasterItemIdRanges and ItemId
 * children in document order. Elements and attributes outside these two names are forwarded to an
 * MNV reader created with a null name.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class OZV : RO<BJW>
	{
		private MNV baseReader;
		private WNV itemShapeReader;
		private DKV occurrenceItemIdReader;
		private WKV recurringMasterItemIdReader;
		private GKV recurringMasterItemIdRangesReader;
		private TKV itemIdReader;

		public OZV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static OZV SB(string elementName)
		{
			// Returns the FO.B instance for elementName when there is one; otherwise a new OZV is
			// built, handed to FO.N and returned.
			OZV instance = FO.B<OZV>(elementName);
			if (instance == null)
			{
				instance = new OZV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, BJW target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemShape":
							{
								this.itemShapeReader = WNV.SB("ItemShape");
								target.XE = this.itemShapeReader.JB(reader.ReadSubtree());
								this.QB(reader, "ItemShape");
								break;
							}
						case "ItemIds":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								// Four child kinds share one list, each cast to MLT. For example,
								// ItemId, OccurrenceItemId, ItemId gives three entries in that
								// order. Child names not listed in the inner switch add nothing.
								List<MLT> itemIds = new List<MLT>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "OccurrenceItemId":
												this.occurrenceItemIdReader = DKV.SB("OccurrenceItemId");
												itemIds.Add((MLT)this.occurrenceItemIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "OccurrenceItemId");
												break;
											case "RecurringMasterItemId":
												this.recurringMasterItemIdReader = WKV.SB("RecurringMasterItemId");
												itemIds.Add((MLT)this.recurringMasterItemIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "RecurringMasterItemId");
												break;
											case "RecurringMasterItemIdRanges":
												this.recurringMasterItemIdRangesReader = GKV.SB("RecurringMasterItemIdRanges");
												itemIds.Add((MLT)this.recurringMasterItemIdRangesReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "RecurringMasterItemIdRanges");
												break;
											case "ItemId":
												this.itemIdReader = TKV.SB("ItemId");
												itemIds.Add((MLT)this.itemIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "ItemId");
												break;
										}
									}
									this.GB(subtree);
								}
								// Set after the loop, so an ItemIds with no recognised child
								// leaves LE as an empty array.
								target.LE = itemIds.ToArray();
								break;
							}
						default:
							this.baseReader.JB(reader, target);
							break;
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
			}
			while (this.FB(reader));
		}
	}
}
