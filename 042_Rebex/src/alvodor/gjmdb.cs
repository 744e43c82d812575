/*
 * Fills an xoyyg from XML. ItemIds is walked as a subtree, and its RecurringMasterItemIdRanges,
 * RecurringMasterItemId, ItemId and OccurrenceItemId children are each parsed by their own reader
 * into one zzmzq list in document order. IsJunk and MoveItem are read as booleans into xywwe and
 * uyocq, and other elements go to defaultReader. sycbz returns an instance from nddso.peips, or
 * builds and registers one.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor {

	internal class gjmdb : loqhh<xoyyg> {

		udmmu defaultReader;
		jmecd rangesReader;
		migmi masterIdReader;
		eeeik itemIdReader;
		kmpqe occurrenceIdReader;
		// (static factory)
		public static gjmdb sycbz(string p0) {
			gjmdb instance = nddso.peips<gjmdb>(p0);
			if (instance == null) {
				instance = new gjmdb(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public gjmdb(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, xoyyg p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ItemIds":
							XmlReader subtree = p0.ReadSubtree();
							List<zzmzq> itemIds = new List<zzmzq>();
							// Children with other names add nothing, so mixed ItemId and
							// OccurrenceItemId children end up side by side in mckiw in the order
							// they appear.
							while (stmtu(subtree)) {
								if (p0.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "RecurringMasterItemIdRanges":
											rangesReader = jmecd.npuce("RecurringMasterItemIdRanges");
											itemIds.Add(rangesReader.vccpr(subtree.ReadSubtree()));
											uugem(p0, "RecurringMasterItemIdRanges");
											break;
										case "RecurringMasterItemId":
											masterIdReader = migmi.uwary("RecurringMasterItemId");
											itemIds.Add(masterIdReader.vccpr(subtree.ReadSubtree()));
											uugem(p0, "RecurringMasterItemId");
											break;
										case "ItemId":
											itemIdReader = eeeik.vkrdm("ItemId");
											itemIds.Add(itemIdReader.vccpr(subtree.ReadSubtree()));
											uugem(p0, "ItemId");
											break;
										case "OccurrenceItemId":
											occurrenceIdReader = kmpqe.jogzu("OccurrenceItemId");
											itemIds.Add(occurrenceIdReader.vccpr(subtree.ReadSubtree()));
											uugem(p0, "OccurrenceItemId");
											break;
									}
								}
								uzcoh(subtree);
							}
							p1.mckiw = itemIds.ToArray();
							break;
						// The value is parsed as xs:boolean, so "1" and "0" count as well as
						// "true" and "false".
						case "IsJunk":
							p1.xywwe = p0.ReadContentAsBoolean();
							break;
						case "MoveItem":
							p1.uyocq = p0.ReadContentAsBoolean();
							break;
						default:
							defaultReader.dlrkl(p0, p1);
							break;
					}
				}
				if (ibdvv) uzcoh(p0);
			} while (ovvrv(p0));
		}
	}
}
