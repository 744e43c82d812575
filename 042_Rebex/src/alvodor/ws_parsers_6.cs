/*
 * Fills object models from XML with a family of parsers. Each parser derives from the generic
 * loqhh<T> and overrides uyzam, which loops over the reader's nodes and copies element or
 * attribute text into fields of the target by matching LocalName. Nested elements go to child
 * parsers through ReadSubtree and vccpr. The inbox-rules response parser passes each Rule to
 * RuleParser, which passes Conditions and Exceptions to RulePredicatesParser, which uses the
 * date-range and size-range parsers; update responses go through RuleOperationErrorParser to
 * RuleValidationErrorParser. Unmatched names are ignored, except in the two response parsers,
 * which pass them to an edwcc parser.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor
{
	/// <summary>
	/// Reads the Id and IsArchive values into an rocos; any other name is ignored.
	/// </summary>
	internal class MailboxIdParser : loqhh<rocos>
	{
		/// <summary>
		/// Returns the parser nddso.peips gives for this name. Only when that is null is a new one
		/// built and handed to nddso.qovip before being returned. Every GetInstance in this file
		/// follows the same lookup-or-create pattern.
		/// </summary>
		public static MailboxIdParser GetInstance(string name)
		{
			MailboxIdParser parser = nddso.peips<MailboxIdParser>(name);
			if (parser == null)
			{
				parser = new MailboxIdParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public MailboxIdParser(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Runs uzcoh once before the loop when qqgqu reports so. It then handles the current node,
		/// calls uzcoh after it whenever ibdvv is set, and repeats while ovvrv returns true. The
		/// same loop shape is used by every uyzam here.
		/// </summary>
		public override void uyzam(XmlReader reader, rocos target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				// Element and attribute nodes are both matched by name, so an Id attribute is read
				// the same way as an Id element.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Id":
					{
						// On an attribute node, ReadContentAsString yields the attribute's value.
						string id = reader.ReadContentAsString();
						target.evigs = id;
						break;
					}
					case "IsArchive":
					{
						// ReadContentAsBoolean follows XML Schema rules: true, false, 1 and 0 are
						// accepted, so IsArchive="1" sets oghsa to true.
						bool value = reader.ReadContentAsBoolean();
						target.oghsa = value;
						break;
					}
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads RuleOperationErrors into an array of rqpdx on an iuhqf, and passes every other element
	/// or attribute to an edwcc parser.
	/// </summary>
	internal class UpdateInboxRulesResponseParser : loqhh<iuhqf>
	{
		private edwcc responseMessageParser;

		private RuleOperationErrorParser ruleOperationErrorParser;

		public static UpdateInboxRulesResponseParser GetInstance(string name)
		{
			UpdateInboxRulesResponseParser parser = nddso.peips<UpdateInboxRulesResponseParser>(name);
			if (parser == null)
			{
				parser = new UpdateInboxRulesResponseParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public UpdateInboxRulesResponseParser(string name)
			: base(name)
		{
			// The edwcc parser is made once per instance here and reused for each unmatched node
			// in uyzam.
			responseMessageParser = edwcc.xcolc(null);
		}

		public override void uyzam(XmlReader reader, iuhqf target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "RuleOperationErrors":
					{
						// ReadSubtree limits xmlReader to the RuleOperationErrors element and its
						// descendants; the outer reader should not be moved while it is in use.
						XmlReader xmlReader = reader.ReadSubtree();
						List<rqpdx> list = new List<rqpdx>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "RuleOperationError":
									// The child parser is fetched again for each
									// RuleOperationError and stored in the field, which then
									// always holds the latest instance returned.
									ruleOperationErrorParser = RuleOperationErrorParser.GetInstance("RuleOperationError");
									// Each RuleOperationError child is parsed from its own subtree
									// into a new rqpdx, and the results keep document order.
									list.Add(ruleOperationErrorParser.vccpr(xmlReader.ReadSubtree()));
									uugem(reader, "RuleOperationError");
									break;
								}
							}
							uzcoh(xmlReader);
						}
						// An empty wrapper yields a zero-length array. When the wrapper is absent,
						// ndxbp is not assigned here at all.
						target.ndxbp = list.ToArray();
						break;
					}
					default:
						// Unmatched names go to the edwcc parser with the same reader and target,
						// so the fields it handles are filled on this iuhqf.
						responseMessageParser.uyzam(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads one RuleOperationError into an rqpdx: its OperationIndex and its list of
	/// ValidationErrors.
	/// </summary>
	internal class RuleOperationErrorParser : loqhh<rqpdx>
	{
		private RuleValidationErrorParser validationErrorParser;

		public static RuleOperationErrorParser GetInstance(string name)
		{
			RuleOperationErrorParser parser = nddso.peips<RuleOperationErrorParser>(name);
			if (parser == null)
			{
				parser = new RuleOperationErrorParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public RuleOperationErrorParser(string name)
			: base(name)
		{
		}

		public override void uyzam(XmlReader reader, rqpdx target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "OperationIndex":
						// A self-closing <OperationIndex/> has no text node, so reading is skipped
						// and oyqyu keeps its prior value.
						if (reader.IsEmptyElement)
						{
							break;
						}
						// Read moves from the start tag onto its text. For
						// <OperationIndex>2</OperationIndex>, Value is "2" and oyqyu becomes 2.
						// Non-numeric text makes Convert.ToInt32 throw FormatException.
						reader.Read();
						target.oyqyu = Convert.ToInt32(reader.Value);
						break;
					case "ValidationErrors":
					{
						// ValidationErrors is read through a subtree reader, so the loop over its
						// Error children stays inside the wrapper.
						XmlReader xmlReader = reader.ReadSubtree();
						List<meiqs> list = new List<meiqs>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "Error":
									// Each Error child becomes a meiqs through
									// RuleValidationErrorParser, in document order, and the
									// results are stored in uvwvl.
									validationErrorParser = RuleValidationErrorParser.GetInstance("Error");
									list.Add(validationErrorParser.vccpr(xmlReader.ReadSubtree()));
									uugem(reader, "Error");
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.uvwvl = list.ToArray();
						break;
					}
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads one validation error into a meiqs. Two of its four texts are converted through helper
	/// methods and two are stored as they are.
	/// </summary>
	internal class RuleValidationErrorParser : loqhh<meiqs>
	{
		public static RuleValidationErrorParser GetInstance(string name)
		{
			RuleValidationErrorParser parser = nddso.peips<RuleValidationErrorParser>(name);
			if (parser == null)
			{
				parser = new RuleValidationErrorParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public RuleValidationErrorParser(string name)
			: base(name)
		{
		}

		public override void uyzam(XmlReader reader, meiqs target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "FieldURI":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// FieldURI text is converted by nhpan.qnoeh rather than stored as a
						// string.
						target.fsohk = nhpan.qnoeh(reader.Value);
						break;
					case "ErrorCode":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// ErrorCode text goes through ovwvd.tflss before being stored in qkmhl.
						target.qkmhl = ovwvd.tflss(reader.Value);
						break;
					case "ErrorMessage":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// ErrorMessage and FieldValue are kept as raw text, without conversion.
						target.yjvzl = reader.Value;
						break;
					case "FieldValue":
						// Same empty-element guard as the cases above, written as a negated
						// condition.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.cjxbr = reader.Value;
						}
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads OutlookRuleBlobExists and the InboxRules list into a wmrhf; remaining names go to the
	/// edwcc parser.
	/// </summary>
	internal class GetInboxRulesResponseParser : loqhh<wmrhf>
	{
		private edwcc responseMessageParser;

		private RuleParser ruleParser;

		public static GetInboxRulesResponseParser GetInstance(string name)
		{
			GetInboxRulesResponseParser parser = nddso.peips<GetInboxRulesResponseParser>(name);
			if (parser == null)
			{
				parser = new GetInboxRulesResponseParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public GetInboxRulesResponseParser(string name)
			: base(name)
		{
			responseMessageParser = edwcc.xcolc(null);
		}

		public override void uyzam(XmlReader reader, wmrhf target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "OutlookRuleBlobExists":
						if (reader.IsEmptyElement)
						{
							break;
						}
						// Convert.ToBoolean accepts only true or false, in any letter case and
						// with surrounding white space; text such as 1 throws FormatException.
						reader.Read();
						target.tfsbw = Convert.ToBoolean(reader.Value);
						// qgygd is set only on this path, so it records that the element carried a
						// value. It is left as it was for an empty or absent element.
						target.qgygd = true;
						break;
					case "InboxRules":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<whunk> list = new List<whunk>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "Rule":
									// Each Rule child becomes a whunk through RuleParser.
									ruleParser = RuleParser.GetInstance("Rule");
									list.Add(ruleParser.vccpr(xmlReader.ReadSubtree()));
									uugem(reader, "Rule");
									break;
								}
							}
							uzcoh(xmlReader);
						}
						// Rules are stored in bkyfl in the order they appear; an InboxRules
						// element with no Rule children gives a zero-length array.
						target.bkyfl = list.ToArray();
						break;
					}
					default:
						responseMessageParser.uyzam(reader, target);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads one Rule into a whunk. Scalar texts are read directly; Conditions, Exceptions and
	/// Actions go through child parsers.
	/// </summary>
	internal class RuleParser : loqhh<whunk>
	{
		private RulePredicatesParser predicatesParser;

		private equgn actionsParser;

		public static RuleParser GetInstance(string name)
		{
			RuleParser parser = nddso.peips<RuleParser>(name);
			if (parser == null)
			{
				parser = new RuleParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public RuleParser(string name)
			: base(name)
		{
		}

		public override void uyzam(XmlReader reader, whunk target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "RuleId":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.qbvwu = reader.Value;
						break;
					case "DisplayName":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.cxwfc = reader.Value;
						break;
					case "Priority":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// Priority text such as "1" becomes 1. A value above 2147483647 makes
						// Convert.ToInt32 throw OverflowException.
						target.wymih = Convert.ToInt32(reader.Value);
						break;
					case "IsEnabled":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// IsEnabled has no companion flag, unlike IsNotSupported and IsInError
						// below.
						target.awpdy = Convert.ToBoolean(reader.Value);
						break;
					case "IsNotSupported":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.hntcv = Convert.ToBoolean(reader.Value);
						// oajxs records that IsNotSupported carried a value.
						target.oajxs = true;
						break;
					case "IsInError":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.sghsh = Convert.ToBoolean(reader.Value);
						target.omjeh = true;
						break;
					case "Conditions":
						// Conditions and Exceptions share RulePredicatesParser but are fetched
						// under different names, and they land in eubip and jssxn respectively.
						predicatesParser = RulePredicatesParser.GetInstance("Conditions");
						target.eubip = predicatesParser.vccpr(reader.ReadSubtree());
						uugem(reader, "Conditions");
						break;
					case "Exceptions":
						predicatesParser = RulePredicatesParser.GetInstance("Exceptions");
						target.jssxn = predicatesParser.vccpr(reader.ReadSubtree());
						uugem(reader, "Exceptions");
						break;
					case "Actions":
						// Actions is parsed by the parser that equgn.mwsxu returns for that name,
						// and the result is stored in bhmkv.
						actionsParser = equgn.mwsxu("Actions");
						target.bhmkv = actionsParser.vccpr(reader.ReadSubtree());
						uugem(reader, "Actions");
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads a rule's predicate set into an lnqti. It handles string lists, address lists, boolean
	/// tests with presence flags, converted enumerated values and two range sub-objects.
	/// </summary>
	internal class RulePredicatesParser : loqhh<lnqti>
	{
		private pqdec addressParser;

		private RulePredicateDateRangeParser dateRangeParser;

		private RulePredicateSizeRangeParser sizeRangeParser;

		public static RulePredicatesParser GetInstance(string name)
		{
			RulePredicatesParser parser = nddso.peips<RulePredicatesParser>(name);
			if (parser == null)
			{
				parser = new RulePredicatesParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public RulePredicatesParser(string name)
			: base(name)
		{
		}

		public override void uyzam(XmlReader reader, lnqti target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Each string-list element collects the texts of its String children.
					// <Categories><String>A</String><String>B</String></Categories> yields a
					// two-item array, A then B.
					case "Categories":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									// Read moves from the String start tag onto its text, and that
									// text's Value is what gets stored.
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.fpvie = list.ToArray();
						break;
					}
					case "ContainsBodyStrings":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.clqkh = list.ToArray();
						break;
					}
					case "ContainsHeaderStrings":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.hgrup = list.ToArray();
						break;
					}
					case "ContainsRecipientStrings":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.zjkki = list.ToArray();
						break;
					}
					case "ContainsSenderStrings":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.tkdcp = list.ToArray();
						break;
					}
					case "ContainsSubjectOrBodyStrings":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.twkne = list.ToArray();
						break;
					}
					case "ContainsSubjectStrings":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.zpase = list.ToArray();
						break;
					}
					case "FlaggedForAction":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// FlaggedForAction text is converted by guctg.barpf, and uziop marks that
						// it was read.
						target.tvuah = guctg.barpf(reader.Value);
						target.uziop = true;
						break;
					case "FromAddresses":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<scuaw> list = new List<scuaw>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "Address":
									// Address children are parsed by the parser that pqdec.rqahu
									// returns, each into a scuaw.
									addressParser = pqdec.rqahu("Address");
									list.Add(addressParser.vccpr(xmlReader.ReadSubtree()));
									uugem(reader, "Address");
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.jrabo = list.ToArray();
						break;
					}
					case "FromConnectedAccounts":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.xaxay = list.ToArray();
						break;
					}
					case "HasAttachments":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// Each boolean predicate from here on pairs its value field with a flag
						// set to true only when the element had text. As long as the flag starts
						// false, a false that was read can be told apart from a predicate never
						// read.
						target.ugwws = Convert.ToBoolean(reader.Value);
						target.eqtsi = true;
						break;
					case "Importance":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// Importance is converted by oezbl.umpml, and cqfzv marks that it was
						// read.
						target.rtgct = oezbl.umpml(reader.Value);
						target.cqfzv = true;
						break;
					case "IsApprovalRequest":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.jafga = Convert.ToBoolean(reader.Value);
						target.ufbue = true;
						break;
					case "IsAutomaticForward":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.isivl = Convert.ToBoolean(reader.Value);
						target.ztowp = true;
						break;
					case "IsAutomaticReply":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.wtkxm = Convert.ToBoolean(reader.Value);
						target.epzdz = true;
						break;
					case "IsEncrypted":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.zaunw = Convert.ToBoolean(reader.Value);
						target.tirtm = true;
						break;
					case "IsMeetingRequest":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.cjxnm = Convert.ToBoolean(reader.Value);
						target.bdksz = true;
						break;
					case "IsMeetingResponse":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.wimmv = Convert.ToBoolean(reader.Value);
						target.tzkqn = true;
						break;
					case "IsNDR":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.xqhsk = Convert.ToBoolean(reader.Value);
						target.mqjid = true;
						break;
					case "IsPermissionControlled":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.vwsfy = Convert.ToBoolean(reader.Value);
						target.hrgex = true;
						break;
					case "IsReadReceipt":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.wzosr = Convert.ToBoolean(reader.Value);
						target.kpbep = true;
						break;
					case "IsSigned":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.cglda = Convert.ToBoolean(reader.Value);
						target.ntdjk = true;
						break;
					case "IsVoicemail":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.tjpnl = Convert.ToBoolean(reader.Value);
						target.xnxge = true;
						break;
					case "ItemClasses":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.chdcj = list.ToArray();
						break;
					}
					case "MessageClassifications":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "String":
									xmlReader.Read();
									list.Add(xmlReader.Value);
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.quefe = list.ToArray();
						break;
					}
					case "NotSentToMe":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.bjslw = Convert.ToBoolean(reader.Value);
						target.zwmht = true;
						break;
					case "SentCcMe":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.rbsrq = Convert.ToBoolean(reader.Value);
						target.qjkjk = true;
						break;
					case "SentOnlyToMe":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.dtkkf = Convert.ToBoolean(reader.Value);
						target.cpokw = true;
						break;
					case "SentToAddresses":
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<scuaw> list = new List<scuaw>();
						while (stmtu(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "Address":
									// SentToAddresses uses the same address parser as
									// FromAddresses, but fills zsvdm.
									addressParser = pqdec.rqahu("Address");
									list.Add(addressParser.vccpr(xmlReader.ReadSubtree()));
									uugem(reader, "Address");
									break;
								}
							}
							uzcoh(xmlReader);
						}
						target.zsvdm = list.ToArray();
						break;
					}
					case "SentToMe":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.drqzm = Convert.ToBoolean(reader.Value);
						target.rakru = true;
						break;
					case "SentToOrCcMe":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.vmtrw = Convert.ToBoolean(reader.Value);
						target.wqjfl = true;
						break;
					case "Sensitivity":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// Sensitivity is converted by oanxa.waskt, and klauf marks that it was
						// read.
						target.yfxfh = oanxa.waskt(reader.Value);
						target.klauf = true;
						break;
					case "WithinDateRange":
						// WithinDateRange and WithinSizeRange each become a sub-object built from
						// their own subtree.
						dateRangeParser = RulePredicateDateRangeParser.GetInstance("WithinDateRange");
						target.ssdng = dateRangeParser.vccpr(reader.ReadSubtree());
						uugem(reader, "WithinDateRange");
						break;
					case "WithinSizeRange":
						sizeRangeParser = RulePredicateSizeRangeParser.GetInstance("WithinSizeRange");
						target.bbjkx = sizeRangeParser.vccpr(reader.ReadSubtree());
						uugem(reader, "WithinSizeRange");
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads the optional start and end times of a date range into a uviko, each with its own
	/// presence flag.
	/// </summary>
	internal class RulePredicateDateRangeParser : loqhh<uviko>
	{
		public static RulePredicateDateRangeParser GetInstance(string name)
		{
			RulePredicateDateRangeParser parser = nddso.peips<RulePredicateDateRangeParser>(name);
			if (parser == null)
			{
				parser = new RulePredicateDateRangeParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public RulePredicateDateRangeParser(string name)
			: base(name)
		{
		}

		public override void uyzam(XmlReader reader, uviko target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "StartDateTime":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// Convert.ToDateTime parses using the current culture. Text carrying a
						// time-zone offset or Z is converted to local time, so the stored hour may
						// differ from the text.
						target.lryzo = Convert.ToDateTime(reader.Value);
						target.xhtno = true;
						break;
					case "EndDateTime":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.hxnrp = Convert.ToDateTime(reader.Value);
							// iaurn is set only after a successful parse; a failed conversion
							// throws before reaching it.
							target.iaurn = true;
						}
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads the optional minimum and maximum sizes into a dalbv, each with its own presence flag.
	/// </summary>
	internal class RulePredicateSizeRangeParser : loqhh<dalbv>
	{
		public static RulePredicateSizeRangeParser GetInstance(string name)
		{
			RulePredicateSizeRangeParser parser = nddso.peips<RulePredicateSizeRangeParser>(name);
			if (parser == null)
			{
				parser = new RulePredicateSizeRangeParser(name);
				nddso.qovip(parser);
			}
			return parser;
		}

		public RulePredicateSizeRangeParser(string name)
			: base(name)
		{
		}

		public override void uyzam(XmlReader reader, dalbv target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "MinimumSize":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// MinimumSize text such as "1024" becomes 1024. Text beyond the Int32
						// range throws OverflowException, and kkwov stays unset.
						target.wrriw = Convert.ToInt32(reader.Value);
						target.kkwov = true;
						break;
					case "MaximumSize":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// MaximumSize follows the same conversion rules, and zyitv is set only
							// after tnmya is stored.
							target.tnmya = Convert.ToInt32(reader.Value);
							target.zyitv = true;
						}
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
