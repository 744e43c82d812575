/*
 * Turns XML response data into object graphs. Each class here is paired with one target type and
 * walks the reader's nodes, matching on local names. For each match it either copies leaf text
 * into a target field or passes a ReadSubtree reader for a child element to another parser in this
 * document and stores the result. The parsers nest as chains: TFV → WFV → DFV → JFV and YFV; CFV →
 * QFV → HFV; BFV → SFV → RFV → PFV → NFV. Each class exposes a static SB that asks FO.B first and
 * registers a newly built instance with FO.N. Several parsers hand unmatched elements, with the
 * same target, to a ZO parser built with a null name.
 */
using System.Collections.Generic;
using System.Xml;
using System;

namespace Rebex.Exchange {
	/// <summary>
	/// Fills an FIT. A PhoneCallInformation child is parsed by KFV into target.YW, and every other
	/// element or attribute is passed with the same target to baseParser.
	/// </summary>
	internal class OHV : RO<FIT> {

		/// <summary>
		/// Created once per instance from ZO.SB with a null element name and reused on every JB
		/// call.
		/// </summary>
		private ZO baseParser;

		/// <summary>
		/// Reassigned from KFV.SB each time a PhoneCallInformation element is met, so it holds the
		/// last parser used.
		/// </summary>
		private KFV phoneCallInformationParser;

		public OHV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		/// <summary>
		/// Asks FO.B for a parser registered under elementName. On null it builds one and passes it
		/// to FO.N before returning it, so the caller never gets null back.
		/// </summary>
		public static OHV SB(string elementName) {
			OHV parser = FO.B<OHV>(elementName);
			if (parser == null) {
				parser = new OHV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, FIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			// This is a do-while loop, so the node the reader is on is tested before FB is first
			// asked whether to continue. Each call therefore inspects at least one node.
			do {
				// Attributes pass this test as well as elements, so an attribute with a matching
				// local name takes the same branch.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "PhoneCallInformation") {
						phoneCallInformationParser = KFV.SB("PhoneCallInformation");
						// ReadSubtree gives a reader bounded to this element and its descendants,
						// so the child parser cannot read past it. Its result replaces whatever YW
						// held.
						target.YW = phoneCallInformationParser.JB(reader.ReadSubtree());
						QB(reader, "PhoneCallInformation");
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Copies the text of four leaf elements into an MIT. Call state and failure cause go through
	/// IVE.D and UVE.D, the SIP text is kept as is, and the SIP code is parsed as an int. Names
	/// outside the switch are ignored.
	/// </summary>
	internal class KFV : RO<MIT> {

		public KFV(string elementName): base(elementName) {
		}

		public static KFV SB(string elementName) {
			KFV parser = FO.B<KFV>(elementName);
			if (parser == null) {
				parser = new KFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, MIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "PhoneCallState": {
						// An empty element written as a self-closing tag has no text node, so it
						// is skipped and target.D keeps its prior value. Otherwise Read moves onto
						// the text node, and its Value is used.
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.D = IVE.D(reader.Value);
						}
						break;
					}
					case "ConnectionFailureCause": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.J = UVE.D(reader.Value);
						}
						break;
					}
					case "SIPResponseText": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.L = reader.Value;
						}
						break;
					}
					case "SIPResponseCode": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// Convert.ToInt32 throws FormatException on non-numeric text and
							// OverflowException outside the Int32 range; for example, 486 becomes
							// 486 and 4xx throws. Q is set only after a successful parse, so it
							// marks that C holds a received code rather than its default 0.
							target.C = Convert.ToInt32(reader.Value);
							target.Q = true;
						}
						break;
					}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a BIT. PhoneCallId is sent to EFV for target.LW, and all other elements or attributes
	/// go to baseParser with the same target.
	/// </summary>
	internal class VFV : RO<BIT> {

		private ZO baseParser;

		private EFV phoneCallIdParser;

		public VFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static VFV SB(string elementName) {
			VFV parser = FO.B<VFV>(elementName);
			if (parser == null) {
				parser = new VFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, BIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "PhoneCallId") {
						phoneCallIdParser = EFV.SB("PhoneCallId");
						target.LW = phoneCallIdParser.JB(reader.ReadSubtree());
						QB(reader, "PhoneCallId");
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Reads one value, Id, into target.D; every other name is ignored.
	/// </summary>
	internal class EFV : RO<SIT> {

		public EFV(string elementName): base(elementName) {
		}

		public static EFV SB(string elementName) {
			EFV parser = FO.B<EFV>(elementName);
			if (parser == null) {
				parser = new EFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, SIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "Id") {
						// Because attributes pass the node test, an Id attribute is read here, and
						// ReadContentAsString returns its value.
						target.D = reader.ReadContentAsString();
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an RIT, the item LFV collects for each MailTipsResponseMessageType. MailTips goes
	/// through WFV into target.GW, and the rest goes to baseParser.
	/// </summary>
	internal class TFV : RO<RIT> {

		private ZO baseParser;

		private WFV mailTipsParser;

		public TFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static TFV SB(string elementName) {
			TFV parser = FO.B<TFV>(elementName);
			if (parser == null) {
				parser = new TFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, RIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "MailTips") {
						mailTipsParser = WFV.SB("MailTips");
						target.GW = mailTipsParser.JB(reader.ReadSubtree());
						QB(reader, "MailTips");
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Maps each known mail-tip child onto a PIT field. RecipientAddress and OutOfOffice use nested
	/// parsers, PendingMailTips goes through ZVE.D, and the rest are read as text, bool or int.
	/// Unknown names fall through the switch and are ignored.
	/// </summary>
	internal class WFV : RO<PIT> {

		/// <summary>
		/// Both nested parser fields are reassigned from SB on each match, so they only keep the
		/// last parser used.
		/// </summary>
		private KEV recipientAddressParser;

		private DFV outOfOfficeParser;

		public WFV(string elementName): base(elementName) {
		}

		public static WFV SB(string elementName) {
			WFV parser = FO.B<WFV>(elementName);
			if (parser == null) {
				parser = new WFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, PIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "RecipientAddress": {
						recipientAddressParser = KEV.SB("RecipientAddress");
						// RecipientAddress uses KEV, the same parser type HFV uses for Mailbox.
						target.D = recipientAddressParser.JB(reader.ReadSubtree());
						QB(reader, "RecipientAddress");
						break;
					}
					case "PendingMailTips": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.J = ZVE.D(reader.Value);
						}
						break;
					}
					case "OutOfOffice": {
						outOfOfficeParser = DFV.SB("OutOfOffice");
						target.L = outOfOfficeParser.JB(reader.ReadSubtree());
						QB(reader, "OutOfOffice");
						break;
					}
					case "MailboxFull": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// Convert.ToBoolean accepts True or False in any letter case, with
							// surrounding white space trimmed, but 1 or 0 throws FormatException.
							// Q is set only after success, so a received false can be told apart
							// from an absent element.
							target.C = Convert.ToBoolean(reader.Value);
							target.Q = true;
						}
						break;
					}
					case "CustomMailTip": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.M = reader.Value;
						}
						break;
					}
					case "TotalMemberCount": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// Each numeric tip has its own presence flag (N, U, KV, LV), set right
							// after the value. This lets a 0 from the XML be told apart from a
							// missing element; for example, a TotalMemberCount text of 0 leaves B
							// at 0 with N true.
							target.B = Convert.ToInt32(reader.Value);
							target.N = true;
						}
						break;
					}
					case "ExternalMemberCount": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.I = Convert.ToInt32(reader.Value);
							target.U = true;
						}
						break;
					}
					case "MaxMessageSize": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.O = Convert.ToInt32(reader.Value);
							target.KV = true;
						}
						break;
					}
					case "DeliveryRestricted": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.VV = Convert.ToBoolean(reader.Value);
							target.EV = true;
						}
						break;
					}
					case "IsModerated": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.TV = Convert.ToBoolean(reader.Value);
							target.WV = true;
						}
						break;
					}
					case "InvalidRecipient": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.DV = Convert.ToBoolean(reader.Value);
							target.JV = true;
						}
						break;
					}
					case "Scope": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// Scope is stored as the parsed int, with no mapping to a named value.
							target.YV = Convert.ToInt32(reader.Value);
							target.LV = true;
						}
						break;
					}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an NIT with two nested parts: ReplyBody through JFV into target.D and Duration through
	/// YFV into target.J. Any other name is ignored.
	/// </summary>
	internal class DFV : RO<NIT> {

		private JFV replyBodyParser;

		private YFV durationParser;

		public DFV(string elementName): base(elementName) {
		}

		public static DFV SB(string elementName) {
			DFV parser = FO.B<DFV>(elementName);
			if (parser == null) {
				parser = new DFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, NIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "ReplyBody") {
						replyBodyParser = JFV.SB("ReplyBody");
						target.D = replyBodyParser.JB(reader.ReadSubtree());
						QB(reader, "ReplyBody");
					} else if (name == "Duration") {
						durationParser = YFV.SB("Duration");
						target.J = durationParser.JB(reader.ReadSubtree());
						QB(reader, "Duration");
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an XIT with the reply message text and its language.
	/// </summary>
	internal class JFV : RO<XIT> {

		public JFV(string elementName): base(elementName) {
		}

		public static JFV SB(string elementName) {
			JFV parser = FO.B<JFV>(elementName);
			if (parser == null) {
				parser = new JFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, XIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "Message") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.D = reader.Value;
						}
					} else if (name == "lang") {
						target.J = reader.ReadContentAsString();
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Parses the StartTime and EndTime of an IIT; other names are ignored.
	/// </summary>
	internal class YFV : RO<IIT> {

		public YFV(string elementName): base(elementName) {
		}

		public static YFV SB(string elementName) {
			YFV parser = FO.B<YFV>(elementName);
			if (parser == null) {
				parser = new YFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, IIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "StartTime") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// Convert.ToDateTime parses with the current culture's rules, unlike
							// the XmlConvert call in GFV. Text it cannot parse throws
							// FormatException, and an empty element leaves D unchanged.
							target.D = Convert.ToDateTime(reader.Value);
						}
					} else if (name == "EndTime") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.J = Convert.ToDateTime(reader.Value);
						}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a UIT. The ResponseMessages element is read by walking a subtree reader and turning
	/// each MailTipsResponseMessageType child into an RIT through TFV. Other names go to
	/// baseParser.
	/// </summary>
	internal class LFV : RO<UIT> {

		private ZO baseParser;

		private TFV responseMessageParser;

		public LFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static LFV SB(string elementName) {
			LFV parser = FO.B<LFV>(elementName);
			if (parser == null) {
				parser = new LFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, UIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "ResponseMessages") {
						XmlReader subtree = reader.ReadSubtree();
						// A fresh list is made for each ResponseMessages element, so target.IE is
						// replaced, not appended to. With no matching children it becomes an empty
						// array rather than null.
						List<RIT> messages = new List<RIT>();
						while (HB(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (subtree.LocalName == "MailTipsResponseMessageType") {
									responseMessageParser = TFV.SB("MailTipsResponseMessageType");
									// The nested ReadSubtree bounds TFV to one message element, so
									// parsing one message cannot run into the next sibling.
									messages.Add(responseMessageParser.JB(subtree.ReadSubtree()));
									QB(reader, "MailTipsResponseMessageType");
								}
							}
							GB(subtree);
						}
						target.IE = messages.ToArray();
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills a ZIT, reading PasswordExpirationDate itself and passing every other name to
	/// baseParser.
	/// </summary>
	internal class GFV : RO<ZIT> {

		private ZO baseParser;

		public GFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static GFV SB(string elementName) {
			GFV parser = FO.B<GFV>(elementName);
			if (parser == null) {
				parser = new GFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, ZIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "PasswordExpirationDate") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// XmlConvert parses XML Schema date-time text independent of culture.
							// With RoundtripKind, text ending in Z gives a value of kind Utc and
							// text with no zone gives Unspecified.
							target.CW = XmlConvert.ToDateTime(
								reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
						}
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an AIT. ResolutionSet goes through QFV into target.QW, and other names go to
	/// baseParser.
	/// </summary>
	internal class CFV : RO<AIT> {

		private ZO baseParser;

		private QFV resolutionSetParser;

		public CFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static CFV SB(string elementName) {
			CFV parser = FO.B<CFV>(elementName);
			if (parser == null) {
				parser = new CFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, AIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "ResolutionSet") {
						resolutionSetParser = QFV.SB("ResolutionSet");
						target.QW = resolutionSetParser.JB(reader.ReadSubtree());
						QB(reader, "ResolutionSet");
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an OIT with its list of resolutions plus paging counters, each counter paired with a
	/// presence flag.
	/// </summary>
	internal class QFV : RO<OIT> {

		private HFV resolutionParser;

		public QFV(string elementName): base(elementName) {
		}

		public static QFV SB(string elementName) {
			QFV parser = FO.B<QFV>(elementName);
			if (parser == null) {
				parser = new QFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, OIT target) {
			if (LB(reader)) {
				GB(reader);
			}
			// The list starts from any array already in target.D, so results are appended. For
			// example, with 2 existing entries and 3 Resolution children, D ends with 5 entries,
			// the new ones last in document order.
			List<KUT> resolutions;
			if (target.D == null) {
				resolutions = new List<KUT>();
			} else {
				resolutions = new List<KUT>(target.D);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "Resolution": {
						resolutionParser = HFV.SB("Resolution");
						resolutions.Add(resolutionParser.JB(reader.ReadSubtree()));
						QB(reader, "Resolution");
						break;
					}
					case "IndexedPagingOffset": {
						// Each counter has a flag (L, Q, B, I, O) set after its value to mark it
						// as received. ReadContentAsInt follows XML Schema rules rather than the
						// current culture.
						target.J = reader.ReadContentAsInt();
						target.L = true;
						break;
					}
					case "NumeratorOffset": {
						target.C = reader.ReadContentAsInt();
						target.Q = true;
						break;
					}
					case "AbsoluteDenominator": {
						target.M = reader.ReadContentAsInt();
						target.B = true;
						break;
					}
					case "IncludesLastItemInRange": {
						// ReadContentAsBoolean follows XML Schema, so 1 and 0 are accepted as well
						// as true and false, unlike Convert.ToBoolean in WFV.
						target.N = reader.ReadContentAsBoolean();
						target.I = true;
						break;
					}
					case "TotalItemsInView": {
						target.U = reader.ReadContentAsInt();
						target.O = true;
						break;
					}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
			// The array is written back only after the loop ends, so if a nested parse throws,
			// target.D keeps its earlier contents.
			target.D = resolutions.ToArray();
		}
	}

	/// <summary>
	/// Fills a KUT with a Mailbox through KEV into target.D and a Contact through GDV into
	/// target.J. Either may be absent, in which case that field stays as it was.
	/// </summary>
	internal class HFV : RO<KUT> {

		private KEV mailboxParser;

		private GDV contactParser;

		public HFV(string elementName): base(elementName) {
		}

		public static HFV SB(string elementName) {
			HFV parser = FO.B<HFV>(elementName);
			if (parser == null) {
				parser = new HFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, KUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "Mailbox") {
						mailboxParser = KEV.SB("Mailbox");
						target.D = mailboxParser.JB(reader.ReadSubtree());
						QB(reader, "Mailbox");
					} else if (name == "Contact") {
						contactParser = GDV.SB("Contact");
						target.J = contactParser.JB(reader.ReadSubtree());
						QB(reader, "Contact");
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a VUT. Token goes through MFV into target.HW, and the rest goes to baseParser.
	/// </summary>
	internal class FFV : RO<VUT> {

		private ZO baseParser;

		private MFV tokenParser;

		public FFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static FFV SB(string elementName) {
			FFV parser = FO.B<FFV>(elementName);
			if (parser == null) {
				parser = new FFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, VUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "Token") {
						tokenParser = MFV.SB("Token");
						target.HW = tokenParser.JB(reader.ReadSubtree());
						QB(reader, "Token");
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an EUT from four leaf elements, all kept as text except TokenType, which goes through
	/// AVE.D.
	/// </summary>
	internal class MFV : RO<EUT> {

		public MFV(string elementName): base(elementName) {
		}

		public static MFV SB(string elementName) {
			MFV parser = FO.B<MFV>(elementName);
			if (parser == null) {
				parser = new MFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, EUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "Id": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.D = reader.Value;
						}
						break;
					}
					case "TokenType": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.J = AVE.D(reader.Value);
						}
						break;
					}
					case "TokenValue": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							target.L = reader.Value;
						}
						break;
					}
					case "TTL": {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// TTL is stored as raw text, not parsed into a number or time span.
							target.C = reader.Value;
						}
						break;
					}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a TUT. RootFolder goes through SFV into target.FW, and HighlightTerms becomes an array
	/// of LUT built with XFV for each Term child. Any other name goes to baseParser.
	/// </summary>
	internal class BFV : RO<TUT> {

		private ZO baseParser;

		private SFV rootFolderParser;

		private XFV termParser;

		public BFV(string elementName): base(elementName) {
			baseParser = ZO.SB(null);
		}

		public static BFV SB(string elementName) {
			BFV parser = FO.B<BFV>(elementName);
			if (parser == null) {
				parser = new BFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, TUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "RootFolder") {
						rootFolderParser = SFV.SB("RootFolder");
						target.FW = rootFolderParser.JB(reader.ReadSubtree());
						QB(reader, "RootFolder");
					} else if (name == "HighlightTerms") {
						XmlReader subtree = reader.ReadSubtree();
						// A fresh list is made for each HighlightTerms element, so target.MW is
						// replaced each time. No Term children gives an empty array.
						List<LUT> terms = new List<LUT>();
						while (HB(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (subtree.LocalName == "Term") {
									termParser = XFV.SB("Term");
									terms.Add(termParser.JB(subtree.ReadSubtree()));
									QB(reader, "Term");
								}
							}
							GB(subtree);
						}
						target.MW = terms.ToArray();
					} else {
						baseParser.JB(reader, target);
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills a WUT with folder contents and the same paging counters and flags as QFV. Groups is
	/// parsed by RFV and Items by NFV, and each result is assigned to target.D.
	/// </summary>
	internal class SFV : RO<WUT> {

		private RFV groupsParser;

		private NFV itemsParser;

		public SFV(string elementName): base(elementName) {
		}

		public static SFV SB(string elementName) {
			SFV parser = FO.B<SFV>(elementName);
			if (parser == null) {
				parser = new SFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, WUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "Groups": {
						groupsParser = RFV.SB("Groups");
						target.D = groupsParser.JB(reader.ReadSubtree());
						QB(reader, "Groups");
						break;
					}
					case "Items": {
						itemsParser = NFV.SB("Items");
						target.D = itemsParser.JB(reader.ReadSubtree());
						QB(reader, "Items");
						break;
					}
					case "IndexedPagingOffset": {
						target.J = reader.ReadContentAsInt();
						target.L = true;
						break;
					}
					case "NumeratorOffset": {
						target.C = reader.ReadContentAsInt();
						target.Q = true;
						break;
					}
					case "AbsoluteDenominator": {
						target.M = reader.ReadContentAsInt();
						target.B = true;
						break;
					}
					case "IncludesLastItemInRange": {
						target.N = reader.ReadContentAsBoolean();
						target.I = true;
						break;
					}
					case "TotalItemsInView": {
						target.U = reader.ReadContentAsInt();
						target.O = true;
						break;
					}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Collects GroupedItems children, each parsed by PFV, into target.D.
	/// </summary>
	internal class RFV : RO<DUT> {

		private PFV groupedItemsParser;

		public RFV(string elementName): base(elementName) {
		}

		public static RFV SB(string elementName) {
			RFV parser = FO.B<RFV>(elementName);
			if (parser == null) {
				parser = new RFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, DUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			// Seeded from target.D as in QFV, so new groups are added after any already present,
			// and the array is written once, after the loop.
			List<JUT> groups;
			if (target.D == null) {
				groups = new List<JUT>();
			} else {
				groups = new List<JUT>(target.D);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "GroupedItems") {
						groupedItemsParser = PFV.SB("GroupedItems");
						groups.Add(groupedItemsParser.JB(reader.ReadSubtree()));
						QB(reader, "GroupedItems");
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
			target.D = groups.ToArray();
		}
	}

	/// <summary>
	/// Fills a JUT with the group's index text in target.D and its items, parsed by NFV, in
	/// target.J.
	/// </summary>
	internal class PFV : RO<JUT> {

		private NFV itemsParser;

		public PFV(string elementName): base(elementName) {
		}

		public static PFV SB(string elementName) {
			PFV parser = FO.B<PFV>(elementName);
			if (parser == null) {
				parser = new PFV(elementName);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, JUT target) {
			if (LB(reader)) {
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "GroupIndex") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							// GroupIndex is kept as raw text, not parsed into a number.
							target.D = reader.Value;
						}
					} else if (name == "Items") {
						itemsParser = NFV.SB("Items");
						target.J = itemsParser.JB(reader.ReadSubtree());
						QB(reader, "Items");
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (more);
		}
	}
}
