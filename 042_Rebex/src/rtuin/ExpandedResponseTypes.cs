/*
 * Turns XML request elements into typed request objects for six kinds of request: a mailbox search
 * query, inbox rule updates and queries, message tracking report lookups and searches, and a
 * service configuration request. Each reader class is fetched through GetInstance, which looks up
 * an instance by element name with tjugs.dcvcu and creates and registers one through tjugs.bxkbt
 * only when the lookup returns null. Its pnnag method walks the nodes one at a time and dispatches
 * on LocalName. Text content is stored directly or converted, repeated children are gathered
 * through ReadSubtree into arrays, and complex children go to other readers' wfwje followed by
 * bhzob. Names that no case handles fall through to the shared baseReader.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace rtuin
{
	// Reads a mailbox search query from Xml
	internal class SearchMailboxesQueryReader : dlzjm<pctut>
	{
		/// <summary>
		/// Receives every node whose LocalName matches no case below, so elements this class does
		/// not know are still handed on for processing.
		/// </summary>
		private nphgb baseReader;
		/// <summary>
		/// Reassigned from gdqsq.bvpkk for each UserMailbox child, so between calls it holds
		/// whichever reader was obtained last.
		/// </summary>
		private gdqsq userMailboxReader;
		/// <summary>
		/// Looks up an instance under elementName first; a new reader is built and registered only
		/// on a null result, so repeated calls with the same name can return one shared instance.
		/// </summary>
		public static SearchMailboxesQueryReader GetInstance(string elementName)
		{
			SearchMailboxesQueryReader reader = tjugs.dcvcu<SearchMailboxesQueryReader>(elementName);
			if (reader == null)
			{
				reader = new SearchMailboxesQueryReader(elementName);
				tjugs.bxkbt(reader);
			}
			return reader;
		}
		public SearchMailboxesQueryReader(string elementName) : base(elementName)
		{
			// Built once per instance with a null argument and reused for every fallback node that
			// pnnag meets.
			baseReader = nphgb.bewki(null);
		}
		/// <summary>
		/// Fills target from the current element's children; each recognized name writes one member
		/// of target, and a name that appears twice overwrites the earlier value.
		/// </summary>
		public override void pnnag(XmlReader reader, pctut target)
		{
			// Runs before the loop so that the first pass starts on the node lbfyj and kauyc leave
			// the reader on, rather than on the node the caller left it on.
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// go straight to the advance step at the bottom of the loop.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					System.Xml.XmlReader mailboxesReader;
					System.Collections.Generic.List<aekwq> mailboxes;
					System.Xml.XmlReader keywordsReader;
					System.Collections.Generic.List<string> keywords;
					string keyword, language;
					System.Xml.XmlReader sendersReader;
					System.Collections.Generic.List<string> senders;
					string sender;
					System.Xml.XmlReader recipientsReader;
					System.Collections.Generic.List<string> recipients;
					string recipient, fromDate, toDate;
					System.Xml.XmlReader messageTypesReader;
					System.Collections.Generic.List<vkthh> messageTypes;
					string messageType, searchDumpster, includePersonalArchive, includeUnsearchableItems, name;
					bool handled = false;
					name = reader.LocalName;
					if (name != null)
					{
						// The name table is static on rjkkm and built lazily on first use, so
						// every later call, on any instance, reuses the same dictionary.
						if (rjkkm.qvlkd == null)
						{
							// Capacity 11 matches the eleven keys. For example, an element named
							// FromDate maps to 5, which selects the date-parsing case below.
							System.Collections.Generic.Dictionary<string, int> indexes = new System.Collections.Generic.Dictionary<string, int>(11);
							indexes.Add("Mailboxes", 0);
							indexes.Add("Keywords", 1);
							indexes.Add("Language", 2);
							indexes.Add("Senders", 3);
							indexes.Add("Recipients", 4);
							indexes.Add("FromDate", 5);
							indexes.Add("ToDate", 6);
							indexes.Add("MessageTypes", 7);
							indexes.Add("SearchDumpster", 8);
							indexes.Add("IncludePersonalArchive", 9);
							indexes.Add("IncludeUnsearchableItems", 10);
							rjkkm.qvlkd = indexes;
						}
						int index;
						// A name missing from the table, or a null LocalName, leaves handled false
						// and sends the node to baseReader.
						if (rjkkm.qvlkd.TryGetValue(name, out index))
						{
							handled = true;
							switch (index)
							{
								case 0:
									// The subtree reader covers only this element and its
									// descendants. Its first read lands on the Mailboxes element
									// itself, which fails the UserMailbox name test and is
									// skipped.
									mailboxesReader = reader.ReadSubtree();
									mailboxes = new System.Collections.Generic.List<aekwq>();
									while (rzhry(mailboxesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (mailboxesReader.LocalName == "UserMailbox")
											{
												userMailboxReader = gdqsq.bvpkk("UserMailbox");
												// Each UserMailbox child is parsed on its own
												// subtree, and bhzob is then called with the same
												// element name before the loop moves on.
												mailboxes.Add(userMailboxReader.wfwje(mailboxesReader.ReadSubtree()));
												bhzob(reader, "UserMailbox");
											}
										}
										kauyc(mailboxesReader);
									}
									// Always assigns an array, never null. A Mailboxes element
									// with no matching children yields a zero-length array.
									target.vrfhp = mailboxes.ToArray();
									break;
								case 1:
									keywordsReader = reader.ReadSubtree();
									keywords = new System.Collections.Generic.List<string>();
									while (rzhry(keywordsReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (keywordsReader.LocalName == "String")
											{
												// Read moves onto the node after the start tag, and
												// Value takes that node's value, which is the text
												// when the element holds plain text.
												keywordsReader.Read();
												keyword = keywordsReader.Value;
												keywords.Add(keyword);
											}
										}
										kauyc(keywordsReader);
									}
									// As with mailboxes, an element with no String children gives
									// an empty array instead of leaving the member untouched.
									target.yzwdp = keywords.ToArray();
									break;
								case 2:
									// An empty element such as a self-closing Language tag has no
									// text node to read, so the member keeps its prior value.
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										language = reader.Value;
										target.bhrlp = language;
									}
									break;
								case 3:
									sendersReader = reader.ReadSubtree();
									senders = new System.Collections.Generic.List<string>();
									// Senders and Recipients use the same loop shape, and both
									// collect only SmtpAddress children.
									while (rzhry(sendersReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (sendersReader.LocalName == "SmtpAddress")
											{
												sendersReader.Read();
												sender = sendersReader.Value;
												senders.Add(sender);
											}
										}
										kauyc(sendersReader);
									}
									target.qpoit = senders.ToArray();
									break;
								case 4:
									recipientsReader = reader.ReadSubtree();
									recipients = new System.Collections.Generic.List<string>();
									while (rzhry(recipientsReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (recipientsReader.LocalName == "SmtpAddress")
											{
												recipientsReader.Read();
												recipient = recipientsReader.Value;
												recipients.Add(recipient);
											}
										}
										kauyc(recipientsReader);
									}
									target.iyfvi = recipients.ToArray();
									break;
								case 5:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										fromDate = reader.Value;
										// Convert.ToDateTime parses with the current culture and
										// throws FormatException on text it cannot read. The
										// companion flag is set only after a successful parse, so
										// it records that the date came from the document.
										target.zoivq = System.Convert.ToDateTime(fromDate);
										target.dzqmu = true;
									}
									break;
								case 6:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										toDate = reader.Value;
										target.fjdxt = System.Convert.ToDateTime(toDate);
										// Set only when ToDate had content, so the flag marks
										// whether fjdxt was read from the document.
										target.dtcni = true;
									}
									break;
								case 7:
									messageTypesReader = reader.ReadSubtree();
									messageTypes = new System.Collections.Generic.List<vkthh>();
									while (rzhry(messageTypesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (messageTypesReader.LocalName == "SearchItemKind")
											{
												messageTypesReader.Read();
												messageType = messageTypesReader.Value;
												// Each SearchItemKind text is converted through
												// uygon.ofyvh before it is stored, so the array
												// holds vkthh values and not raw strings.
												messageTypes.Add(uygon.ofyvh(messageType));
											}
										}
										kauyc(messageTypesReader);
									}
									target.kgwca = messageTypes.ToArray();
									break;
								case 8:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										searchDumpster = reader.Value;
										// Convert.ToBoolean accepts only true or false, ignoring
										// case and surrounding white space. Text such as 1 throws
										// FormatException, and iqzss and bnrxo are then both left
										// unchanged.
										target.iqzss = System.Convert.ToBoolean(searchDumpster);
										target.bnrxo = true;
									}
									break;
								case 9:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										includePersonalArchive = reader.Value;
										target.qjyvj = System.Convert.ToBoolean(includePersonalArchive);
										target.yvdgq = true;
									}
									break;
								case 10:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										includeUnsearchableItems = reader.Value;
										target.jzqhy = System.Convert.ToBoolean(includeUnsearchableItems);
										// Same pattern as the other boolean cases: the value
										// member and its flag are written together, and only when
										// the element has text.
										target.dotww = true;
									}
									break;
								// Resets handled so that an index with no case of its own still
								// reaches baseReader instead of being dropped.
								default:
									handled = false;
									break;
							}
						}
					}
					// Runs after the switch, so a matched element is never passed to baseReader as
					// well.
					if (!handled)
						baseReader.bfrjh(reader, target);
				}
				// Whether the reader is advanced after each node depends on the instance member
				// tmjpg. The loop then continues while xjgse reports true.
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	// Reads an inbox rules update request from Xml
	internal class UpdateInboxRulesRequestReader : dlzjm<msdsq>
	{
		private nphgb baseReader;
		/// <summary>
		/// The three operation reader fields are each reassigned whenever an operation of their
		/// kind is met, and keep the last one obtained.
		/// </summary>
		private mieyz deleteRuleReader;
		private uosvf setRuleReader;
		private smshm createRuleReader;
		public static UpdateInboxRulesRequestReader GetInstance(string elementName)
		{
			// Same lookup-then-register pattern as the other readers, keyed by elementName.
			UpdateInboxRulesRequestReader reader = tjugs.dcvcu<UpdateInboxRulesRequestReader>(elementName);
			if (reader == null)
			{
				reader = new UpdateInboxRulesRequestReader(elementName);
				tjugs.bxkbt(reader);
			}
			return reader;
		}
		public UpdateInboxRulesRequestReader(string elementName) : base(elementName)
		{
			baseReader = nphgb.bewki(null);
		}
		/// <summary>
		/// Dispatches on LocalName with a string switch instead of a lookup table. Any name without
		/// a case, including a null one, reaches the default branch and baseReader.
		/// </summary>
		public override void pnnag(XmlReader reader, msdsq target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string mailboxSmtpAddress, removeOutlookRuleBlob;
					System.Xml.XmlReader operationsReader;
					System.Collections.Generic.List<idqns> operations;
					string name;
					switch (name = reader.LocalName)
					{
						case "MailboxSmtpAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								mailboxSmtpAddress = reader.Value;
								target.lfwiy = mailboxSmtpAddress;
							}
							break;
						case "RemoveOutlookRuleBlob":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								removeOutlookRuleBlob = reader.Value;
								// A RemoveOutlookRuleBlob with text other than true or false
								// throws here, before etdvv is set.
								target.ehqbb = System.Convert.ToBoolean(removeOutlookRuleBlob);
								target.etdvv = true;
							}
							break;
						case "Operations":
							operationsReader = reader.ReadSubtree();
							operations = new System.Collections.Generic.List<idqns>();
							// Collects operations in document order, so the resulting array keeps
							// the order in which delete, set and create entries appear.
							while (rzhry(operationsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// The inner switch has no default, so a child with any other
									// name is passed over and only advanced by kauyc.
									switch (operationsReader.LocalName)
									{
										case "DeleteRuleOperation":
											deleteRuleReader = mieyz.pswzt("DeleteRuleOperation");
											// The three operation readers return different types.
											// Each result is cast to idqns so that all of them can
											// share one list.
											operations.Add((idqns)deleteRuleReader.wfwje(operationsReader.ReadSubtree()));
											bhzob(reader, "DeleteRuleOperation");
											break;
										case "SetRuleOperation":
											setRuleReader = uosvf.ivyvc("SetRuleOperation");
											operations.Add((idqns)setRuleReader.wfwje(operationsReader.ReadSubtree()));
											bhzob(reader, "SetRuleOperation");
											break;
										case "CreateRuleOperation":
											createRuleReader = smshm.tnemt("CreateRuleOperation");
											operations.Add((idqns)createRuleReader.wfwje(operationsReader.ReadSubtree()));
											bhzob(reader, "CreateRuleOperation");
											break;
									}
								}
								kauyc(operationsReader);
							}
							// An Operations element with none of the three known children produces
							// an empty array.
							target.gxkhw = operations.ToArray();
							break;
						default:
							baseReader.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	// Reads an inbox rules request from Xml
	internal class GetInboxRulesRequestReader : dlzjm<cakrq>
	{
		/// <summary>
		/// The only field. Every name except MailboxSmtpAddress is passed on to it.
		/// </summary>
		private nphgb baseReader;
		public static GetInboxRulesRequestReader GetInstance(string elementName)
		{
			GetInboxRulesRequestReader reader = tjugs.dcvcu<GetInboxRulesRequestReader>(elementName);
			if (reader == null)
			{
				reader = new GetInboxRulesRequestReader(elementName);
				tjugs.bxkbt(reader);
			}
			return reader;
		}
		public GetInboxRulesRequestReader(string elementName) : base(elementName)
		{
			baseReader = nphgb.bewki(null);
		}
		/// <summary>
		/// Recognizes one child name. Every other element or attribute goes to baseReader.
		/// </summary>
		public override void pnnag(XmlReader reader, cakrq target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string mailboxSmtpAddress, name;
					switch (name = reader.LocalName)
					{
						// The address is stored as raw text with no parsing, and an empty element
						// leaves wrsqk unchanged.
						case "MailboxSmtpAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								mailboxSmtpAddress = reader.Value;
								target.wrsqk = mailboxSmtpAddress;
							}
							break;
						default:
							baseReader.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	// Reads a message tracking report request from Xml
	internal class GetMessageTrackingReportRequestReader : dlzjm<vvtzf>
	{
		private nphgb baseReader;
		/// <summary>
		/// Reassigned for each RecipientFilter, and holds the last reader obtained.
		/// </summary>
		private bysvl recipientFilterReader;
		/// <summary>
		/// Reassigned for each TrackingPropertyType child of Properties.
		/// </summary>
		private horqk trackingPropertyReader;
		public static GetMessageTrackingReportRequestReader GetInstance(string elementName)
		{
			GetMessageTrackingReportRequestReader reader = tjugs.dcvcu<GetMessageTrackingReportRequestReader>(elementName);
			if (reader == null)
			{
				reader = new GetMessageTrackingReportRequestReader(elementName);
				tjugs.bxkbt(reader);
			}
			return reader;
		}
		public GetMessageTrackingReportRequestReader(string elementName) : base(elementName)
		{
			baseReader = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, vvtzf target)
		{
			// Same entry step as the other readers: lbfyj decides whether kauyc runs before the
			// first node is examined.
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string scope, reportTemplate, reportId, returnQueueEvents, diagnosticsLevel;
					System.Xml.XmlReader propertiesReader;
					System.Collections.Generic.List<jkfph> properties;
					string name;
					bool handled = false;
					name = reader.LocalName;
					if (name != null)
					{
						// A separate static table, kaopw, with seven entries, built on first use.
						// ReturnQueueEvents maps to 4 and reaches the boolean case.
						if (rjkkm.kaopw == null)
						{
							System.Collections.Generic.Dictionary<string, int> indexes = new System.Collections.Generic.Dictionary<string, int>(7);
							indexes.Add("Scope", 0);
							indexes.Add("ReportTemplate", 1);
							indexes.Add("RecipientFilter", 2);
							indexes.Add("MessageTrackingReportId", 3);
							indexes.Add("ReturnQueueEvents", 4);
							indexes.Add("DiagnosticsLevel", 5);
							indexes.Add("Properties", 6);
							rjkkm.kaopw = indexes;
						}
						int index;
						if (rjkkm.kaopw.TryGetValue(name, out index))
						{
							handled = true;
							switch (index)
							{
								case 0:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										scope = reader.Value;
										target.nbrgv = scope;
									}
									break;
								case 1:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										reportTemplate = reader.Value;
										// The template text is passed through ilngm.wrjju, and the
										// converted value is stored, not the string.
										target.avccq = ilngm.wrjju(reportTemplate);
									}
									break;
								case 2:
									// Parses the whole RecipientFilter element with a bysvl reader
									// obtained for that name, then calls bhzob with the same name.
									recipientFilterReader = bysvl.aqfky("RecipientFilter");
									target.bwrik = recipientFilterReader.wfwje(reader.ReadSubtree());
									bhzob(reader, "RecipientFilter");
									break;
								case 3:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										reportId = reader.Value;
										target.xvsnr = reportId;
									}
									break;
								case 4:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										returnQueueEvents = reader.Value;
										// The value and its gdtxh flag are written only together,
										// and only when the element has text.
										target.ytrua = System.Convert.ToBoolean(returnQueueEvents);
										target.gdtxh = true;
									}
									break;
								case 5:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										diagnosticsLevel = reader.Value;
										// Stored as raw text with no conversion, unlike the
										// boolean and template cases.
										target.zngto = diagnosticsLevel;
									}
									break;
								case 6:
									propertiesReader = reader.ReadSubtree();
									properties = new System.Collections.Generic.List<jkfph>();
									while (rzhry(propertiesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (propertiesReader.LocalName == "TrackingPropertyType")
											{
												// Each property child gets a reader from
												// horqk.lefua, and its subtree is parsed separately.
												trackingPropertyReader = horqk.lefua("TrackingPropertyType");
												properties.Add(trackingPropertyReader.wfwje(propertiesReader.ReadSubtree()));
												bhzob(reader, "TrackingPropertyType");
											}
										}
										kauyc(propertiesReader);
									}
									// The member receives an empty array when Properties has no
									// TrackingPropertyType children.
									target.nqssf = properties.ToArray();
									break;
								default:
									handled = false;
									break;
							}
						}
					}
					if (!handled)
						baseReader.bfrjh(reader, target);
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	// Reads a message tracking search request from Xml
	internal class FindMessageTrackingReportRequestReader : dlzjm<htevp>
	{
		private nphgb baseReader;
		/// <summary>
		/// Shared by the four address-like elements below; each use reassigns it with the current
		/// element name.
		/// </summary>
		private bysvl emailAddressReader;
		private horqk trackingPropertyReader;
		public static FindMessageTrackingReportRequestReader GetInstance(string elementName)
		{
			FindMessageTrackingReportRequestReader reader = tjugs.dcvcu<FindMessageTrackingReportRequestReader>(elementName);
			if (reader == null)
			{
				reader = new FindMessageTrackingReportRequestReader(elementName);
				tjugs.bxkbt(reader);
			}
			return reader;
		}
		public FindMessageTrackingReportRequestReader(string elementName) : base(elementName)
		{
			baseReader = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, htevp target)
		{
			// Entry step matches the other readers before the node loop begins.
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string scope, domain, subject, startDateTime, endDateTime, messageId, diagnosticsLevel, serverHint;
					System.Xml.XmlReader propertiesReader;
					System.Collections.Generic.List<jkfph> properties;
					string name;
					bool handled = false;
					name = reader.LocalName;
					if (name != null)
					{
						// A third static table, xedqf, holds thirteen names. Sender maps to 2, and
						// PurportedSender maps to 3.
						if (rjkkm.xedqf == null)
						{
							System.Collections.Generic.Dictionary<string, int> indexes = new System.Collections.Generic.Dictionary<string, int>(13);
							indexes.Add("Scope", 0);
							indexes.Add("Domain", 1);
							indexes.Add("Sender", 2);
							indexes.Add("PurportedSender", 3);
							indexes.Add("Recipient", 4);
							indexes.Add("Subject", 5);
							indexes.Add("StartDateTime", 6);
							indexes.Add("EndDateTime", 7);
							indexes.Add("MessageId", 8);
							indexes.Add("FederatedDeliveryMailbox", 9);
							indexes.Add("DiagnosticsLevel", 10);
							indexes.Add("ServerHint", 11);
							indexes.Add("Properties", 12);
							rjkkm.xedqf = indexes;
						}
						int index;
						if (rjkkm.xedqf.TryGetValue(name, out index))
						{
							handled = true;
							switch (index)
							{
								case 0:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										scope = reader.Value;
										target.tfvud = scope;
									}
									break;
								case 1:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										domain = reader.Value;
										target.pryze = domain;
									}
									break;
								case 2:
									// Sender, PurportedSender, Recipient and
									// FederatedDeliveryMailbox all use bysvl readers. Each is
									// obtained under its own element name, and the result is
									// written to its own member of target.
									emailAddressReader = bysvl.aqfky("Sender");
									target.puaeb = emailAddressReader.wfwje(reader.ReadSubtree());
									bhzob(reader, "Sender");
									break;
								case 3:
									emailAddressReader = bysvl.aqfky("PurportedSender");
									target.wstzn = emailAddressReader.wfwje(reader.ReadSubtree());
									bhzob(reader, "PurportedSender");
									break;
								case 4:
									emailAddressReader = bysvl.aqfky("Recipient");
									target.dspyt = emailAddressReader.wfwje(reader.ReadSubtree());
									bhzob(reader, "Recipient");
									break;
								case 5:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										subject = reader.Value;
										target.lolqj = subject;
									}
									break;
								case 6:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										startDateTime = reader.Value;
										// Parsed with Convert.ToDateTime; ebooa turns true only
										// after the text is converted successfully.
										target.faoit = System.Convert.ToDateTime(startDateTime);
										target.ebooa = true;
									}
									break;
								case 7:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										endDateTime = reader.Value;
										target.jcapn = System.Convert.ToDateTime(endDateTime);
										// Same as StartDateTime: drwvi marks that jcapn was read
										// from the document.
										target.drwvi = true;
									}
									break;
								case 8:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										messageId = reader.Value;
										target.vjyvg = messageId;
									}
									break;
								case 9:
									emailAddressReader = bysvl.aqfky("FederatedDeliveryMailbox");
									target.hexrt = emailAddressReader.wfwje(reader.ReadSubtree());
									bhzob(reader, "FederatedDeliveryMailbox");
									break;
								case 10:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										diagnosticsLevel = reader.Value;
										target.uexub = diagnosticsLevel;
									}
									break;
								case 11:
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										serverHint = reader.Value;
										// ServerHint, MessageId, Subject and Domain are all copied
										// as raw text, and an empty element leaves them unchanged.
										target.svhjy = serverHint;
									}
									break;
								case 12:
									propertiesReader = reader.ReadSubtree();
									properties = new System.Collections.Generic.List<jkfph>();
									while (rzhry(propertiesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											if (propertiesReader.LocalName == "TrackingPropertyType")
											{
												// Identical to the Properties handling in
												// GetMessageTrackingReportRequestReader, but the
												// array goes into mkmzu.
												trackingPropertyReader = horqk.lefua("TrackingPropertyType");
												properties.Add(trackingPropertyReader.wfwje(propertiesReader.ReadSubtree()));
												bhzob(reader, "TrackingPropertyType");
											}
										}
										kauyc(propertiesReader);
									}
									target.mkmzu = properties.ToArray();
									break;
								default:
									handled = false;
									break;
							}
						}
					}
					// Only names outside the thirteen-entry table reach baseReader.
					if (!handled)
						baseReader.bfrjh(reader, target);
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}

	// Reads a service configuration request from Xml
	internal class GetServiceConfigurationRequestReader : dlzjm<adjqv>
	{
		private nphgb baseReader;
		/// <summary>
		/// Used only for ActingAs and reassigned each time that element appears.
		/// </summary>
		private bysvl emailAddressReader;
		/// <summary>
		/// Used only for ConfigurationRequestDetails and reassigned each time that element appears.
		/// </summary>
		private zhlqh requestDetailsReader;
		public static GetServiceConfigurationRequestReader GetInstance(string elementName)
		{
			GetServiceConfigurationRequestReader reader = tjugs.dcvcu<GetServiceConfigurationRequestReader>(elementName);
			if (reader == null)
			{
				reader = new GetServiceConfigurationRequestReader(elementName);
				tjugs.bxkbt(reader);
			}
			return reader;
		}
		public GetServiceConfigurationRequestReader(string elementName) : base(elementName)
		{
			baseReader = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, adjqv target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					System.Xml.XmlReader configurationReader;
					System.Collections.Generic.List<fgrqx> configurationNames;
					string configurationName, name;
					// A string switch, so names other than these three go to baseReader.
					switch (name = reader.LocalName)
					{
						case "ActingAs":
							emailAddressReader = bysvl.aqfky("ActingAs");
							target.ktoik = emailAddressReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "ActingAs");
							break;
						case "RequestedConfiguration":
							configurationReader = reader.ReadSubtree();
							configurationNames = new System.Collections.Generic.List<fgrqx>();
							// Collects the text of each ConfigurationName child from the
							// RequestedConfiguration subtree.
							while (rzhry(configurationReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (configurationReader.LocalName == "ConfigurationName")
									{
										configurationReader.Read();
										configurationName = configurationReader.Value;
										// Each name is converted by dmyqj.azktw, and the converted
										// value is stored in the list.
										configurationNames.Add(dmyqj.azktw(configurationName));
									}
								}
								kauyc(configurationReader);
							}
							// An empty RequestedConfiguration still assigns a zero-length array to
							// ditpq.
							target.ditpq = configurationNames.ToArray();
							break;
						case "ConfigurationRequestDetails":
							requestDetailsReader = zhlqh.fncud("ConfigurationRequestDetails");
							// The details object comes from a zhlqh reader fed with this element's
							// subtree, and bhzob is then called with the element name.
							target.novlq = requestDetailsReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "ConfigurationRequestDetails");
							break;
						default:
							baseReader.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
}
