/*
 * Reads XML into three kinds of object: a large set of string lists, address lists, flags and
 * values for gbmct; a start and end date pair for iibse; and a minimum and maximum size pair for
 * vjclp. Each class has a static factory that asks kyvmi.pzgoh for an instance by element name,
 * and on null builds one and registers it with kyvmi.dzxae. gbmct.acrsd walks the reader,
 * dispatching on each node's local name, and hands the WithinDateRange and WithinSizeRange
 * subtrees to iibse and vjclp instances from those factories. Each scalar value is paired with a
 * boolean set to true when it is read, so a value that was never supplied can be told apart from
 * one holding its default.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
	internal class gbmct : wmkpm<ifhcq>
	{
		/// <summary>
		/// Returns the instance found by kyvmi.pzgoh for p0; only when that lookup returns null is
		/// a new one built and passed to kyvmi.dzxae before it is returned.
		/// </summary>
		public static gbmct vidfk(string p0)
		{
			gbmct serializer = kyvmi.pzgoh<gbmct>(p0);
			if (serializer == null)
			{
				serializer = new gbmct(p0);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public gbmct(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Fills p1 from p0, matching element or attribute nodes by local name; names not listed
		/// are passed over, and the loop body runs once before mnarx is first asked whether to
		/// continue.
		/// </summary>
		public override void acrsd(XmlReader p0, ifhcq p1)
		{
			// When jxunj is true for the reader, yvdwq is applied once before the first node is
			// examined.
			if (jxunj(p0))
			{
				yvdwq(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string name = p0.LocalName;
					switch (name)
					{
						// List-valued names go to ReadStrings or ReadAddresses, which return an
						// empty array rather than null when no matching children are found.
						case "Categories":
							p1.bfboo = ReadStrings(p0);
							break;
						case "ContainsBodyStrings":
							p1.ddtml = ReadStrings(p0);
							break;
						case "ContainsHeaderStrings":
							p1.nlrdo = ReadStrings(p0);
							break;
						case "ContainsRecipientStrings":
							p1.rfmmq = ReadStrings(p0);
							break;
						case "ContainsSenderStrings":
							p1.xhled = ReadStrings(p0);
							break;
						case "ContainsSubjectOrBodyStrings":
							p1.jvdgc = ReadStrings(p0);
							break;
						case "ContainsSubjectStrings":
							p1.mnait = ReadStrings(p0);
							break;
						// An empty element leaves both grura and jfdze untouched; otherwise the
						// reader moves onto the text node and pmewk.cxqdf parses its value.
						case "FlaggedForAction":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string flag = p0.Value;
								p1.grura = pmewk.cxqdf(flag);
								p1.jfdze = true;
							}
							break;
						case "FromAddresses":
							p1.rnafh = ReadAddresses(p0);
							break;
						case "FromConnectedAccounts":
							p1.qmdiz = ReadStrings(p0);
							break;
						// Convert.ToBoolean accepts "true" or "false" in any case, with
						// surrounding white space, and throws FormatException for text such as "1"
						// or "yes", ending the whole read.
						case "HasAttachments":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string hasAttachments = p0.Value;
								p1.twaqc = Convert.ToBoolean(hasAttachments);
								p1.objsk = true;
							}
							break;
						// Importance and Sensitivity follow the same pattern as the boolean cases,
						// but parse with asvli.dvjbd and ylvrb.akpnl respectively.
						case "Importance":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string importance = p0.Value;
								p1.atqts = asvli.dvjbd(importance);
								p1.kjdda = true;
							}
							break;
						case "IsApprovalRequest":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isApprovalRequest = p0.Value;
								p1.yjycd = Convert.ToBoolean(isApprovalRequest);
								p1.prntt = true;
							}
							break;
						case "IsAutomaticForward":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isAutomaticForward = p0.Value;
								p1.vvart = Convert.ToBoolean(isAutomaticForward);
								p1.ftxyu = true;
							}
							break;
						case "IsAutomaticReply":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isAutomaticReply = p0.Value;
								p1.wnogm = Convert.ToBoolean(isAutomaticReply);
								p1.dmsyb = true;
							}
							break;
						case "IsEncrypted":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isEncrypted = p0.Value;
								p1.cgxmw = Convert.ToBoolean(isEncrypted);
								p1.kdfma = true;
							}
							break;
						case "IsMeetingRequest":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isMeetingRequest = p0.Value;
								p1.zwrdd = Convert.ToBoolean(isMeetingRequest);
								p1.tdlod = true;
							}
							break;
						case "IsMeetingResponse":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isMeetingResponse = p0.Value;
								p1.guvrl = Convert.ToBoolean(isMeetingResponse);
								p1.hqraa = true;
							}
							break;
						case "IsNDR":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isNdr = p0.Value;
								p1.jpztu = Convert.ToBoolean(isNdr);
								p1.cbopl = true;
							}
							break;
						case "IsPermissionControlled":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isPermissionControlled = p0.Value;
								p1.ntmof = Convert.ToBoolean(isPermissionControlled);
								p1.hmvai = true;
							}
							break;
						case "IsReadReceipt":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isReadReceipt = p0.Value;
								p1.hxady = Convert.ToBoolean(isReadReceipt);
								p1.mjpeb = true;
							}
							break;
						case "IsSigned":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isSigned = p0.Value;
								p1.alune = Convert.ToBoolean(isSigned);
								p1.cffvq = true;
							}
							break;
						case "IsVoicemail":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string isVoicemail = p0.Value;
								p1.ldxhg = Convert.ToBoolean(isVoicemail);
								p1.dutmt = true;
							}
							break;
						case "ItemClasses":
							p1.zomur = ReadStrings(p0);
							break;
						case "MessageClassifications":
							p1.dzpgb = ReadStrings(p0);
							break;
						case "NotSentToMe":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string notSentToMe = p0.Value;
								p1.rlnze = Convert.ToBoolean(notSentToMe);
								p1.vocgx = true;
							}
							break;
						case "SentCcMe":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string sentCcMe = p0.Value;
								p1.fmvif = Convert.ToBoolean(sentCcMe);
								p1.kwfyq = true;
							}
							break;
						case "SentOnlyToMe":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string sentOnlyToMe = p0.Value;
								p1.xpdhk = Convert.ToBoolean(sentOnlyToMe);
								p1.aoxbi = true;
							}
							break;
						case "SentToAddresses":
							p1.fsxem = ReadAddresses(p0);
							break;
						case "SentToMe":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string sentToMe = p0.Value;
								p1.jqkoo = Convert.ToBoolean(sentToMe);
								p1.xznxo = true;
							}
							break;
						case "SentToOrCcMe":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string sentToOrCcMe = p0.Value;
								p1.rtdxm = Convert.ToBoolean(sentToOrCcMe);
								p1.nyoiz = true;
							}
							break;
						case "Sensitivity":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string sensitivity = p0.Value;
								p1.uuqur = ylvrb.akpnl(sensitivity);
								p1.nrahs = true;
							}
							break;
						// The date range is parsed from a subtree reader over this element, and
						// fwmup is then called with the same name on the outer reader; the
						// serializer obtained is kept in dateRangeSerializer, replacing any
						// earlier one.
						case "WithinDateRange":
							dateRangeSerializer = iibse.zqntm("WithinDateRange");
							p1.oydxt = dateRangeSerializer.weocm(p0.ReadSubtree());
							fwmup(p0, "WithinDateRange");
							break;
						// Same sequence as WithinDateRange, using the vjclp registered under
						// "WithinSizeRange".
						case "WithinSizeRange":
							sizeRangeSerializer = vjclp.twwzu("WithinSizeRange");
							p1.khnte = sizeRangeSerializer.weocm(p0.ReadSubtree());
							fwmup(p0, "WithinSizeRange");
							break;
					}
				}
				// Runs after every node, matched or not, before mnarx decides whether the loop
				// continues.
				if (yqwke)
				{
					yvdwq(p0);
				}
			}
			while (mnarx(p0));
		}

		/// <summary>
		/// Collects the text of each "String" child. For example, a Categories element holding
		/// String children "A" and "B" yields the array {"A", "B"}.
		/// </summary>
		private string[] ReadStrings(XmlReader reader)
		{
			XmlReader subtree = reader.ReadSubtree();
			List<string> values = new List<string>();
			while (biwiw(subtree))
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					if (subtree.LocalName == "String")
					{
						// Moves from the "String" start tag onto its content, so Value is the text
						// rather than the element.
						subtree.Read();
						string value = subtree.Value;
						values.Add(value);
					}
				}
				yvdwq(subtree);
			}
			return values.ToArray();
		}

		/// <summary>
		/// Builds one bzdec per "Address" child, each parsed by the lpvij instance from its own
		/// nested subtree; with no Address children the result is an empty array.
		/// </summary>
		private bzdec[] ReadAddresses(XmlReader reader)
		{
			XmlReader subtree = reader.ReadSubtree();
			List<bzdec> addresses = new List<bzdec>();
			while (biwiw(subtree))
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					if (subtree.LocalName == "Address")
					{
						addressSerializer = lpvij.wavix("Address");
						addresses.Add(addressSerializer.weocm(subtree.ReadSubtree()));
						fwmup(reader, "Address");
					}
				}
				yvdwq(subtree);
			}
			return addresses.ToArray();
		}

		/// <summary>
		/// Set inside ReadAddresses just before use; each call replaces the previous instance.
		/// </summary>
		private lpvij addressSerializer;

		private iibse dateRangeSerializer;

		private vjclp sizeRangeSerializer;
	}

	/// <summary>
	/// Reads StartDateTime and EndDateTime into tdeqa, following the same loop shape as
	/// gbmct.acrsd.
	/// </summary>
	internal class iibse : wmkpm<tdeqa>
	{
		public static iibse zqntm(string p0)
		{
			iibse serializer = kyvmi.pzgoh<iibse>(p0);
			if (serializer == null)
			{
				serializer = new iibse(p0);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public iibse(string elementName) : base(elementName)
		{
		}

		public override void acrsd(XmlReader p0, tdeqa p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string name = p0.LocalName;
					if (name == "StartDateTime")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							string start = p0.Value;
							// Convert.ToDateTime parses with the current culture's formats, so the
							// accepted text depends on that culture; unparseable text throws
							// FormatException.
							p1.gdqxm = Convert.ToDateTime(start);
							p1.fiplo = true;
						}
					}
					else if (name == "EndDateTime")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							string end = p0.Value;
							p1.svtmz = Convert.ToDateTime(end);
							p1.zgfpc = true;
						}
					}
				}
				if (yqwke)
				{
					yvdwq(p0);
				}
			}
			while (mnarx(p0));
		}
	}

	/// <summary>
	/// Reads MinimumSize and MaximumSize into ciijn as 32-bit integers, each with its own flag set
	/// to true once read.
	/// </summary>
	internal class vjclp : wmkpm<ciijn>
	{
		public static vjclp twwzu(string p0)
		{
			vjclp serializer = kyvmi.pzgoh<vjclp>(p0);
			if (serializer == null)
			{
				serializer = new vjclp(p0);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public vjclp(string elementName) : base(elementName)
		{
		}

		public override void acrsd(XmlReader p0, ciijn p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string name = p0.LocalName;
					if (name == "MinimumSize")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							string minimum = p0.Value;
							// Convert.ToInt32 accepts a leading sign and surrounding white space;
							// "2048" gives 2048, while "3000000000" exceeds Int32.MaxValue and
							// throws OverflowException.
							p1.xrvel = Convert.ToInt32(minimum);
							p1.pvlie = true;
						}
					}
					else if (name == "MaximumSize")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							string maximum = p0.Value;
							p1.bnwjb = Convert.ToInt32(maximum);
							p1.zodyf = true;
						}
					}
				}
				if (yqwke)
				{
					yvdwq(p0);
				}
			}
			while (mnarx(p0));
		}
	}
}
