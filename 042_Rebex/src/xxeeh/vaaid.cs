/*
 * Reads message-tracking and configuration XML into objects with an XmlReader, using one parser
 * class per result type, each deriving from qcrqy<T>. Each class has a static factory that returns
 * the instance ishkr.iscur finds for an element name, or else creates one and registers it. Each
 * class also overrides mtkvd, which walks the nodes and fills fields of the target by LocalName. A
 * nested complex element goes to another parser's psqsz on a ReadSubtree reader, and jkkwj is then
 * called with that name. List elements are collected into a List and stored as an array. mkojc and
 * xglbm hand names they don't match to a brpvm parser, and the other classes skip them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	/// <summary>
	/// Fills a mumza from an event element. Text children go to string, date or boolean fields,
	/// Recipient is parsed through zkzus, and EventData and Properties become arrays.
	/// </summary>
	internal class qvnwk : qcrqy<mumza>
	{
		/// <summary>
		/// Both fields are reassigned from their factories each time a matching element is met, so
		/// they only hold the latest lookup.
		/// </summary>
		private zkzus mailboxParser;
		private edruc propertyParser;

		/// <summary>
		/// Returns the parser ishkr.iscur finds for this element name. Only when that lookup gives
		/// null is a new one built and passed to ishkr.tznpd before it is returned.
		/// </summary>
		public static qvnwk hjiob(string p0)
		{
			var parser = ishkr.iscur<qvnwk>(p0);
			if (parser == null)
			{
				parser = new qvnwk(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public qvnwk(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// gzoxv decides whether mpjoc moves the reader once before the first node is inspected.
		/// Each pass then handles the current node, calls mpjoc when nkzhl is set, and repeats
		/// while tlkha returns true. Names not in the switch leave p1 unchanged.
		/// </summary>
		public override void mtkvd(XmlReader p0, mumza p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				while (true)
				{
					if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
					{
						switch (p0.LocalName)
						{
							case "Date":
								// Date of the event.
								if (p0.IsEmptyElement)
								{
									break;
								}

								// Read moves onto the child text node, so Value gives the
								// element's text. Convert.ToDateTime parses it with the current
								// culture and throws FormatException for text it can't recognise.
								p0.Read();
								var dateText = p0.Value;
								p1.mnbvp = Convert.ToDateTime(dateText);
								break;
							case "Recipient":
								// Email address of the recipient.
								mailboxParser = zkzus.ziicp("Recipient");
								// The mailbox parser reads only its own subtree reader. jkkwj is
								// then called on p0 with the same name, after the nested read.
								p1.hqegh = mailboxParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "Recipient");
								break;
							case "DeliveryStatus":
								// User-readable delivery status.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var deliveryStatus = p0.Value;
								p1.ayxsi = deliveryStatus;
								break;
							case "EventDescription":
								// Text of event.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var eventDescription = p0.Value;
								p1.rbmtt = eventDescription;
								break;
							case "EventData":
								// Data of event.
								var eventDataReader = p0.ReadSubtree();
								var eventData = new List<string>();

								// Each String child adds one item in document order, and mpjoc
								// passes over everything else.
								// <EventData><String>a</String><String>b</String></EventData>
								// gives a, b.
								while (qrwkp(eventDataReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (eventDataReader.LocalName == "String")
										{

											eventDataReader.Read();
											var eventDataItem = eventDataReader.Value;
											eventData.Add(eventDataItem);
										}
									}

									mpjoc(eventDataReader);
								}

								// A fresh array replaces ehfet, so values from an earlier
								// EventData element are not kept.
								p1.ehfet = eventData.ToArray();
								break;
							case "Server":
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var server = p0.Value;
								p1.ntwfn = server;
								break;
							case "InternalId":
								// Internal ID.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var internalId = p0.Value;
								p1.qkizt = internalId;
								break;
							case "BccRecipient":
								if (p0.IsEmptyElement)
								{
									break;
								}

								// Convert.ToBoolean accepts True or False in any letter case and
								// throws FormatException for other text such as 1.
								p0.Read();
								var bccRecipient = p0.Value;
								p1.jowbn = Convert.ToBoolean(bccRecipient);
								// invli is set only here, after a value was parsed. A parsed false
								// can therefore be told apart from a BccRecipient element that was
								// empty or absent.
								p1.invli = true;
								break;
							case "HiddenRecipient":
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var hiddenRecipient = p0.Value;
								p1.gkmbq = Convert.ToBoolean(hiddenRecipient);
								// uvvwb plays the same role for gkmbq as invli does for jowbn.
								p1.uvvwb = true;
								break;
							case "UniquePathId":
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var uniquePathId = p0.Value;
								p1.jjvej = uniquePathId;
								break;
							case "RootAddress":
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var rootAddress = p0.Value;
								p1.pikfq = rootAddress;
								break;
							case "Properties":
								var propertiesReader = p0.ReadSubtree();
								var properties = new List<xfvpp>();
								// Each TrackingPropertyType child is parsed by the edruc parser
								// into an xfvpp. The collected list replaces omecq whole.
								while (qrwkp(propertiesReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (propertiesReader.LocalName == "TrackingPropertyType")
										{
											propertyParser = edruc.lwnuh("TrackingPropertyType");
											properties.Add(propertyParser.psqsz(propertiesReader.ReadSubtree()));
											jkkwj(p0, "TrackingPropertyType");
										}
									}

									mpjoc(propertiesReader);
								}

								p1.omecq = properties.ToArray();
								break;
						}
					}

					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills one xfvpp from a property element. Name text goes to gycnj, Value text goes to ihrvx,
	/// and every other child is skipped.
	/// </summary>
	internal class edruc : qcrqy<xfvpp>
	{
		public static edruc lwnuh(string p0)
		{
			var parser = ishkr.iscur<edruc>(p0);
			if (parser == null)
			{
				parser = new edruc(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public edruc(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Uses the same reader loop as qvnwk.mtkvd. An empty Name or Value element leaves the
		/// matching field unchanged.
		/// </summary>
		public override void mtkvd(XmlReader p0, xfvpp p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				while (true)
				{
					if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
					{
						switch (p0.LocalName)
						{
							case "Name":
								// Property name.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var name = p0.Value;
								p1.gycnj = name;
								break;
							case "Value":
								// Property value.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var propertyValue = p0.Value;
								p1.ihrvx = propertyValue;
								break;
						}
					}

					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads a run of TrackingPropertyType elements into the ndvdl array of a pwrdb, adding to any
	/// properties already stored there.
	/// </summary>
	internal class uzeim : qcrqy<pwrdb>
	{
		private edruc propertyParser;

		public static uzeim tffbz(string p0)
		{
			var parser = ishkr.iscur<uzeim>(p0);
			if (parser == null)
			{
				parser = new uzeim(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public uzeim(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(XmlReader p0, pwrdb p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				// Starts from a copy of any existing ndvdl, so new items are appended. With two
				// stored properties and three new TrackingPropertyType elements, the result holds
				// five, the old ones first.
				var properties = (p1.ndvdl == null) ? new List<xfvpp>() : new List<xfvpp>(p1.ndvdl);
				while (true)
				{
					if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
					{
						if (p0.LocalName == "TrackingPropertyType")
						{
							propertyParser = edruc.lwnuh("TrackingPropertyType");
							properties.Add(propertyParser.psqsz(p0.ReadSubtree()));
							jkkwj(p0, "TrackingPropertyType");
						}
					}

					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					// The array is written back only on the path that leaves the loop. An
					// exception from a nested parse leaves ndvdl as it was.
					p1.ndvdl = properties.ToArray();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills a plseq with diagnostics strings, search results, the executed scope, errors and
	/// properties. Other element names go to baseParser.
	/// </summary>
	internal class mkojc : qcrqy<plseq>
	{
		private brpvm baseParser;
		private usmza searchResultParser;
		private uzeim propertiesArrayParser;
		private edruc propertyParser;

		public static mkojc zclro(string p0)
		{
			var parser = ishkr.iscur<mkojc>(p0);
			if (parser == null)
			{
				parser = new mkojc(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public mkojc(string elementName) : base(elementName)
		{
			// baseParser is fetched once per instance through brpvm.vtrgv with a null name, then
			// reused for every unmatched element.
			baseParser = brpvm.vtrgv(null);
		}

		public override void mtkvd(XmlReader p0, plseq p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				while (true)
				{
					if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
					{
						switch (p0.LocalName)
						{
							case "Diagnostics":
								// Returns diagnostic information.
								var diagnosticsReader = p0.ReadSubtree();
								var diagnostics = new List<string>();

								// As in EventData, only String children add entries, and rernt is
								// replaced by a fresh array.
								while (qrwkp(diagnosticsReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (diagnosticsReader.LocalName == "String")
										{

											diagnosticsReader.Read();
											var diagnostic = diagnosticsReader.Value;
											diagnostics.Add(diagnostic);
										}
									}

									mpjoc(diagnosticsReader);
								}

								p1.rernt = diagnostics.ToArray();
								break;
							case "MessageTrackingSearchResults":
								var resultsReader = p0.ReadSubtree();
								var results = new List<xewtd>();
								// Each MessageTrackingSearchResult child becomes one xewtd via
								// usmza; other children are skipped.
								while (qrwkp(resultsReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (resultsReader.LocalName == "MessageTrackingSearchResult")
										{
											searchResultParser = usmza.zyusb("MessageTrackingSearchResult");
											results.Add(searchResultParser.psqsz(resultsReader.ReadSubtree()));
											jkkwj(p0, "MessageTrackingSearchResult");
										}
									}

									mpjoc(resultsReader);
								}

								p1.symms = results.ToArray();
								break;
							case "ExecutedSearchScope":
								// Indicates the search scope used when the request was executed.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var searchScope = p0.Value;
								p1.giotb = searchScope;
								break;
							case "Errors":
								// Returns an array of errors detected during a search.

								var errorsReader = p0.ReadSubtree();
								var errors = new List<pwrdb>();

								// Each ArrayOfTrackingPropertiesType child is parsed by uzeim into
								// its own pwrdb. rowvt therefore holds one property group per
								// error entry.
								while (qrwkp(errorsReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (errorsReader.LocalName == "ArrayOfTrackingPropertiesType")
										{
											propertiesArrayParser = uzeim.tffbz("ArrayOfTrackingPropertiesType");
											errors.Add(propertiesArrayParser.psqsz(errorsReader.ReadSubtree()));
											jkkwj(p0, "ArrayOfTrackingPropertiesType");
										}
									}

									mpjoc(errorsReader);
								}

								p1.rowvt = errors.ToArray();
								break;
							case "Properties":
								var propertiesReader = p0.ReadSubtree();
								var properties = new List<xfvpp>();

								while (qrwkp(propertiesReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (propertiesReader.LocalName == "TrackingPropertyType")
										{
											propertyParser = edruc.lwnuh("TrackingPropertyType");
											properties.Add(propertyParser.psqsz(propertiesReader.ReadSubtree()));
											jkkwj(p0, "TrackingPropertyType");
										}
									}

									mpjoc(propertiesReader);
								}

								p1.ltgxa = properties.ToArray();
								break;
							default:
								// Passes the same reader and the same p1 on, so the brpvm parser
								// can set fields of p1 that this switch doesn't handle.
								baseParser.mtkvd(p0, p1);
								break;
						}
					}

					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills one xewtd search result. Subject, report id and hop servers are stored as text, and
	/// the submitted time as a date. Sender and PurportedSender become single mailboxes, while
	/// Recipients and Properties become arrays.
	/// </summary>
	internal class usmza : qcrqy<xewtd>
	{
		private zkzus mailboxParser;
		private edruc propertyParser;

		public static usmza zyusb(string p0)
		{
			var parser = ishkr.iscur<usmza>(p0);
			if (parser == null)
			{
				parser = new usmza(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public usmza(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(XmlReader p0, xewtd p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				while (true)
				{
					if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
					{
						switch (p0.LocalName)
						{
							case "Subject":
								// The subject of the email related to the search results.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var subject = p0.Value;
								p1.suhir = subject;
								break;
							case "Sender":
								// Email address of the sender of the message related to the search results.
								mailboxParser = zkzus.ziicp("Sender");
								p1.bhjyd = mailboxParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "Sender");
								break;
							case "PurportedSender":
								// Follows the same zkzus path as Sender, but stores the result in
								// sldvv.
								mailboxParser = zkzus.ziicp("PurportedSender");
								p1.sldvv = mailboxParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "PurportedSender");
								break;
							case "Recipients":
								// Returns an array of mailbox objects related to the search result. 
								var recipientsReader = p0.ReadSubtree();
								var recipients = new List<pzsti>();

								// Only Mailbox children count. With three of them, hhtbb gets
								// three pzsti objects in document order.
								while (qrwkp(recipientsReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (recipientsReader.LocalName == "Mailbox")
										{
											mailboxParser = zkzus.ziicp("Mailbox");
											recipients.Add(mailboxParser.psqsz(recipientsReader.ReadSubtree()));
											jkkwj(p0, "Mailbox");
										}
									}

									mpjoc(recipientsReader);
								}

								p1.hhtbb = recipients.ToArray();
								break;
							case "SubmittedTime":
								// Date and time the message was sent.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var submittedTime = p0.Value;
								// Parsed like Date in qvnwk, so unrecognised text throws
								// FormatException and ends the whole parse.
								p1.otjok = Convert.ToDateTime(submittedTime);
								break;
							case "MessageTrackingReportId":
								// Unique identifier of the tracking report.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var reportId = p0.Value;
								p1.ddxve = reportId;
								break;
							case "PreviousHopServer":
								// Server from which the email was received.
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var previousHopServer = p0.Value;
								p1.huilt = previousHopServer;
								break;
							case "FirstHopServer":
								// First server to handle the email
								if (p0.IsEmptyElement)
								{
									break;
								}

								p0.Read();
								var firstHopServer = p0.Value;
								p1.nqofg = firstHopServer;
								break;
							case "Properties":

								var propertiesReader = p0.ReadSubtree();
								var properties = new List<xfvpp>();
								while (qrwkp(propertiesReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										if (propertiesReader.LocalName == "TrackingPropertyType")
										{
											propertyParser = edruc.lwnuh("TrackingPropertyType");
											properties.Add(propertyParser.psqsz(propertiesReader.ReadSubtree()));
											jkkwj(p0, "TrackingPropertyType");
										}
									}

									mpjoc(propertiesReader);
								}

								// Replaces kilhn with a new array rather than adding to it, unlike
								// uzeim's append.
								p1.kilhn = properties.ToArray();
								break;
						}
					}

					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills a yrxfv from four configuration elements, each read by its own parser into a separate
	/// field. Any other name goes to the brpvm parser.
	/// </summary>
	internal class xglbm : qcrqy<yrxfv>
	{
		private brpvm baseParser;
		private wtcdl mailTipsParser;
		private qeyrr unifiedMessagingParser;
		private rmopk protectionRulesParser;
		private icatq policyNudgeRulesParser;

		public static xglbm navpy(string p0)
		{
			var parser = ishkr.iscur<xglbm>(p0);
			if (parser == null)
			{
				parser = new xglbm(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public xglbm(string elementName) : base(elementName)
		{
			// As in mkojc, the fallback parser is obtained once in the constructor and shared by
			// every call.
			baseParser = brpvm.vtrgv(null);
		}

		public override void mtkvd(XmlReader p0, yrxfv p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				while (true)
				{
					if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
					{
						switch (p0.LocalName)
						{
							case "MailTipsConfiguration":
								// Gets or sets the configuration for the MailTips.
								mailTipsParser = wtcdl.thxvx("MailTipsConfiguration");
								p1.hfuns = mailTipsParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "MailTipsConfiguration");
								break;
							case "UnifiedMessagingConfiguration":
								unifiedMessagingParser = qeyrr.bqxnt("UnifiedMessagingConfiguration");
								p1.uryjc = unifiedMessagingParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "UnifiedMessagingConfiguration");
								break;
							case "ProtectionRulesConfiguration":
								protectionRulesParser = rmopk.gnswj("ProtectionRulesConfiguration");
								p1.mutac = protectionRulesParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "ProtectionRulesConfiguration");
								break;
							case "PolicyNudgeRulesConfiguration":
								policyNudgeRulesParser = icatq.yqedx("PolicyNudgeRulesConfiguration");
								p1.kusdu = policyNudgeRulesParser.psqsz(p0.ReadSubtree());
								jkkwj(p0, "PolicyNudgeRulesConfiguration");
								break;
							default:
								baseParser.mtkvd(p0, p1);
								break;
						}
					}

					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					break;
				}
			}
		}
	}

	/// <summary>
	/// Has the same factory and reader loop as the other parsers but no cases. It only moves the
	/// reader and sets nothing on p1.
	/// </summary>
	internal class zgfir : qcrqy<xdjbj>
	{
		public static zgfir oxubi(string p0)
		{
			var parser = ishkr.iscur<zgfir>(p0);
			if (parser == null)
			{
				parser = new zgfir(p0);
				ishkr.tznpd(parser);
			}

			return parser;
		}

		public zgfir(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(XmlReader p0, xdjbj p1)
		{
			{
				bool advanceFirst = gzoxv(p0);
				if (advanceFirst)
				{
					mpjoc(p0);
				}

				while (true)
				{

					// With no switch, each pass at most calls mpjoc, and the loop ends as soon as
					// tlkha returns false.
					if (nkzhl)
					{
						mpjoc(p0);
					}

					if (tlkha(p0))
					{
						continue;
					}

					break;
				}
			}
		}
	}
}
