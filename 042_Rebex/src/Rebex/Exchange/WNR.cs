/*
 * Fills an OGJ object from XML. ItemShape is read by the SDR parser into HK, and ItemIds is read
 * child by child, each of four id forms going to its own parser, with all results gathered as one
 * GIK array in JK. Other elements and attributes go to the MDR parser with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class WNR : PA<OGJ> {
		private MDR baseParser;

		private SDR itemShapeParser;
		/// <summary>
		/// Each field is set through MH each time its element turns up, so it only holds the parser
		/// used last.
		/// </summary>
		private KL occurrenceItemIdParser;
		private RL recurringMasterItemIdParser;
		private DL recurringMasterItemIdRangesParser;
		private WL itemIdParser;

		public WNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static WNR MH(string name) {
			WNR alert = AA.N<WNR>(name);

			if (alert == null) {
				alert = new WNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, OGJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ItemShape":
							itemShapeParser = SDR.MH("ItemShape");
							target.HK = itemShapeParser.FH(reader.ReadSubtree());
							ZH(reader, "ItemShape");
							break;
						case "ItemIds":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GIK>();

							// The four id forms share one list, so JK keeps them in document
							// order: OccurrenceItemId followed by ItemId gives two entries in that
							// order.
							while (TH(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "OccurrenceItemId":
											occurrenceItemIdParser = KL.MH("OccurrenceItemId");
											list.Add(occurrenceItemIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "OccurrenceItemId");
											break;
										case "RecurringMasterItemId":
											recurringMasterItemIdParser = RL.MH("RecurringMasterItemId");
											list.Add(recurringMasterItemIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "RecurringMasterItemId");
											break;
										case "RecurringMasterItemIdRanges":
											recurringMasterItemIdRangesParser = DL.MH("RecurringMasterItemIdRanges");
											list.Add(recurringMasterItemIdRangesParser.FH(subtree.ReadSubtree()));
											ZH(reader, "RecurringMasterItemIdRanges");
											break;
										case "ItemId":
											itemIdParser = WL.MH("ItemId");
											list.Add(itemIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "ItemId");
											break;
									}
								}
								YH(subtree);
							}
							// JK is replaced, not extended, if ItemIds appears again, and is an
							// empty array when no child matched.
							target.JK = list.ToArray();
							break;
						default:
							baseParser.FH(reader, target);
							break;
					}
				}
				if (DH) YH(reader);



			} while (NH(reader));
		}
	}
}
