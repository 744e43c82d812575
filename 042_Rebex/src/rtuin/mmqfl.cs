/*
 * Maps a ConversationNodeType XML element onto an nxttt instance by walking the reader's nodes and
 * choosing a branch by each node's local name. The static cjivk hands out one reader per element
 * name, creating and registering it through tjugs on first request. In pnnag, scalar children take
 * the text node that follows them and convert it. List children open a ReadSubtree over the
 * element and collect the text of each String or ItemClass child. Id children are passed to
 * readers obtained from their own factories. Most scalar branches also set a paired boolean on the
 * instance to record that the value was present.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using rtuin;

namespace rtuin
{
	/// <summary>
	/// Reads ConversationNodeType elements.
	/// </summary>
	internal class mmqfl : rtuin.dlzjm<rtuin.nxttt>
	 {
		/// <summary>
		/// These sub-reader fields are overwritten from their factories right before every use in
		/// pnnag, so a value left over from an earlier element is never read. Two of them serve
		/// several element names: itemIdReader is used for ConversationId and for ItemId.
		/// </summary>
		private vmucm itemIdReader;
		private cwkcj recurringMasterItemIdReader;
		private wsdpn recurringMasterItemIdRangesReader;
		private qfnys occurrenceItemIdReader;

		/// <summary>
		/// Looks up an existing reader for elementName through tjugs.dcvcu. Only when that returns
		/// null does it construct a new reader and register it with tjugs.bxkbt before returning
		/// it. Because instances can be shared, the sub-reader fields above belong to whichever
		/// reader the lookup returns.
		/// </summary>
		public static mmqfl cjivk(string elementName)
		{
			mmqfl element = tjugs.dcvcu<mmqfl>(elementName);
			if (element == null)
			{
				element = new mmqfl(elementName);
				tjugs.bxkbt(element);
			}
			return element;
		}

		/// <summary>
		/// Initializes a new instance of the reader.
		/// </summary>
		/// <param name='elementName'>Name of the read element.</param>
		public mmqfl(string elementName) : base(elementName) {}
		
		/// <summary>
		/// Reads an XML element to the instance of it's wrapped class.
		/// </summary>
		/// <param name='reader'><see cref='System.Xml.XmlReader'/> from which we are reading.</param>
		/// <param name='instance'>Instance of the read element.</param>
		public override void pnnag(System.Xml.XmlReader reader, rtuin.nxttt instance)
		{
			// kauyc runs once before the loop only when lbfyj returns true. Otherwise the first
			// pass inspects the reader's current node unchanged.
			bool started = lbfyj(reader);
			if (started)
			{
				this.kauyc(reader);
			}
			
			// The do-while runs its body at least once, even if xjgse would return false on the
			// first check. Local names that match no case fall through the switch untouched, so
			// unknown children are ignored rather than rejected.
			do
			{
				// Attribute nodes are matched by the same local names as elements, so both node
				// types go through the same branches.
				if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "ConversationId":
							// wfwje receives a ReadSubtree scoped to this one element, so the id
							// reader cannot consume siblings. bhzob is then called with the outer
							// reader and the element name.
							this.itemIdReader = vmucm.kmnwk("ConversationId");
							instance.ouzzq = this.itemIdReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "ConversationId");
							break;
						case "ConversationTopic":
							// Scalar pattern used by most cases below: an empty element such as
							// <ConversationTopic/> leaves the property as it was. Otherwise Read
							// moves to the child node and its Value is stored, so
							// <ConversationTopic>Lunch</ConversationTopic> sets xhrwu to "Lunch".
							// This field has no presence flag.
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.xhrwu = value;
							}
							break;
						case "UniqueRecipients":
							// List pattern repeated for every array property: ReadSubtree confines
							// iteration to this element, and rzhry controls the loop. The text of
							// each String child reached is appended in document order. The list is
							// converted with ToArray, so an element with no String children
							// assigns an empty array, not null.
							System.Xml.XmlReader uniqueRecipientsReader = reader.ReadSubtree();
							List<string> uniqueRecipients = new List<string>();
							while (this.rzhry(uniqueRecipientsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (uniqueRecipientsReader.LocalName)
									{
										case "String":
											uniqueRecipientsReader.Read();
											string value = uniqueRecipientsReader.Value;
											uniqueRecipients.Add(value);
											break;
									}
								}
								// kauyc is called on the subtree reader at the end of every pass,
								// whether or not the node was a String, so skipped nodes still
								// move the loop forward.
								this.kauyc(uniqueRecipientsReader);
							}
							instance.qygia = uniqueRecipients.ToArray();
							break;
						case "GlobalUniqueRecipients":
							System.Xml.XmlReader globalUniqueRecipientsReader = reader.ReadSubtree();
							List<string> globalUniqueRecipients = new List<string>();
							while (this.rzhry(globalUniqueRecipientsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (globalUniqueRecipientsReader.LocalName)
									{
										case "String":
											globalUniqueRecipientsReader.Read();
											string value = globalUniqueRecipientsReader.Value;
											globalUniqueRecipients.Add(value);
											break;
									}
								}
								this.kauyc(globalUniqueRecipientsReader);
							}
							instance.sfwtl = globalUniqueRecipients.ToArray();
							break;
						case "UniqueUnreadSenders":
							System.Xml.XmlReader uniqueUnreadSendersReader = reader.ReadSubtree();
							List<string> uniqueUnreadSenders = new List<string>();
							while (this.rzhry(uniqueUnreadSendersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (uniqueUnreadSendersReader.LocalName)
									{
										case "String":
											uniqueUnreadSendersReader.Read();
											string value = uniqueUnreadSendersReader.Value;
											uniqueUnreadSenders.Add(value);
											break;
									}
								}
								this.kauyc(uniqueUnreadSendersReader);
							}
							instance.btvxq = uniqueUnreadSenders.ToArray();
							break;
						case "GlobalUniqueUnreadSenders":
							System.Xml.XmlReader globalUniqueUnreadSendersReader = reader.ReadSubtree();
							List<string> globalUniqueUnreadSenders = new List<string>();
							while (this.rzhry(globalUniqueUnreadSendersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (globalUniqueUnreadSendersReader.LocalName)
									{
										case "String":
											globalUniqueUnreadSendersReader.Read();
											string value = globalUniqueUnreadSendersReader.Value;
											globalUniqueUnreadSenders.Add(value);
											break;
									}
								}
								this.kauyc(globalUniqueUnreadSendersReader);
							}
							instance.smhli = globalUniqueUnreadSenders.ToArray();
							break;
						case "UniqueSenders":
							System.Xml.XmlReader uniqueSendersReader = reader.ReadSubtree();
							List<string> uniqueSenders = new List<string>();
							while (this.rzhry(uniqueSendersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (uniqueSendersReader.LocalName)
									{
										case "String":
											uniqueSendersReader.Read();
											string value = uniqueSendersReader.Value;
											uniqueSenders.Add(value);
											break;
									}
								}
								this.kauyc(uniqueSendersReader);
							}
							instance.gydle = uniqueSenders.ToArray();
							break;
						case "GlobalUniqueSenders":
							System.Xml.XmlReader globalUniqueSendersReader = reader.ReadSubtree();
							List<string> globalUniqueSenders = new List<string>();
							while (this.rzhry(globalUniqueSendersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (globalUniqueSendersReader.LocalName)
									{
										case "String":
											globalUniqueSendersReader.Read();
											string value = globalUniqueSendersReader.Value;
											globalUniqueSenders.Add(value);
											break;
									}
								}
								this.kauyc(globalUniqueSendersReader);
							}
							instance.wwidw = globalUniqueSenders.ToArray();
							break;
						case "LastDeliveryTime":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses with the current culture. Text it
								// cannot parse throws FormatException. Because dhxpn is assigned
								// only after the conversion succeeds, a failed parse never leaves
								// the flag true with a stale time.
								instance.tngnu = System.Convert.ToDateTime(value);
								instance.dhxpn = true;
							}
							break;
						case "GlobalLastDeliveryTime":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.lcnrt = System.Convert.ToDateTime(value);
								instance.hshlq = true;
							}
							break;
						case "Categories":
							System.Xml.XmlReader categoriesReader = reader.ReadSubtree();
							List<string> categories = new List<string>();
							while (this.rzhry(categoriesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (categoriesReader.LocalName)
									{
										case "String":
											categoriesReader.Read();
											string value = categoriesReader.Value;
											categories.Add(value);
											break;
									}
								}
								this.kauyc(categoriesReader);
							}
							instance.miqay = categories.ToArray();
							break;
						case "GlobalCategories":
							System.Xml.XmlReader globalCategoriesReader = reader.ReadSubtree();
							List<string> globalCategories = new List<string>();
							while (this.rzhry(globalCategoriesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (globalCategoriesReader.LocalName)
									{
										case "String":
											globalCategoriesReader.Read();
											string value = globalCategoriesReader.Value;
											globalCategories.Add(value);
											break;
									}
								}
								this.kauyc(globalCategoriesReader);
							}
							instance.gfqmp = globalCategories.ToArray();
							break;
						case "FlagStatus":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// qkzhy.ejbow turns the text into the flag-status value. The
								// GlobalFlagStatus branch below uses the same converter for vvujo,
								// and each flag is set only after its conversion returns.
								instance.hbjad = rtuin.qkzhy.ejbow(value);
								instance.nbtlp = true;
							}
							break;
						case "GlobalFlagStatus":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.vvujo = rtuin.qkzhy.ejbow(value);
								instance.ibfbn = true;
							}
							break;
						case "HasAttachments":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts "True" or "False" in any letter case,
								// with surrounding whitespace. Any other text throws
								// FormatException before sgrnl is set.
								instance.skbpq = System.Convert.ToBoolean(value);
								instance.sgrnl = true;
							}
							break;
						case "GlobalHasAttachments":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.ajbiv = System.Convert.ToBoolean(value);
								instance.qfsej = true;
							}
							break;
						case "MessageCount":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 turns "42" into 42. Non-numeric text throws
								// FormatException, and a value outside Int32 throws
								// OverflowException. In both cases the presence flag stays unset.
								instance.rplsk = System.Convert.ToInt32(value);
								instance.iivkv = true;
							}
							break;
						case "GlobalMessageCount":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.yqpgk = System.Convert.ToInt32(value);
								instance.gbboo = true;
							}
							break;
						case "UnreadCount":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.auelm = System.Convert.ToInt32(value);
								instance.kvkph = true;
							}
							break;
						case "GlobalUnreadCount":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.yjxwt = System.Convert.ToInt32(value);
								instance.dgjvz = true;
							}
							break;
						case "Size":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// Size is stored as Int32 like the counts, so a size above
								// 2147483647 throws OverflowException and drftr stays false.
								instance.ghvpu = System.Convert.ToInt32(value);
								instance.drftr = true;
							}
							break;
						case "GlobalSize":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.sluxo = System.Convert.ToInt32(value);
								instance.guqed = true;
							}
							break;
						case "ItemClasses":
							// Same collection pattern as the String lists, but the entries here
							// are ItemClass children. String children under ItemClasses are
							// skipped.
							System.Xml.XmlReader itemClassesReader = reader.ReadSubtree();
							List<string> itemClasses = new List<string>();
							while (this.rzhry(itemClassesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (itemClassesReader.LocalName)
									{
										case "ItemClass":
											itemClassesReader.Read();
											string value = itemClassesReader.Value;
											itemClasses.Add(value);
											break;
									}
								}
								this.kauyc(itemClassesReader);
							}
							instance.cotzq = itemClasses.ToArray();
							break;
						case "GlobalItemClasses":
							System.Xml.XmlReader globalItemClassesReader = reader.ReadSubtree();
							List<string> globalItemClasses = new List<string>();
							while (this.rzhry(globalItemClassesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (globalItemClassesReader.LocalName)
									{
										case "ItemClass":
											globalItemClassesReader.Read();
											string value = globalItemClassesReader.Value;
											globalItemClasses.Add(value);
											break;
									}
								}
								this.kauyc(globalItemClassesReader);
							}
							instance.tfjza = globalItemClasses.ToArray();
							break;
						case "Importance":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.mohyt = rtuin.jimbq.cbsld(value);
								instance.cmjuk = true;
							}
							break;
						case "GlobalImportance":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.ptdaz = rtuin.jimbq.cbsld(value);
								instance.nazfw = true;
							}
							break;
						case "ItemIds":
							// Each of the four id kinds is read by its own factory-built reader on
							// a subtree of that child and cast to pydri. The cast throws
							// InvalidCastException if a reader returns something else. Entries
							// keep document order, and mixed kinds can appear in one array.
							System.Xml.XmlReader itemIdsReader = reader.ReadSubtree();
							List<pydri> itemIds = new List<pydri>();
							while (this.rzhry(itemIdsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (itemIdsReader.LocalName)
									{
										case "RecurringMasterItemId":
											this.recurringMasterItemIdReader = cwkcj.eirjs("RecurringMasterItemId");
											itemIds.Add((pydri)this.recurringMasterItemIdReader.wfwje(itemIdsReader.ReadSubtree()));
											bhzob(reader, "RecurringMasterItemId");
											break;
										case "RecurringMasterItemIdRanges":
											this.recurringMasterItemIdRangesReader = wsdpn.htxvs("RecurringMasterItemIdRanges");
											itemIds.Add((pydri)this.recurringMasterItemIdRangesReader.wfwje(itemIdsReader.ReadSubtree()));
											bhzob(reader, "RecurringMasterItemIdRanges");
											break;
										case "ItemId":
											this.itemIdReader = vmucm.kmnwk("ItemId");
											itemIds.Add((pydri)this.itemIdReader.wfwje(itemIdsReader.ReadSubtree()));
											bhzob(reader, "ItemId");
											break;
										case "OccurrenceItemId":
											this.occurrenceItemIdReader = qfnys.xmufx("OccurrenceItemId");
											itemIds.Add((pydri)this.occurrenceItemIdReader.wfwje(itemIdsReader.ReadSubtree()));
											bhzob(reader, "OccurrenceItemId");
											break;
									}
								}
								this.kauyc(itemIdsReader);
							}
							instance.opltj = itemIds.ToArray();
							break;
						case "GlobalItemIds":
							// Accepts the same four id kinds as ItemIds. The different case order
							// has no effect, because switch selects by string value.
							System.Xml.XmlReader globalItemIdsReader = reader.ReadSubtree();
							List<pydri> globalItemIds = new List<pydri>();
							while (this.rzhry(globalItemIdsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (globalItemIdsReader.LocalName)
									{
										case "RecurringMasterItemIdRanges":
											this.recurringMasterItemIdRangesReader = wsdpn.htxvs("RecurringMasterItemIdRanges");
											globalItemIds.Add((pydri)this.recurringMasterItemIdRangesReader.wfwje(globalItemIdsReader.ReadSubtree()));
											bhzob(reader, "RecurringMasterItemIdRanges");
											break;
										case "ItemId":
											this.itemIdReader = vmucm.kmnwk("ItemId");
											globalItemIds.Add((pydri)this.itemIdReader.wfwje(globalItemIdsReader.ReadSubtree()));
											bhzob(reader, "ItemId");
											break;
										case "OccurrenceItemId":
											this.occurrenceItemIdReader = qfnys.xmufx("OccurrenceItemId");
											globalItemIds.Add((pydri)this.occurrenceItemIdReader.wfwje(globalItemIdsReader.ReadSubtree()));
											bhzob(reader, "OccurrenceItemId");
											break;
										case "RecurringMasterItemId":
											this.recurringMasterItemIdReader = cwkcj.eirjs("RecurringMasterItemId");
											globalItemIds.Add((pydri)this.recurringMasterItemIdReader.wfwje(globalItemIdsReader.ReadSubtree()));
											bhzob(reader, "RecurringMasterItemId");
											break;
									}
								}
								this.kauyc(globalItemIdsReader);
							}
							instance.mvnxq = globalItemIds.ToArray();
							break;
						case "LastModifiedTime":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.uoxbt = System.Convert.ToDateTime(value);
								instance.chuuo = true;
							}
							break;
						case "InstanceKey":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// Decoded from base64 into bytes, so "AQID" becomes {1, 2, 3].
								// Text that is not valid base64 throws FormatException. Like
								// Preview below, this branch sets no presence flag.
								instance.swpcr = System.Convert.FromBase64String(value);
							}
							break;
						case "Preview":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.svqnx = value;
							}
							break;
						case "NextPredictedAction":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// NextPredictedAction and GroupingAction share the converter
								// bbqlf.moyyl. Each writes its own field and then sets its own
								// flag.
								instance.yibbj = rtuin.bbqlf.moyyl(value);
								instance.ikiwe = true;
							}
							break;
						case "GroupingAction":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.bilnz = rtuin.bbqlf.moyyl(value);
								instance.krimk = true;
							}
							break;
						case "MailboxScope":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// nahdt.xpptz converts the mailbox scope text. wkbyr is set only
								// after that call returns.
								instance.adnft = rtuin.nahdt.xpptz(value);
								instance.wkbyr = true;
							}
							break;
						case "IconIndex":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// IconIndex and GlobalIconIndex both go through nfmyr.iznma, with
								// separate value and flag fields.
								instance.bsfij = rtuin.nfmyr.iznma(value);
								instance.rlnmp = true;
							}
							break;
						case "GlobalIconIndex":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.vweoz = rtuin.nfmyr.iznma(value);
								instance.njkwl = true;
							}
							break;
						case "DraftItemIds":
							// Draft ids use the same four-kind dispatch as ItemIds and
							// GlobalItemIds, each entry cast to pydri and kept in document order.
							System.Xml.XmlReader draftItemIdsReader = reader.ReadSubtree();
							List<pydri> draftItemIds = new List<pydri>();
							while (this.rzhry(draftItemIdsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (draftItemIdsReader.LocalName)
									{
										case "RecurringMasterItemIdRanges":
											this.recurringMasterItemIdRangesReader = wsdpn.htxvs("RecurringMasterItemIdRanges");
											draftItemIds.Add((pydri)this.recurringMasterItemIdRangesReader.wfwje(draftItemIdsReader.ReadSubtree()));
											bhzob(reader, "RecurringMasterItemIdRanges");
											break;
										case "OccurrenceItemId":
											this.occurrenceItemIdReader = qfnys.xmufx("OccurrenceItemId");
											draftItemIds.Add((pydri)this.occurrenceItemIdReader.wfwje(draftItemIdsReader.ReadSubtree()));
											bhzob(reader, "OccurrenceItemId");
											break;
										case "ItemId":
											this.itemIdReader = vmucm.kmnwk("ItemId");
											draftItemIds.Add((pydri)this.itemIdReader.wfwje(draftItemIdsReader.ReadSubtree()));
											bhzob(reader, "ItemId");
											break;
										case "RecurringMasterItemId":
											this.recurringMasterItemIdReader = cwkcj.eirjs("RecurringMasterItemId");
											draftItemIds.Add((pydri)this.recurringMasterItemIdReader.wfwje(draftItemIdsReader.ReadSubtree()));
											bhzob(reader, "RecurringMasterItemId");
											break;
									}
								}
								this.kauyc(draftItemIdsReader);
							}
							instance.xvjwh = draftItemIds.ToArray();
							break;
						case "HasIrm":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								// Same boolean rules as HasAttachments: "true" or "FALSE" convert,
								// and other text throws before sblwk is set.
								instance.bedom = System.Convert.ToBoolean(value);
								instance.sblwk = true;
							}
							break;
						case "GlobalHasIrm":
							if ((reader.IsEmptyElement == false))
							{
								reader.Read();
								string value = reader.Value;
								instance.fcpuz = System.Convert.ToBoolean(value);
								instance.rkufo = true;
							}
							break;
					}
				}
				// After each pass, the outer reader is advanced by kauyc only when tmjpg is true.
				// xjgse then decides whether another pass runs over the reader's current node.
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
