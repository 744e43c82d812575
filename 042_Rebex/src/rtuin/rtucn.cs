/*
 * Turns XML elements into request objects: each class reads one element kind into a target object
 * by switching on the local names of the nodes it visits. Every class follows one pattern. A
 * static factory asks tjugs for an instance under the element name and builds and registers one
 * only when that lookup returns null. pnnag then walks the nodes with base-class helpers, setting
 * target fields for names it recognizes and passing over the rest. Field paths (FieldURI,
 * ExtendedFieldURI, IndexedFieldURI) are read by fetching the matching serializer, parsing a
 * subtree with wfwje and then calling bhzob with the element name. xotqp and cojct have no pnnag
 * override; mybfh, orqmt and gffmb create them with a null name and hand them elements they don't
 * match themselves.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Reads a shape element: BaseShape into skezn and the AdditionalProperties path list into
	/// qbivq.
	/// </summary>
	internal class verrn : dlzjm<uyijy>
	{
		/// <summary>
		/// Each path serializer field is reassigned from its factory whenever the matching element
		/// is read; none is set in the constructor.
		/// </summary>
		private yhupq fieldUriSerializer;
		private nchzf extendedFieldUriSerializer;
		private sfnzw indexedFieldUriSerializer;
		private bbsnc additionalSerializer;

		/// <summary>
		/// Returns the instance registered under elementName; a new one is built and registered
		/// only when tjugs.dcvcu yields null, so repeated calls with one name can share an object.
		/// </summary>
		public static verrn dijwn(string elementName)
		{
			verrn instance = tjugs.dcvcu<verrn>(elementName);
			if (instance == null)
			{
				instance = new verrn(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public verrn(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, uyijy target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				// Both elements and attributes reach the switch; names it doesn't list fall
				// through without error and without touching the target.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// An empty BaseShape leaves skezn unchanged; otherwise Read moves to the
						// child text node, whose Value is parsed by nenik.awamu.
						case "BaseShape": if (!reader.IsEmptyElement) { reader.Read(); target.skezn = nenik.awamu(reader.Value); } break;

						case "AdditionalProperties": {
							// Children are read through a separate subtree reader; each path entry
							// is cast to siowr and collected in document order, e.g. one FieldURI
							// then one IndexedFieldURI give a two-element array in that order.
							XmlReader subtree = reader.ReadSubtree();
							var properties = new List<siowr>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "FieldURI": { fieldUriSerializer = yhupq.qwtph("FieldURI"); properties.Add((siowr)fieldUriSerializer.wfwje(subtree.ReadSubtree())); bhzob(reader, "FieldURI"); } break;
										case "ExtendedFieldURI": { extendedFieldUriSerializer = nchzf.hdegz("ExtendedFieldURI"); properties.Add((siowr)extendedFieldUriSerializer.wfwje(subtree.ReadSubtree())); bhzob(reader, "ExtendedFieldURI"); } break;
										case "IndexedFieldURI": { indexedFieldUriSerializer = sfnzw.ollir("IndexedFieldURI"); properties.Add((siowr)indexedFieldUriSerializer.wfwje(subtree.ReadSubtree())); bhzob(reader, "IndexedFieldURI"); } break;
										// Path is matched only so that it adds nothing to the
										// list.
										case "Path": /* no processing required */ break;

									}
								kauyc(subtree);
							}
							// The array replaces qbivq entirely; when no child is recognized it is
							// empty rather than null.
							target.qbivq = properties.ToArray();
						}
						break;

					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads search options: three optional booleans, each paired with a flag that is set to true
	/// when its element appears.
	/// </summary>
	internal class fqitg : dlzjm<dmtle>
	{
		public static fqitg zmqcv(string elementName)
		{
			fqitg instance = tjugs.dcvcu<fqitg>(elementName);
			if (instance == null)
			{
				instance = new fqitg(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public fqitg(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, dmtle target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The second assignment marks the value as present, so an explicit false
						// (kyxuk false, glqyj true) can be told apart from an absent element
						// (glqyj left as it was); ReadContentAsBoolean accepts XML Schema forms
						// such as "true", "false", "1" and "0".
						case "ResetCache": { target.kyxuk = reader.ReadContentAsBoolean(); target.glqyj = true; } break;
						case "ReturnHighlightTerms": { target.aqzws = reader.ReadContentAsBoolean(); target.xqxzh = true; } break;
						case "ReturnDeletedItems": { target.awfuu = reader.ReadContentAsBoolean(); target.clilx = true; } break;
					}
				}
				// Every text node the loop visits overwrites zzjwh, so with several text nodes the
				// last one wins.
				if (reader.NodeType == XmlNodeType.Text)
					target.zzjwh = reader.Value;
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads a sort field: one field path into rnrop plus an Order direction into eokjp.
	/// </summary>
	internal class aimbx : dlzjm<dlyfr>
	{
		private nchzf extendedFieldUriSerializer;
		private yhupq fieldUriSerializer;
		private sfnzw indexedFieldUriSerializer;

		public static aimbx jdqby(string elementName)
		{
			aimbx instance = tjugs.dcvcu<aimbx>(elementName);
			if (instance == null)
			{
				instance = new aimbx(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public aimbx(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, dlyfr target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// All three path cases write rnrop, so if more than one appears the last
						// one read wins.
						case "ExtendedFieldURI": extendedFieldUriSerializer = nchzf.hdegz("ExtendedFieldURI"); target.rnrop = extendedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "ExtendedFieldURI"); break;
						case "FieldURI": fieldUriSerializer = yhupq.qwtph("FieldURI"); target.rnrop = fieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "FieldURI"); break;
						case "IndexedFieldURI": indexedFieldUriSerializer = sfnzw.ollir("IndexedFieldURI"); target.rnrop = indexedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "IndexedFieldURI"); break;
						// The Order text is converted by kdfdg.nfbrq before being stored.
						case "Order": { var order = reader.ReadContentAsString(); target.eokjp = kdfdg.nfbrq(order); } break;

					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads an aggregate-on element: a field path into fbsem and the Aggregate text, converted by
	/// npajq.gsbvl, into owwht.
	/// </summary>
	internal class oucbx : dlzjm<mnnhe>
	{
		private nchzf extendedFieldUriSerializer;
		private sfnzw indexedFieldUriSerializer;
		private yhupq fieldUriSerializer;

		public static oucbx lubhf(string elementName)
		{
			oucbx instance = tjugs.dcvcu<oucbx>(elementName);
			if (instance == null)
			{
				instance = new oucbx(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public oucbx(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, mnnhe target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// As with the other path readers, the three path cases share fbsem and the
						// last one read wins.
						case "ExtendedFieldURI": extendedFieldUriSerializer = nchzf.hdegz("ExtendedFieldURI"); target.fbsem = extendedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "ExtendedFieldURI"); break;
						case "IndexedFieldURI": indexedFieldUriSerializer = sfnzw.ollir("IndexedFieldURI"); target.fbsem = indexedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "IndexedFieldURI"); break;
						case "FieldURI": fieldUriSerializer = yhupq.qwtph("FieldURI"); target.fbsem = fieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "FieldURI"); break;
						case "Aggregate": { var aggregate = reader.ReadContentAsString(); target.owwht = npajq.gsbvl(aggregate); } break;

					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Helper with no pnnag override; nbdgc fills only the Order of a kzpgp target and is called by
	/// mybfh and orqmt for names they don't match.
	/// </summary>
	internal class xotqp : jwizo
	{
		public static xotqp trkax(string elementName)
		{
			xotqp instance = tjugs.dcvcu<xotqp>(elementName);
			if (instance == null)
			{
				instance = new xotqp(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public xotqp(string elementName): base(elementName)
		{
		}


		/// <summary>
		/// Works on the reader at the caller's position; with no Order element, pynfh keeps its
		/// prior value.
		/// </summary>
		public void nbdgc(XmlReader reader, kzpgp target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Order": { var order = reader.ReadContentAsString(); target.pynfh = kdfdg.nfbrq(order); } break;

					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads a standard group-by: the StandardGroupBy text into jjjot, with every other element
	/// handed to the shared Order helper.
	/// </summary>
	internal class mybfh : dlzjm<rhwjw>
	{
		private xotqp groupBySerializer;

		public static mybfh kekpn(string elementName)
		{
			mybfh instance = tjugs.dcvcu<mybfh>(elementName);
			if (instance == null)
			{
				instance = new mybfh(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public mybfh(string elementName): base(elementName)
		{
			// The helper is fetched once per instance, with a null name, and reused on every pnnag
			// call.
			groupBySerializer = xotqp.trkax(null);
		}

		public override void pnnag(XmlReader reader, rhwjw target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// An empty StandardGroupBy sets nothing; otherwise Read moves to the text
						// child, whose Value is parsed by tnsfi.hfczm.
						case "StandardGroupBy": if (!reader.IsEmptyElement) { reader.Read(); var groupBy = reader.Value; target.jjjot = tnsfi.hfczm(groupBy); } break;

						// Passing target as kzpgp requires rhwjw to convert to kzpgp, so Order
						// lands in pynfh of the same object.
						default: groupBySerializer.nbdgc(reader, target); break;
					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads a distinguished group-by: the grouping field path into nybtl, AggregateOn into tpdwu,
	/// and Order through the shared helper.
	/// </summary>
	internal class orqmt : dlzjm<uibqr>
	{
		private xotqp groupBySerializer;
		private yhupq fieldUriSerializer;
		private nchzf extendedFieldUriSerializer;
		private sfnzw indexedFieldUriSerializer;
		private oucbx aggregateOnSerializer;

		public static orqmt bwdup(string elementName)
		{
			orqmt instance = tjugs.dcvcu<orqmt>(elementName);
			if (instance == null)
			{
				instance = new orqmt(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public orqmt(string elementName): base(elementName)
		{
			groupBySerializer = xotqp.trkax(null);
		}

		public override void pnnag(XmlReader reader, uibqr target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FieldURI": fieldUriSerializer = yhupq.qwtph("FieldURI"); target.nybtl = fieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "FieldURI"); break;
						case "ExtendedFieldURI": extendedFieldUriSerializer = nchzf.hdegz("ExtendedFieldURI"); target.nybtl = extendedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "ExtendedFieldURI"); break;
						case "IndexedFieldURI": indexedFieldUriSerializer = sfnzw.ollir("IndexedFieldURI"); target.nybtl = indexedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "IndexedFieldURI"); break;
						// AggregateOn is parsed as a whole by oucbx, so its field path and
						// aggregate kind arrive as one value.
						case "AggregateOn": aggregateOnSerializer = oucbx.lubhf("AggregateOn"); target.tpdwu = aggregateOnSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "AggregateOn"); break;
						// Unmatched names, including Order, go to the helper, so uibqr must
						// convert to kzpgp for this call.
						default: groupBySerializer.nbdgc(reader, target); break;
					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads an item change: which item (plain, recurring master or occurrence ID) into oaiym, and
	/// the ordered update list into wdnul.
	/// </summary>
	internal class meqdq : dlzjm<qdtqj>
	{
		private vmucm itemIdSerializer;
		private cwkcj recurringMasterItemIdSerializer;
		private qfnys occurrenceItemIdSerializer;
		private uayhs setItemFieldSerializer;
		private mkidp appendToItemFieldSerializer;
		private azler deleteItemFieldSerializer;

		public static meqdq uibxe(string elementName)
		{
			meqdq instance = tjugs.dcvcu<meqdq>(elementName);
			if (instance == null)
			{
				instance = new meqdq(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public meqdq(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, qdtqj target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The three ID cases share oaiym, so a later ID element overwrites an
						// earlier one.
						case "ItemId": itemIdSerializer = vmucm.kmnwk("ItemId"); target.oaiym = itemIdSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "ItemId"); break;
						case "RecurringMasterItemId": recurringMasterItemIdSerializer = cwkcj.eirjs("RecurringMasterItemId"); target.oaiym = recurringMasterItemIdSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "RecurringMasterItemId"); break;
						case "OccurrenceItemId": occurrenceItemIdSerializer = qfnys.xmufx("OccurrenceItemId"); target.oaiym = occurrenceItemIdSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "OccurrenceItemId"); break;
						case "Updates": {
							// Each Set, Append or Delete child is parsed by its own serializer and
							// cast to pnryv in document order; e.g. SetItemField then
							// DeleteItemField give a two-entry array with the set entry first.
							XmlReader subtree = reader.ReadSubtree();
							var updates = new List<pnryv>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "SetItemField": { setItemFieldSerializer = uayhs.tbaxg("SetItemField"); updates.Add((pnryv)setItemFieldSerializer.wfwje(subtree.ReadSubtree())); bhzob(reader, "SetItemField"); } break;
										case "AppendToItemField": { appendToItemFieldSerializer = mkidp.klllt("AppendToItemField"); updates.Add((pnryv)appendToItemFieldSerializer.wfwje(subtree.ReadSubtree())); bhzob(reader, "AppendToItemField"); } break;
										case "DeleteItemField": { deleteItemFieldSerializer = azler.obqvm("DeleteItemField"); updates.Add((pnryv)deleteItemFieldSerializer.wfwje(subtree.ReadSubtree())); bhzob(reader, "DeleteItemField"); } break;

									}
								kauyc(subtree);
							}
							// Replaces wdnul with a fresh array, which is empty when no update
							// child is recognized.
							target.wdnul = updates.ToArray();
						}
						break;

					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Helper that reads only a field path into pihfx; it has no pnnag override and is reached
	/// through gffmb.
	/// </summary>
	internal class cojct : jwizo
	{
		private sfnzw indexedFieldUriSerializer;
		private nchzf extendedFieldUriSerializer;
		private yhupq fieldUriSerializer;

		public static cojct ydrmu(string elementName)
		{
			cojct instance = tjugs.dcvcu<cojct>(elementName);
			if (instance == null)
			{
				instance = new cojct(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public cojct(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// All three cases assign pihfx, so the last matching path element read wins.
		/// </summary>
		public void cdqly(XmlReader reader, pcqln target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "IndexedFieldURI": indexedFieldUriSerializer = sfnzw.ollir("IndexedFieldURI"); target.pihfx = indexedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "IndexedFieldURI"); break;
						case "ExtendedFieldURI": extendedFieldUriSerializer = nchzf.hdegz("ExtendedFieldURI"); target.pihfx = extendedFieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "ExtendedFieldURI"); break;
						case "FieldURI": fieldUriSerializer = yhupq.qwtph("FieldURI"); target.pihfx = fieldUriSerializer.wfwje(reader.ReadSubtree()); bhzob(reader, "FieldURI"); break;

					}
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads one field-level update by handing every element or attribute to the shared cojct
	/// helper.
	/// </summary>
	internal class gffmb : dlzjm<pnryv>
	{
		private cojct fieldChangeSerializer;

		public static gffmb mzwvi(string elementName)
		{
			gffmb instance = tjugs.dcvcu<gffmb>(elementName);
			if (instance == null)
			{
				instance = new gffmb(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public gffmb(string elementName): base(elementName)
		{
			fieldChangeSerializer = cojct.ydrmu(null);
		}

		public override void pnnag(XmlReader reader, pnryv target)
		{
			if (lbfyj(reader)) kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// target is passed as pcqln, so pnryv must convert to pcqln; the helper then
					// sets pihfx on this same object.
					fieldChangeSerializer.cdqly(reader, target);
				}
				if (tmjpg) kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

}
