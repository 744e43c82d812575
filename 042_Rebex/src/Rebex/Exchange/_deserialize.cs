/*
 * Turns XML into objects for item shapes, query strings, field ordering, grouping, aggregation and
 * item or folder update descriptions, with one reader class per element type. Every JB runs the
 * same loop: GB when LB is true, then a switch on the LocalName of each Element or Attribute node,
 * then GB when YB is set, repeating while FB returns true. A nested element is parsed by handing
 * its ReadSubtree() to another reader's JB and storing the result, after which QB is called with
 * the element's name. Common parts, such as a field path or a group Order, live in base readers
 * that derived readers fetch in their constructors and reach through their default branch. As a
 * result, SetItemFieldReader fills item content itself and gets the field path through two layers
 * of delegation.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Exchange.Search;
using Rebex.Exchange.Xml;
using Rebex.Net;

namespace Rebex.Exchange {
	/// <summary>
	/// Fills a TVW from a shape element: the BaseShape text goes into D, and the
	/// AdditionalProperties children go into J as an ECT array.
	/// </summary>
	class ShapeReader : RO<TVW> {
		/// <summary>
		/// Returns the instance FO.B yields for the name; only when that is null is a new reader
		/// built and passed to FO.N. Every reader class below repeats this lookup pattern
		/// unchanged.
		/// </summary>
		static public ShapeReader GetInstance(String name) {
			var instance = FO.B<ShapeReader>(name);
			if (instance == null) {
				instance = new ShapeReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public ShapeReader(String name)
			: base(name) {
		}
		/// <summary>
		/// Dispatch compares LocalName only, so namespace prefixes play no part in matching. Names
		/// not listed in the switch are skipped, and the node is left for the YB/GB and FB steps.
		/// </summary>
		public override void JB(XmlReader reader, TVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "BaseShape": {
							// An empty <BaseShape/> has no child node to read, so D keeps its
							// earlier value and is not set from an empty string.
							if (reader.IsEmptyElement) {
								break;
							}
							// Moves onto the child node. For <BaseShape>X</BaseShape> that is the
							// text node, and its Value X is handed to HEE.D unchanged.
							reader.Read();
							var value = reader.Value;
							target.D = HEE.D(value);
							break;
						}
						case "AdditionalProperties": {
							// The subtree keeps HB's iteration inside AdditionalProperties, so the
							// list gathers path entries in document order. When HB is false at
							// once, the body never runs and J becomes an empty array rather than
							// null.
							var subReader = reader.ReadSubtree();
							var list = new List<ECT>();
							while (HB(subReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subReader.LocalName) {
										case "FieldURI": {
											// The three path kinds all end up as ECT in the same
											// list, so one shape may mix FieldURI,
											// ExtendedFieldURI and IndexedFieldURI entries.
											fieldUriReader = XVV.SB("FieldURI");
											// The result is cast to ECT; a result of any other
											// type throws InvalidCastException here and stops the
											// whole parse.
											list.Add((ECT) fieldUriReader.JB(subReader.ReadSubtree()));
											QB(reader, "FieldURI");
											break;
										}
										case "ExtendedFieldURI": {
											extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
											list.Add((ECT) extendedFieldUriReader.JB(subReader.ReadSubtree()));
											QB(reader, "ExtendedFieldURI");
											break;
										}
										case "IndexedFieldURI": {
											indexedFieldUriReader = NVV.SB("IndexedFieldURI");
											list.Add((ECT) indexedFieldUriReader.JB(subReader.ReadSubtree()));
											QB(reader, "IndexedFieldURI");
											break;
										}
									}
								}
								GB(subReader);
							}
							// J gets a new array for each AdditionalProperties element, so a
							// second such element replaces the first list instead of extending it.
							target.J = list.ToArray();
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		/// <summary>
		/// Each field holds the reader used for the latest element of its kind. Every case
		/// reassigns its field through SB before use, so a value left from an earlier call never
		/// affects parsing.
		/// </summary>
		XVV fieldUriReader;
		RVV extendedFieldUriReader;
		NVV indexedFieldUriReader;
		SVV pathReader;
	}
	/// <summary>
	/// Fills a WVW from three boolean attributes, each paired with a presence flag, plus the
	/// element's text content in B.
	/// </summary>
	class QueryStringReader : RO<WVW> {
		static public QueryStringReader GetInstance(String name) {
			var instance = FO.B<QueryStringReader>(name);
			if (instance == null) {
				instance = new QueryStringReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public QueryStringReader(String name)
			: base(name) {
		}
		/// <summary>
		/// Each recognised boolean sets its value and also sets its companion flag to true, so J, C
		/// and M record whether ResetCache, ReturnHighlightTerms and ReturnDeletedItems appeared at
		/// all. For example, ResetCache="false" gives D false and J true, while a missing
		/// ResetCache leaves both unchanged.
		/// </summary>
		public override void JB(XmlReader reader, WVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ResetCache":
							// ReadContentAsBoolean follows the XML Schema boolean rules and
							// accepts true, false, 1 and 0. Any other text throws FormatException.
							target.D = reader.ReadContentAsBoolean();
							target.J = true;
							break;
						case "ReturnHighlightTerms":
							target.L = reader.ReadContentAsBoolean();
							target.C = true;
							break;
						case "ReturnDeletedItems":
							target.Q = reader.ReadContentAsBoolean();
							target.M = true;
							break;
					}
				}
				// Text nodes are tested outside the Element/Attribute check. Each text node seen
				// overwrites B, so when there are several text nodes the last one wins.
				if (reader.NodeType == XmlNodeType.Text) {
					target.B = reader.Value;
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
	/// <summary>
	/// Fills a DVW with one field path in D and the converted Order value in J.
	/// </summary>
	class FieldOrderReader : RO<DVW> {
		static public FieldOrderReader GetInstance(String name) {
			var instance = FO.B<FieldOrderReader>(name);
			if (instance == null) {
				instance = new FieldOrderReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public FieldOrderReader(String name)
			: base(name) {
		}
		/// <summary>
		/// All three path kinds write D, so if more than one appears, the last one in document
		/// order is kept.
		/// </summary>
		public override void JB(XmlReader reader, DVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ExtendedFieldURI":
							extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
							// The nested element is parsed from its own subtree and the result is
							// stored. QB is then called with that element's name before the loop
							// goes on.
							target.D = extendedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "ExtendedFieldURI");
							break;
						case "FieldURI":
							fieldUriReader = XVV.SB("FieldURI");
							target.D = fieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "FieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriReader = NVV.SB("IndexedFieldURI");
							target.D = indexedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "IndexedFieldURI");
							break;
						case "Order": {
							// Order is read as a string and converted by SEE.D with no trimming or
							// empty check here, so any rejection of the value happens in SEE.D.
							var value = reader.ReadContentAsString();
							target.J = SEE.D(value);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		RVV extendedFieldUriReader;
		XVV fieldUriReader;
		NVV indexedFieldUriReader;
	}
	/// <summary>
	/// Fills a JVW with one field path in D (the last one wins, as in FieldOrderReader) and the
	/// Aggregate value converted by REE.D in J.
	/// </summary>
	class AggregateOnReader : RO<JVW> {
		static public AggregateOnReader GetInstance(String name) {
			var instance = FO.B<AggregateOnReader>(name);
			if (instance == null) {
				instance = new AggregateOnReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public AggregateOnReader(String name)
			: base(name) {
		}
		public override void JB(XmlReader reader, JVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ExtendedFieldURI":
							extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
							target.D = extendedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "ExtendedFieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriReader = NVV.SB("IndexedFieldURI");
							target.D = indexedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "IndexedFieldURI");
							break;
						case "FieldURI":
							fieldUriReader = XVV.SB("FieldURI");
							target.D = fieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "FieldURI");
							break;
						case "Aggregate": {
							// The raw string goes to REE.D unchanged; this code does not check it
							// for an empty value.
							var value = reader.ReadContentAsString();
							target.J = REE.D(value);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		RVV extendedFieldUriReader;
		NVV indexedFieldUriReader;
		XVV fieldUriReader;
	}
	/// <summary>
	/// Handles only Order, storing SEE.D's result in a YVW's D. It derives from MO rather than RO
	/// and its JB is not an override, so the group-by readers call it directly and pass their own
	/// reader and target.
	/// </summary>
	class GroupByBaseReader : MO {
		static public GroupByBaseReader GetInstance(String name) {
			var instance = FO.B<GroupByBaseReader>(name);
			if (instance == null) {
				instance = new GroupByBaseReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public GroupByBaseReader(String name)
			: base(name) {
		}
		/// <summary>
		/// Works on the caller's reader at its current position, not on a subtree. Its loop
		/// therefore runs on the same node stream that the calling group-by reader is walking.
		/// </summary>
		public void JB(XmlReader reader, YVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Order": {
							var value = reader.ReadContentAsString();
							target.D = SEE.D(value);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
	/// <summary>
	/// Fills an LVW: StandardGroupBy text is converted by PEE.D into J, and every other element or
	/// attribute goes to GroupByBaseReader, which handles Order.
	/// </summary>
	class DistinguishedGroupByReader : RO<LVW> {
		static public DistinguishedGroupByReader GetInstance(String name) {
			var instance = FO.B<DistinguishedGroupByReader>(name);
			if (instance == null) {
				instance = new DistinguishedGroupByReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public DistinguishedGroupByReader(String name)
			: base(name) {
			// The base reader is looked up once, with a null name, at construction, so JB does no
			// lookup per node. Passing an LVW to its JB compiles only because LVW converts to YVW.
			baseReader = GroupByBaseReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, LVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "StandardGroupBy":
							// An empty StandardGroupBy leaves J unchanged. Otherwise Read moves
							// onto the child node, whose Value goes to PEE.D, just as BaseShape is
							// handled in ShapeReader.
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							var value = reader.Value;
							target.J = PEE.D(value);
							break;
						// Every other name, including unknown ones, is forwarded. The base reader
						// acts only on Order and skips names it does not list.
						default:
							baseReader.JB(reader, target);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		GroupByBaseReader baseReader;
	}
	/// <summary>
	/// Fills a GVW: a field path goes into L (the last one wins), AggregateOn is parsed into C, and
	/// all other nodes go to GroupByBaseReader for Order.
	/// </summary>
	class GroupByReader : RO<GVW> {
		static public GroupByReader GetInstance(String name) {
			var instance = FO.B<GroupByReader>(name);
			if (instance == null) {
				instance = new GroupByReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public GroupByReader(String name)
			: base(name) {
			// Same shared lookup as in DistinguishedGroupByReader. Here the call requires GVW to
			// convert to YVW, so Order lands in the YVW view of the same target.
			baseReader = GroupByBaseReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, GVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "FieldURI":
							fieldUriReader = XVV.SB("FieldURI");
							target.L = fieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "FieldURI");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
							target.L = extendedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "ExtendedFieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriReader = NVV.SB("IndexedFieldURI");
							target.L = indexedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "IndexedFieldURI");
							break;
						case "AggregateOn":
							// The reader is fetched by name through GetInstance on each match, so
							// every AggregateOn element is parsed by the instance registered under
							// that name.
							aggregateOnReader = AggregateOnReader.GetInstance("AggregateOn");
							target.C = aggregateOnReader.JB(reader.ReadSubtree());
							QB(reader, "AggregateOn");
							break;
						default:
							baseReader.JB(reader, target);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		GroupByBaseReader baseReader;
		XVV fieldUriReader;
		RVV extendedFieldUriReader;
		NVV indexedFieldUriReader;
		AggregateOnReader aggregateOnReader;
	}
	/// <summary>
	/// Fills a CVW: one of three item identifier kinds goes into D, and the children of Updates
	/// become an HVW array in J.
	/// </summary>
	class ItemChangeReader : RO<CVW> {
		static public ItemChangeReader GetInstance(String name) {
			var instance = FO.B<ItemChangeReader>(name);
			if (instance == null) {
				instance = new ItemChangeReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public ItemChangeReader(String name)
			: base(name) {
		}
		public override void JB(XmlReader reader, CVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						// ItemId, RecurringMasterItemId and OccurrenceItemId all write D, so the
						// last one in document order is kept.
						case "ItemId":
							itemIdReader = TKV.SB("ItemId");
							target.D = itemIdReader.JB(reader.ReadSubtree());
							QB(reader, "ItemId");
							break;
						case "RecurringMasterItemId":
							recurringMasterItemIdReader = WKV.SB("RecurringMasterItemId");
							target.D = recurringMasterItemIdReader.JB(reader.ReadSubtree());
							QB(reader, "RecurringMasterItemId");
							break;
						case "OccurrenceItemId":
							occurrenceItemIdReader = DKV.SB("OccurrenceItemId");
							target.D = occurrenceItemIdReader.JB(reader.ReadSubtree());
							QB(reader, "OccurrenceItemId");
							break;
						case "Updates": {
							// Each Updates child is dispatched to the reader for its change kind.
							// Set, Append and Delete results are all cast to HVW and kept in
							// document order; a result that is not an HVW throws
							// InvalidCastException.
							var subReader = reader.ReadSubtree();
							var list = new List<HVW>();
							while (HB(subReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subReader.LocalName) {
										case "SetItemField":
											setItemFieldReader = SetItemFieldReader.GetInstance("SetItemField");
											list.Add((HVW) setItemFieldReader.JB(subReader.ReadSubtree()));
											QB(reader, "SetItemField");
											break;
										case "AppendToItemField":
											appendToItemFieldReader = AppendToItemFieldReader.GetInstance("AppendToItemField");
											list.Add((HVW) appendToItemFieldReader.JB(subReader.ReadSubtree()));
											QB(reader, "AppendToItemField");
											break;
										case "DeleteItemField":
											deleteItemFieldReader = DeleteItemFieldReader.GetInstance("DeleteItemField");
											list.Add((HVW) deleteItemFieldReader.JB(subReader.ReadSubtree()));
											QB(reader, "DeleteItemField");
											break;
									}
								}
								GB(subReader);
							}
							// An Updates element with no recognised children yields an empty
							// array, and each further Updates element replaces J.
							target.J = list.ToArray();
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		TKV itemIdReader;
		WKV recurringMasterItemIdReader;
		DKV occurrenceItemIdReader;
		SetItemFieldReader setItemFieldReader;
		AppendToItemFieldReader appendToItemFieldReader;
		DeleteItemFieldReader deleteItemFieldReader;
	}
	/// <summary>
	/// The bottom layer of the change readers: it sets QVW.D from whichever field path element
	/// appears, and the last one wins. Like GroupByBaseReader, it is an MO whose non-override JB is
	/// called on the caller's own reader.
	/// </summary>
	class ChangeDescriptionReader : MO {
		static public ChangeDescriptionReader GetInstance(String name) {
			var instance = FO.B<ChangeDescriptionReader>(name);
			if (instance == null) {
				instance = new ChangeDescriptionReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public ChangeDescriptionReader(String name)
			: base(name) {
		}
		public void JB(XmlReader reader, QVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "IndexedFieldURI":
							indexedFieldUriReader = NVV.SB("IndexedFieldURI");
							target.D = indexedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "IndexedFieldURI");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
							target.D = extendedFieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "ExtendedFieldURI");
							break;
						case "FieldURI":
							fieldUriReader = XVV.SB("FieldURI");
							target.D = fieldUriReader.JB(reader.ReadSubtree());
							QB(reader, "FieldURI");
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		NVV indexedFieldUriReader;
		RVV extendedFieldUriReader;
		XVV fieldUriReader;
	}
	/// <summary>
	/// Adds no element handling of its own: every element or attribute of an HVW is forwarded to
	/// ChangeDescriptionReader, which requires HVW to convert to QVW. SetItemFieldReader,
	/// AppendToItemFieldReader and DeleteItemFieldReader all hold it as their base reader.
	/// </summary>
	class ItemChangeDescriptionReader : RO<HVW> {
		static public ItemChangeDescriptionReader GetInstance(String name) {
			var instance = FO.B<ItemChangeDescriptionReader>(name);
			if (instance == null) {
				instance = new ItemChangeDescriptionReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public ItemChangeDescriptionReader(String name)
			: base(name) {
			baseReader = ChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, HVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// There is no switch here, so ChangeDescriptionReader sees every name and
					// ignores the ones it does not list.
					baseReader.JB(reader, target);
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		ChangeDescriptionReader baseReader;
	}
	/// <summary>
	/// Fills an FVW: any of eleven item kinds is parsed into J, and everything else passes through
	/// ItemChangeDescriptionReader to ChangeDescriptionReader. For example, an element holding a
	/// FieldURI and a Message gets its path through the base chain and its J from the message
	/// reader.
	/// </summary>
	class AppendToItemFieldReader : RO<FVW> {
		static public AppendToItemFieldReader GetInstance(String name) {
			var instance = FO.B<AppendToItemFieldReader>(name);
			if (instance == null) {
				instance = new AppendToItemFieldReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public AppendToItemFieldReader(String name)
			: base(name) {
			// Looked up once, with a null name. The forwarding call needs FVW to convert to HVW.
			baseReader = ItemChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, FVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						// Every item kind writes J, so when several appear only the last one is
						// kept. Each kind has its own reader and field, fetched through SB on its
						// match.
						case "Task":
							taskReader = IDV.SB("Task");
							target.J = taskReader.JB(reader.ReadSubtree());
							QB(reader, "Task");
							break;
						case "PostItem":
							postItemReader = XDV.SB("PostItem");
							target.J = postItemReader.JB(reader.ReadSubtree());
							QB(reader, "PostItem");
							break;
						case "Item":
							itemReader = GTV.SB("Item");
							target.J = itemReader.JB(reader.ReadSubtree());
							QB(reader, "Item");
							break;
						case "MeetingCancellation":
							meetingCancellationReader = SDV.SB("MeetingCancellation");
							target.J = meetingCancellationReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingCancellation");
							break;
						case "Message":
							messageReader = CTV.SB("Message");
							target.J = messageReader.JB(reader.ReadSubtree());
							QB(reader, "Message");
							break;
						case "CalendarItem":
							calendarItemReader = KWV.SB("CalendarItem");
							target.J = calendarItemReader.JB(reader.ReadSubtree());
							QB(reader, "CalendarItem");
							break;
						case "Contact":
							contactReader = GDV.SB("Contact");
							target.J = contactReader.JB(reader.ReadSubtree());
							QB(reader, "Contact");
							break;
						case "DistributionList":
							distributionListReader = TYV.SB("DistributionList");
							target.J = distributionListReader.JB(reader.ReadSubtree());
							QB(reader, "DistributionList");
							break;
						case "MeetingMessage":
							meetingMessageReader = BDV.SB("MeetingMessage");
							target.J = meetingMessageReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingMessage");
							break;
						case "MeetingRequest":
							meetingRequestReader = PDV.SB("MeetingRequest");
							target.J = meetingRequestReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingRequest");
							break;
						case "MeetingResponse":
							meetingResponseReader = RDV.SB("MeetingResponse");
							target.J = meetingResponseReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingResponse");
							break;
						default:
							// Names outside the eleven item kinds, such as the path elements,
							// reach ChangeDescriptionReader through this branch.
							baseReader.JB(reader, target);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		ItemChangeDescriptionReader baseReader;
		IDV taskReader;
		XDV postItemReader;
		GTV itemReader;
		SDV meetingCancellationReader;
		CTV messageReader;
		KWV calendarItemReader;
		GDV contactReader;
		TYV distributionListReader;
		BDV meetingMessageReader;
		PDV meetingRequestReader;
		RDV meetingResponseReader;
	}
	/// <summary>
	/// The folder counterpart of ItemChangeDescriptionReader: it forwards every element or
	/// attribute of an MVW to ChangeDescriptionReader, which requires MVW to convert to QVW.
	/// </summary>
	class FolderChangeDescriptionReader : RO<MVW> {
		static public FolderChangeDescriptionReader GetInstance(String name) {
			var instance = FO.B<FolderChangeDescriptionReader>(name);
			if (instance == null) {
				instance = new FolderChangeDescriptionReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public FolderChangeDescriptionReader(String name)
			: base(name) {
			baseReader = ChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, MVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					baseReader.JB(reader, target);
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		ChangeDescriptionReader baseReader;
	}
	/// <summary>
	/// Fills a BVW: any of five folder kinds is parsed into J (the last one wins), and other names
	/// go through FolderChangeDescriptionReader so that a field path reaches the QVW view.
	/// </summary>
	class SetFolderFieldReader : RO<BVW> {
		static public SetFolderFieldReader GetInstance(String name) {
			var instance = FO.B<SetFolderFieldReader>(name);
			if (instance == null) {
				instance = new SetFolderFieldReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public SetFolderFieldReader(String name)
			: base(name) {
			// Requires BVW to convert to MVW for the forwarding call in the default branch.
			baseReader = FolderChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, BVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "TasksFolder":
							tasksFolderReader = CQV.SB("TasksFolder");
							target.J = tasksFolderReader.JB(reader.ReadSubtree());
							QB(reader, "TasksFolder");
							break;
						case "Folder":
							folderReader = GQV.SB("Folder");
							target.J = folderReader.JB(reader.ReadSubtree());
							QB(reader, "Folder");
							break;
						case "SearchFolder":
							searchFolderReader = QQV.SB("SearchFolder");
							target.J = searchFolderReader.JB(reader.ReadSubtree());
							QB(reader, "SearchFolder");
							break;
						case "CalendarFolder":
							calendarFolderReader = VQV.SB("CalendarFolder");
							target.J = calendarFolderReader.JB(reader.ReadSubtree());
							QB(reader, "CalendarFolder");
							break;
						case "ContactsFolder":
							contactsFolderReader = YQV.SB("ContactsFolder");
							target.J = contactsFolderReader.JB(reader.ReadSubtree());
							QB(reader, "ContactsFolder");
							break;
						default:
							baseReader.JB(reader, target);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		FolderChangeDescriptionReader baseReader;
		CQV tasksFolderReader;
		GQV folderReader;
		QQV searchFolderReader;
		VQV calendarFolderReader;
		YQV contactsFolderReader;
	}
	/// <summary>
	/// Only a field path is read here. Every element or attribute of an SVW goes through
	/// FolderChangeDescriptionReader, and nothing is stored in a J member.
	/// </summary>
	class DeleteFolderFieldReader : RO<SVW> {
		static public DeleteFolderFieldReader GetInstance(String name) {
			var instance = FO.B<DeleteFolderFieldReader>(name);
			if (instance == null) {
				instance = new DeleteFolderFieldReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public DeleteFolderFieldReader(String name)
			: base(name) {
			baseReader = FolderChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, SVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					baseReader.JB(reader, target);
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		FolderChangeDescriptionReader baseReader;
	}
	/// <summary>
	/// Handles the same five folder kinds as SetFolderFieldReader, writing J with the last one
	/// kept. Each name matches exactly one case, so the different case order has no effect.
	/// </summary>
	class AppendToFolderFieldReader : RO<RVW> {
		static public AppendToFolderFieldReader GetInstance(String name) {
			var instance = FO.B<AppendToFolderFieldReader>(name);
			if (instance == null) {
				instance = new AppendToFolderFieldReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public AppendToFolderFieldReader(String name)
			: base(name) {
			// Requires RVW to convert to MVW for the default branch.
			baseReader = FolderChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, RVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Folder":
							folderReader = GQV.SB("Folder");
							target.J = folderReader.JB(reader.ReadSubtree());
							QB(reader, "Folder");
							break;
						case "TasksFolder":
							tasksFolderReader = CQV.SB("TasksFolder");
							target.J = tasksFolderReader.JB(reader.ReadSubtree());
							QB(reader, "TasksFolder");
							break;
						case "CalendarFolder":
							calendarFolderReader = VQV.SB("CalendarFolder");
							target.J = calendarFolderReader.JB(reader.ReadSubtree());
							QB(reader, "CalendarFolder");
							break;
						case "ContactsFolder":
							contactsFolderReader = YQV.SB("ContactsFolder");
							target.J = contactsFolderReader.JB(reader.ReadSubtree());
							QB(reader, "ContactsFolder");
							break;
						case "SearchFolder":
							searchFolderReader = QQV.SB("SearchFolder");
							target.J = searchFolderReader.JB(reader.ReadSubtree());
							QB(reader, "SearchFolder");
							break;
						default:
							baseReader.JB(reader, target);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		FolderChangeDescriptionReader baseReader;
		GQV folderReader;
		CQV tasksFolderReader;
		VQV calendarFolderReader;
		YQV contactsFolderReader;
		QQV searchFolderReader;
	}
	/// <summary>
	/// The item counterpart of DeleteFolderFieldReader: a PVW receives only the field path, through
	/// ItemChangeDescriptionReader.
	/// </summary>
	class DeleteItemFieldReader : RO<PVW> {
		static public DeleteItemFieldReader GetInstance(String name) {
			var instance = FO.B<DeleteItemFieldReader>(name);
			if (instance == null) {
				instance = new DeleteItemFieldReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public DeleteItemFieldReader(String name)
			: base(name) {
			baseReader = ItemChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, PVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					baseReader.JB(reader, target);
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		ItemChangeDescriptionReader baseReader;
	}
	/// <summary>
	/// Handles the same eleven item kinds as AppendToItemFieldReader, parsed into J with the last
	/// one kept, and forwards everything else so that the field path is set through the base chain.
	/// </summary>
	class SetItemFieldReader : RO<NVW> {
		static public SetItemFieldReader GetInstance(String name) {
			var instance = FO.B<SetItemFieldReader>(name);
			if (instance == null) {
				instance = new SetItemFieldReader(name);
				FO.N(instance);
			}
			return instance;
		}
		public SetItemFieldReader(String name)
			: base(name) {
			// Requires NVW to convert to HVW for the default branch.
			baseReader = ItemChangeDescriptionReader.GetInstance(null);
		}
		public override void JB(XmlReader reader, NVW target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Message":
							messageReader = CTV.SB("Message");
							target.J = messageReader.JB(reader.ReadSubtree());
							QB(reader, "Message");
							break;
						case "CalendarItem":
							calendarItemReader = KWV.SB("CalendarItem");
							target.J = calendarItemReader.JB(reader.ReadSubtree());
							QB(reader, "CalendarItem");
							break;
						case "Contact":
							contactReader = GDV.SB("Contact");
							target.J = contactReader.JB(reader.ReadSubtree());
							QB(reader, "Contact");
							break;
						case "DistributionList":
							distributionListReader = TYV.SB("DistributionList");
							target.J = distributionListReader.JB(reader.ReadSubtree());
							QB(reader, "DistributionList");
							break;
						case "Item":
							itemReader = GTV.SB("Item");
							target.J = itemReader.JB(reader.ReadSubtree());
							QB(reader, "Item");
							break;
						case "MeetingCancellation":
							meetingCancellationReader = SDV.SB("MeetingCancellation");
							target.J = meetingCancellationReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingCancellation");
							break;
						case "MeetingMessage":
							meetingMessageReader = BDV.SB("MeetingMessage");
							target.J = meetingMessageReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingMessage");
							break;
						case "MeetingRequest":
							meetingRequestReader = PDV.SB("MeetingRequest");
							target.J = meetingRequestReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingRequest");
							break;
						case "MeetingResponse":
							meetingResponseReader = RDV.SB("MeetingResponse");
							target.J = meetingResponseReader.JB(reader.ReadSubtree());
							QB(reader, "MeetingResponse");
							break;
						case "PostItem":
							postItemReader = XDV.SB("PostItem");
							target.J = postItemReader.JB(reader.ReadSubtree());
							QB(reader, "PostItem");
							break;
						case "Task":
							taskReader = IDV.SB("Task");
							target.J = taskReader.JB(reader.ReadSubtree());
							QB(reader, "Task");
							break;
						default:
							baseReader.JB(reader, target);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
		/// <summary>
		/// There is one field per item kind, and each is reassigned through SB on its match. One
		/// kind's element therefore never reaches another kind's reader.
		/// </summary>
		ItemChangeDescriptionReader baseReader;
		CTV messageReader;
		KWV calendarItemReader;
		GDV contactReader;
		TYV distributionListReader;
		GTV itemReader;
		SDV meetingCancellationReader;
		BDV meetingMessageReader;
		PDV meetingRequestReader;
		RDV meetingResponseReader;
		XDV postItemReader;
		IDV taskReader;
	}
}
