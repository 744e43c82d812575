/*
 * Reads XML into result objects through parser classes, each deriving from dlzjm<T> for one result
 * type and filling that type's fields from child nodes matched by local name. Each parser comes
 * from a static factory that asks tjugs for an instance by element name, and builds and registers
 * a new one only when none comes back. Each pnnag override uses the same loop: one kauyc call up
 * front when lbfyj holds, then a do/while driven by xjgse that inspects Element and Attribute
 * nodes, with kauyc called again whenever tmjpg is set. Nested elements are passed to other
 * parsers in this namespace through ReadSubtree and wfwje, and repeated children are gathered in
 * lists and stored as arrays. Several parsers hand every unmatched element to a vmnyu parser,
 * which writes into the same result object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Fills a yvpsa with the string values of MailboxId and PrimarySmtpAddress; nodes with other
	/// names are passed over by the loop.
	/// </summary>
	internal class letsf : dlzjm<yvpsa>
	{
		/// <summary>
		/// A non-null parser from tjugs.dcvcu for this name is returned as is; only on null is a
		/// new one built, handed to tjugs.bxkbt and returned. Each factory in this file has this
		/// shape.
		/// </summary>
		public static letsf nnome(string elementName)
		{
			letsf parser = tjugs.dcvcu<letsf>(elementName);
			if (parser == null)
			{
				parser = new letsf(elementName);
				tjugs.bxkbt<letsf>(parser);
			}
			return parser;
		}

		public letsf(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, yvpsa result)
		{
			// When lbfyj is true for the starting position, kauyc runs once before any node is
			// examined, so the first check in the loop sees the position after that call.
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				// Attribute nodes go through the same name checks as elements, so an attribute and
				// an element with the same local name reach the same branch.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "MailboxId")
					{
						// A self-closing <MailboxId/> leaves jyjhu untouched. For
						// <MailboxId>abc</MailboxId>, Read moves onto the text node and Value
						// gives "abc". An open and close pair with nothing between moves Read onto
						// the end tag, whose Value is empty, so jyjhu becomes an empty string
						// rather than staying unset.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.jyjhu = text;
						}
					}
					else if (localName == "PrimarySmtpAddress")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.dpjwc = text;
						}
					}
				}
				// tmjpg is checked after every node, matched or not, so kauyc can run once per
				// iteration before xjgse decides whether the loop continues.
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an ivnks from Name, Value, Count and Token children; Count is the only one converted
	/// from text.
	/// </summary>
	internal class ptuba : dlzjm<ivnks>
	{
		public static ptuba olsug(string elementName)
		{
			ptuba parser = tjugs.dcvcu<ptuba>(elementName);
			if (parser == null)
			{
				parser = new ptuba(elementName);
				tjugs.bxkbt<ptuba>(parser);
			}
			return parser;
		}

		public ptuba(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, ivnks result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Name")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.dakyk = text;
						}
					}
					else if (localName == "Value")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.wqsft = text;
						}
					}
					else if (localName == "Count")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// Convert.ToInt64 turns "42" into 42L, but text such as "12a" or an
							// empty string throws FormatException, and values above
							// 9223372036854775807 throw OverflowException, so one bad Count ends
							// the whole parse.
							result.aatxd = Convert.ToInt64(text);
						}
					}
					else if (localName == "Token")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.prnvl = text;
						}
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a yzmjk with the mailbox id and display name as strings, and the item count and size
	/// as 64-bit numbers.
	/// </summary>
	internal class glwoc : dlzjm<yzmjk>
	{
		public static glwoc gdvsz(string elementName)
		{
			glwoc parser = tjugs.dcvcu<glwoc>(elementName);
			if (parser == null)
			{
				parser = new glwoc(elementName);
				tjugs.bxkbt<glwoc>(parser);
			}
			return parser;
		}

		public glwoc(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, yzmjk result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "MailboxId")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.dmwwa = text;
						}
					}
					else if (localName == "DisplayName")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.wwvio = text;
						}
					}
					else if (localName == "ItemCount")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// ItemCount and Size use the Int64 conversion, so a value like
							// "3000000000" that is beyond Int32 still fits, while non-numeric text
							// throws.
							result.qzpan = Convert.ToInt64(text);
						}
					}
					else if (localName == "Size")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.pkzoa = Convert.ToInt64(text);
						}
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an nrslg with two arrays, searchable and failed mailboxes, and hands every other
	/// element to the vmnyu parser. The child parser fields are reassigned from their factories
	/// before each use.
	/// </summary>
	internal class dhpvd : dlzjm<nrslg>
	{
		private vmnyu baseParser;

		private cvaav searchableMailboxParser;

		private aspfg failedMailboxParser;

		public static dhpvd vgwzx(string elementName)
		{
			dhpvd parser = tjugs.dcvcu<dhpvd>(elementName);
			if (parser == null)
			{
				parser = new dhpvd(elementName);
				tjugs.bxkbt<dhpvd>(parser);
			}
			return parser;
		}

		public dhpvd(string elementName)
			: base(elementName)
		{
			// The vmnyu parser is created once per instance with a null element name. It receives
			// the same result object for every element this class does not match.
			this.baseParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader reader, nrslg result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "SearchableMailboxes")
					{
						// ReadSubtree returns a reader bounded by the SearchableMailboxes element,
						// so the inner loop over that reader cannot run past the element's end tag
						// into later siblings.
						XmlReader xmlReader = reader.ReadSubtree();
						List<evccr> list = new List<evccr>();
						while (this.rzhry(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName2;
								if ((localName2 = xmlReader.LocalName) != null && localName2 == "SearchableMailbox")
								{
									// For each SearchableMailbox child, a cvaav is fetched and its
									// wfwje reads that child's own subtree into one evccr. Then
									// bhzob is called with the element name, and kauyc advances
									// the inner reader.
									this.searchableMailboxParser = cvaav.lsdhl("SearchableMailbox");
									list.Add(this.searchableMailboxParser.wfwje(xmlReader.ReadSubtree()));
									this.bhzob(reader, "SearchableMailbox");
								}
							}
							this.kauyc(xmlReader);
						}
						// The array is assigned even when no child matched, so an empty
						// SearchableMailboxes element gives a zero-length array, not null.
						result.tncmx = list.ToArray();
					}
					else if (localName == "FailedMailboxes")
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<ztcte> list = new List<ztcte>();
						while (this.rzhry(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName2;
								if ((localName2 = xmlReader.LocalName) != null && localName2 == "FailedMailbox")
								{
									this.failedMailboxParser = aspfg.gazrp("FailedMailbox");
									list.Add(this.failedMailboxParser.wfwje(xmlReader.ReadSubtree()));
									this.bhzob(reader, "FailedMailbox");
								}
							}
							this.kauyc(xmlReader);
						}
						// FailedMailboxes works the same way: the array holds one ztcte per
						// FailedMailbox child in document order, and is empty rather than null
						// when there are none.
						result.dvhbg = list.ToArray();
					}
					else
					{
						// All other names, including unknown ones, go to the vmnyu parser, which
						// writes into this same nrslg.
						this.baseParser.pnnag(reader, result);
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a jkfbo with one nested statistics result and delegates every other element to a vmnyu
	/// parser created in the constructor.
	/// </summary>
	internal class plxum : dlzjm<jkfbo>
	{
		private vmnyu baseParser;

		private ggztl statisticsResultParser;

		public static plxum hyale(string elementName)
		{
			plxum parser = tjugs.dcvcu<plxum>(elementName);
			if (parser == null)
			{
				parser = new plxum(elementName);
				tjugs.bxkbt<plxum>(parser);
			}
			return parser;
		}

		public plxum(string elementName)
			: base(elementName)
		{
			this.baseParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader reader, jkfbo result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "MailboxStatisticsSearchResult")
					{
						// Only one MailboxStatisticsSearchResult is kept. If the element appears
						// twice, the later wfwje result overwrites noybl.
						this.statisticsResultParser = ggztl.guhqn("MailboxStatisticsSearchResult");
						result.noybl = this.statisticsResultParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "MailboxStatisticsSearchResult");
					}
					else
					{
						this.baseParser.pnnag(reader, result);
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an awful with a nested user mailbox and a nested keyword statistics result, each read
	/// from its own subtree. Other element names are ignored rather than delegated, since this
	/// class holds no vmnyu parser.
	/// </summary>
	internal class ggztl : dlzjm<awful>
	{
		private gdqsq userMailboxParser;

		private pfobo keywordStatisticsParser;

		public static ggztl guhqn(string elementName)
		{
			ggztl parser = tjugs.dcvcu<ggztl>(elementName);
			if (parser == null)
			{
				parser = new ggztl(elementName);
				tjugs.bxkbt<ggztl>(parser);
			}
			return parser;
		}

		public ggztl(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, awful result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "UserMailbox")
					{
						// The factory call sits inside the branch, so a gdqsq is looked up only
						// when a UserMailbox element is present.
						this.userMailboxParser = gdqsq.bvpkk("UserMailbox");
						result.fahxt = this.userMailboxParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "UserMailbox");
					}
					else if (localName == "KeywordStatisticsSearchResult")
					{
						this.keywordStatisticsParser = pfobo.iavgd("KeywordStatisticsSearchResult");
						result.fuhoq = this.keywordStatisticsParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "KeywordStatisticsSearchResult");
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an aekwq with an id string and an archive flag.
	/// </summary>
	internal class gdqsq : dlzjm<aekwq>
	{
		public static gdqsq bvpkk(string elementName)
		{
			gdqsq parser = tjugs.dcvcu<gdqsq>(elementName);
			if (parser == null)
			{
				parser = new gdqsq(elementName);
				tjugs.bxkbt<gdqsq>(parser);
			}
			return parser;
		}

		public gdqsq(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, aekwq result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Id")
					{
						// Unlike the other parsers here, values come from ReadContentAsString and
						// ReadContentAsBoolean rather than Read followed by Value, and no
						// IsEmptyElement check comes before them.
						result.bpoau = reader.ReadContentAsString();
					}
					else if (localName == "IsArchive")
					{
						// ReadContentAsBoolean follows XML Schema boolean rules: "true" and "1"
						// give true, "false" and "0" give false, and any other text throws.
						result.bdsvi = reader.ReadContentAsBoolean();
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an asdrr with its rule operation errors and sends every other element to the vmnyu
	/// parser.
	/// </summary>
	internal class xdyaa : dlzjm<asdrr>
	{
		private vmnyu baseParser;

		private twtxp ruleOperationErrorParser;

		public static xdyaa rlfxe(string elementName)
		{
			xdyaa parser = tjugs.dcvcu<xdyaa>(elementName);
			if (parser == null)
			{
				parser = new xdyaa(elementName);
				tjugs.bxkbt<xdyaa>(parser);
			}
			return parser;
		}

		public xdyaa(string elementName)
			: base(elementName)
		{
			this.baseParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader reader, asdrr result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "RuleOperationErrors")
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<ncbhz> list = new List<ncbhz>();
						while (this.rzhry(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName2;
								if ((localName2 = xmlReader.LocalName) != null && localName2 == "RuleOperationError")
								{
									this.ruleOperationErrorParser = twtxp.zbfzm("RuleOperationError");
									list.Add(this.ruleOperationErrorParser.wfwje(xmlReader.ReadSubtree()));
									this.bhzob(reader, "RuleOperationError");
								}
							}
							this.kauyc(xmlReader);
						}
						// jyemd receives one ncbhz per RuleOperationError child in document order;
						// with no such child it is a zero-length array.
						result.jyemd = list.ToArray();
					}
					else
					{
						this.baseParser.pnnag(reader, result);
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an ncbhz with an operation index and a nested list of validation errors read by vvjwe
	/// parsers.
	/// </summary>
	internal class twtxp : dlzjm<ncbhz>
	{
		private vvjwe validationErrorParser;

		public static twtxp zbfzm(string elementName)
		{
			twtxp parser = tjugs.dcvcu<twtxp>(elementName);
			if (parser == null)
			{
				parser = new twtxp(elementName);
				tjugs.bxkbt<twtxp>(parser);
			}
			return parser;
		}

		public twtxp(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, ncbhz result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "OperationIndex")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// Convert.ToInt32 turns "3" into 3, but values above 2147483647 throw
							// OverflowException, a narrower range than the Int64 fields elsewhere
							// in this file.
							result.dklav = Convert.ToInt32(text);
						}
					}
					else if (localName == "ValidationErrors")
					{
						// Only children named Error are collected. Any other child of
						// ValidationErrors is stepped over by kauyc without adding an entry.
						XmlReader xmlReader = reader.ReadSubtree();
						List<fqcwp> list = new List<fqcwp>();
						while (this.rzhry(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName2;
								if ((localName2 = xmlReader.LocalName) != null && localName2 == "Error")
								{
									this.validationErrorParser = vvjwe.zlbha("Error");
									list.Add(this.validationErrorParser.wfwje(xmlReader.ReadSubtree()));
									this.bhzob(reader, "Error");
								}
							}
							this.kauyc(xmlReader);
						}
						result.hwkoo = list.ToArray();
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an fqcwp with four values. FieldURI and ErrorCode text pass through pimdk.dxyty and
	/// mumpr.nhral, while ErrorMessage and FieldValue are kept as raw strings.
	/// </summary>
	internal class vvjwe : dlzjm<fqcwp>
	{
		public static vvjwe zlbha(string elementName)
		{
			vvjwe parser = tjugs.dcvcu<vvjwe>(elementName);
			if (parser == null)
			{
				parser = new vvjwe(elementName);
				tjugs.bxkbt<vvjwe>(parser);
			}
			return parser;
		}

		public vvjwe(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, fqcwp result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "FieldURI")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// The converted value is stored, not the raw text, so what dxyty
							// returns for a given URI decides what eycse holds.
							result.eycse = pimdk.dxyty(text);
						}
					}
					else if (localName == "ErrorCode")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.kplqo = mumpr.nhral(text);
						}
					}
					else if (localName == "ErrorMessage")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.jgbta = text;
						}
					}
					else if (localName == "FieldValue")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							result.jrddb = text;
						}
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a bsmgq with the rule blob flag and the array of inbox rules, and delegates all other
	/// elements to a vmnyu parser.
	/// </summary>
	internal class gflny : dlzjm<bsmgq>
	{
		private vmnyu baseParser;

		private vxpre ruleParser;

		public static gflny nhvvf(string elementName)
		{
			gflny parser = tjugs.dcvcu<gflny>(elementName);
			if (parser == null)
			{
				parser = new gflny(elementName);
				tjugs.bxkbt<gflny>(parser);
			}
			return parser;
		}

		public gflny(string elementName)
			: base(elementName)
		{
			this.baseParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader reader, bsmgq result)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "OutlookRuleBlobExists")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// Convert.ToBoolean accepts "true" or "False" in any letter case, with
							// surrounding spaces, but throws FormatException for "1". This differs
							// from the XML Schema rules that ReadContentAsBoolean applies.
							result.zydrn = Convert.ToBoolean(text);
							// uftla is set only when a value was actually read. A self-closing
							// OutlookRuleBlobExists leaves both fields unchanged, so a parsed
							// false can be told apart from no value at all.
							result.uftla = true;
						}
					}
					else if (localName == "InboxRules")
					{
						XmlReader xmlReader = reader.ReadSubtree();
						List<fuuah> list = new List<fuuah>();
						while (this.rzhry(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName2;
								if ((localName2 = xmlReader.LocalName) != null && localName2 == "Rule")
								{
									this.ruleParser = vxpre.pnjno("Rule");
									list.Add(this.ruleParser.wfwje(xmlReader.ReadSubtree()));
									this.bhzob(reader, "Rule");
								}
							}
							this.kauyc(xmlReader);
						}
						// pihdf ends up with one fuuah per Rule child in document order. If
						// InboxRules has no Rule children, the array is empty, not null.
						result.pihdf = list.ToArray();
					}
					else
					{
						// Unmatched elements go to the vmnyu parser, which receives this same
						// bsmgq.
						this.baseParser.pnnag(reader, result);
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}
}
