/*
 * Reads XML into typed objects: each class here fills one object type from an XmlReader positioned
 * on its element, matching child elements and attributes by local name. Each static factory first
 * asks ishkr.iscur for an existing instance under the given name and only builds one, then
 * registers it with ishkr.tznpd, when none comes back. mtkvd walks the nodes in a do/while loop
 * driven by the base-class helpers gzoxv, nkzhl, mpjoc and tlkha. Simple values come from the text
 * node after a start tag, nested objects and lists go to other serializers on a subtree reader,
 * and unmatched names go to a fallback serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	/// <summary>
	/// Fills an atcgs with a mailbox address, the rule-blob flag and a list of rule operations of
	/// three kinds.
	/// </summary>
	internal class lgndb : qcrqy<atcgs>
	{
		/// <summary>
		/// Built in the constructor from szlxy.lyuhc(null); receives every element or attribute
		/// node whose local name no branch below matches.
		/// </summary>
		private szlxy fallbackSerializer;
		/// <summary>
		/// These operation serializers are fetched again by element name each time a matching child
		/// appears, so each field only holds the last one used.
		/// </summary>
		private ycvml deleteRuleOperationSerializer;
		private jxsrv setRuleOperationSerializer;
		private idvig createRuleOperationSerializer;

		/// <summary>
		/// Returns the instance already known to ishkr for this element name, or creates and
		/// registers a new one.
		/// </summary>
		public static lgndb jjuty(string p0)
		{
			// A null result means no instance is registered yet under this name.
			lgndb text = ishkr.iscur<lgndb>(p0);
			if (text == null)
			{
				text = new lgndb(p0);
				// Registering before returning lets later lookups through ishkr.iscur find this
				// instance instead of building another.
				ishkr.tznpd(text);
			}
			return text;
		}

		/// <summary>
		/// Only the fallback serializer is set here; the nested serializers are obtained when their
		/// elements are met.
		/// </summary>
		public lgndb(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, atcgs p1)
		{
			// When gzoxv reports true, mpjoc moves the reader once before the first node is
			// examined.
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				// Attribute nodes are matched the same way as elements, and LocalName drops any
				// namespace prefix, so both forms reach the same branch.
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string localName = p0.LocalName;
					if (localName == "MailboxSmtpAddress")
					{
						// An empty element has no text node, so the property keeps its previous
						// value.
						if (!p0.IsEmptyElement)
						{
							// Read moves from the start tag to its child node, whose Value is the
							// element text.
							p0.Read();
							string value2 = p0.Value;
							p1.hucnf = value2;
						}
					}
					else if (localName == "RemoveOutlookRuleBlob")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							string value = p0.Value;
							// Convert.ToBoolean accepts only "true" or "false" in any letter case,
							// with surrounding white space; any other text, such as "1", throws
							// FormatException.
							p1.ebliw = System.Convert.ToBoolean(value);
							// Records that the boolean was actually read, since ebliw alone cannot
							// tell a read false from one never set.
							p1.wjskg = true;
						}
					}
					else if (localName == "Operations")
					{
						// ReadSubtree gives a reader bounded by the Operations element, so the
						// loop below stops at its end tag.
						XmlReader p2 = p0.ReadSubtree();
						List<sspgc> list = new List<sspgc>();
						while (qrwkp(p2))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (p2.LocalName)
								{
								case "DeleteRuleOperation":
									deleteRuleOperationSerializer = ycvml.onynx("DeleteRuleOperation");
									// The child's own subtree goes to the operation serializer,
									// and the result is cast to sspgc; an object of another type
									// would throw InvalidCastException.
									list.Add((sspgc)deleteRuleOperationSerializer.psqsz(p2.ReadSubtree()));
									// After the nested read, jkkwj is called on the outer reader
									// with the same element name.
									jkkwj(p0, "DeleteRuleOperation");
									break;
								case "SetRuleOperation":
									setRuleOperationSerializer = jxsrv.pekae("SetRuleOperation");
									list.Add((sspgc)setRuleOperationSerializer.psqsz(p2.ReadSubtree()));
									jkkwj(p0, "SetRuleOperation");
									break;
								case "CreateRuleOperation":
									createRuleOperationSerializer = idvig.ikhri("CreateRuleOperation");
									list.Add((sspgc)createRuleOperationSerializer.psqsz(p2.ReadSubtree()));
									jkkwj(p0, "CreateRuleOperation");
									break;
								}
							}
							// mpjoc advances the subtree reader after each child, whether it
							// matched or not.
							mpjoc(p2);
						}
						// If no child matches, the property becomes an empty array rather than
						// staying null.
						p1.gdifv = list.ToArray();
					}
					else
					{
						fallbackSerializer.frfzl(p0, p1);
					}
				}
				// nkzhl is checked after every node; when it is set, mpjoc moves the reader before
				// tlkha decides whether the loop goes on.
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills a vqizs with a mailbox address only; every other name goes to the fallback serializer.
	/// </summary>
	internal class syzra : qcrqy<vqizs>
	{
		private szlxy fallbackSerializer;

		public static syzra zhyyo(string p0)
		{
			syzra text = ishkr.iscur<syzra>(p0);
			if (text == null)
			{
				text = new syzra(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public syzra(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, vqizs p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "MailboxSmtpAddress")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							string value = p0.Value;
							p1.kmcgf = value;
						}
					}
					else
					{
						fallbackSerializer.frfzl(p0, p1);
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills an obncx with scope, report template, recipient filter, report id, queue-events flag,
	/// diagnostics level and a list of tracking properties.
	/// </summary>
	internal class mrrvx : qcrqy<obncx>
	{
		private szlxy fallbackSerializer;
		private zkzus emailAddressSerializer;
		private edruc trackingPropertySerializer;

		public static mrrvx tozma(string p0)
		{
			mrrvx text = ishkr.iscur<mrrvx>(p0);
			if (text == null)
			{
				text = new mrrvx(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public mrrvx(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, obncx p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string localName = p0.LocalName;
					switch (localName)
					{
					case "Scope":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.ohsqw = p0.Value;
						break;
					case "ReportTemplate":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						// The template text is converted through wpmoq.ahssp instead of being
						// stored as a string.
						p1.eirat = wpmoq.ahssp(p0.Value);
						break;
					case "RecipientFilter":
						// No empty-element check is made here: the subtree is handed on whether or
						// not the element has content.
						emailAddressSerializer = zkzus.ziicp("RecipientFilter");
						p1.umkjn = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "RecipientFilter");
						break;
					case "MessageTrackingReportId":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.nwqdz = p0.Value;
						break;
					case "ReturnQueueEvents":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.cvdgi = System.Convert.ToBoolean(p0.Value);
						// Marks ReturnQueueEvents as read, so a false value read from XML can be
						// told apart from an unset one.
						p1.xlnar = true;
						break;
					case "DiagnosticsLevel":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.deyob = p0.Value;
						break;
					case "Properties":
					{
						XmlReader p2 = p0.ReadSubtree();
						List<xfvpp> list = new List<xfvpp>();
						while (qrwkp(p2))
						{
							// Only TrackingPropertyType children are collected; any other child is
							// stepped over by mpjoc.
							if (p0.NodeType == XmlNodeType.Element && p2.LocalName == "TrackingPropertyType")
							{
								trackingPropertySerializer = edruc.lwnuh("TrackingPropertyType");
								list.Add(trackingPropertySerializer.psqsz(p2.ReadSubtree()));
								jkkwj(p0, "TrackingPropertyType");
							}
							mpjoc(p2);
						}
						// An element with no TrackingPropertyType children yields an empty array.
						p1.lvjtn = list.ToArray();
						break;
					}
					default:
						fallbackSerializer.frfzl(p0, p1);
						break;
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills an ogsfb with search criteria: scope, domain, four addresses read as nested objects,
	/// subject, time bounds, message id, diagnostics level, server hint and tracking properties.
	/// </summary>
	internal class czexe : qcrqy<ogsfb>
	{
		private szlxy fallbackSerializer;

		/// <summary>
		/// One field serves all four address elements; each case fetches the serializer again under
		/// its own element name before using it.
		/// </summary>
		private zkzus emailAddressSerializer;

		private edruc trackingPropertySerializer;

		public static czexe tzjvv(string p0)
		{
			czexe text = ishkr.iscur<czexe>(p0);
			if (text == null)
			{
				text = new czexe(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public czexe(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, ogsfb p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string localName = p0.LocalName;
					switch (localName)
					{
					case "Scope":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.hwqpl = p0.Value;
						break;
					case "Domain":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.pszao = p0.Value;
						break;
					case "Sender":
						emailAddressSerializer = zkzus.ziicp("Sender");
						p1.ohlqt = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "Sender");
						break;
					case "PurportedSender":
						emailAddressSerializer = zkzus.ziicp("PurportedSender");
						p1.kxajj = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "PurportedSender");
						break;
					case "Recipient":
						emailAddressSerializer = zkzus.ziicp("Recipient");
						p1.ijjmm = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "Recipient");
						break;
					case "Subject":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.zaimf = p0.Value;
						break;
					case "StartDateTime":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						// Convert.ToDateTime parses with the current culture; text with a trailing
						// Z or an offset comes back as local time, and text it cannot parse throws
						// FormatException.
						p1.etyfz = System.Convert.ToDateTime(p0.Value);
						// Set together with etyfz so that a read start time can be told apart from
						// an unset one; btdwt does the same for the end time.
						p1.uhost = true;
						break;
					case "EndDateTime":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.rsgcg = System.Convert.ToDateTime(p0.Value);
						p1.btdwt = true;
						break;
					case "MessageId":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.xshof = p0.Value;
						break;
					case "FederatedDeliveryMailbox":
						emailAddressSerializer = zkzus.ziicp("FederatedDeliveryMailbox");
						p1.zimrt = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "FederatedDeliveryMailbox");
						break;
					case "DiagnosticsLevel":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.bgdhz = p0.Value;
						break;
					case "ServerHint":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.xxmxr = p0.Value;
						break;
					case "Properties":
					{
						XmlReader p2 = p0.ReadSubtree();
						List<xfvpp> list = new List<xfvpp>();
						while (qrwkp(p2))
						{
							if (p0.NodeType == XmlNodeType.Element && p2.LocalName == "TrackingPropertyType")
							{
								trackingPropertySerializer = edruc.lwnuh("TrackingPropertyType");
								list.Add(trackingPropertySerializer.psqsz(p2.ReadSubtree()));
								jkkwj(p0, "TrackingPropertyType");
							}
							mpjoc(p2);
						}
						p1.attgp = list.ToArray();
						break;
					}
					default:
						fallbackSerializer.frfzl(p0, p1);
						break;
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills a mixco with the acting-as address, a list of requested configuration names and the
	/// request details.
	/// </summary>
	internal class hkjua : qcrqy<mixco>
	{
		private szlxy fallbackSerializer;
		private zkzus emailAddressSerializer;
		private uphcl requestDetailsSerializer;

		public static hkjua zisej(string p0)
		{
			hkjua text = ishkr.iscur<hkjua>(p0);
			if (text == null)
			{
				text = new hkjua(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public hkjua(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, mixco p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "ActingAs":
						emailAddressSerializer = zkzus.ziicp("ActingAs");
						p1.vmgye = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "ActingAs");
						break;
					case "RequestedConfiguration":
					{
						XmlReader p2 = p0.ReadSubtree();
						List<kudlg> list = new List<kudlg>();
						while (qrwkp(p2))
						{
							if (p0.NodeType == XmlNodeType.Element && p2.LocalName == "ConfigurationName")
							{
								// The name text is read from the subtree reader itself and
								// converted by gybik.bychb into a list entry.
								p2.Read();
								string value = p2.Value;
								list.Add(gybik.bychb(value));
							}
							mpjoc(p2);
						}
						// Configurations appear in the array in the order their names occur in the
						// XML.
						p1.efefi = list.ToArray();
						break;
					}
					case "ConfigurationRequestDetails":
						requestDetailsSerializer = uphcl.ozbsl("ConfigurationRequestDetails");
						p1.hqvpl = requestDetailsSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "ConfigurationRequestDetails");
						break;
					default:
						fallbackSerializer.frfzl(p0, p1);
						break;
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills a blptv with an array of reminder item actions, each read by a serializer fetched
	/// under the ReminderItemAction name.
	/// </summary>
	internal class ttgrs : qcrqy<blptv>
	{
		private szlxy fallbackSerializer;
		private ouqoy reminderItemActionSerializer;

		public static ttgrs utisx(string p0)
		{
			ttgrs text = ishkr.iscur<ttgrs>(p0);
			if (text == null)
			{
				text = new ttgrs(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public ttgrs(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, blptv p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "ReminderItemActions")
					{
						XmlReader p2 = p0.ReadSubtree();
						List<odrqo> list = new List<odrqo>();
						while (qrwkp(p2))
						{
							if (p0.NodeType == XmlNodeType.Element && p2.LocalName == "ReminderItemAction")
							{
								reminderItemActionSerializer = ouqoy.yitye("ReminderItemAction");
								list.Add(reminderItemActionSerializer.psqsz(p2.ReadSubtree()));
								jkkwj(p0, "ReminderItemAction");
							}
							mpjoc(p2);
						}
						// No matching children leave an empty array here.
						p1.rhneo = list.ToArray();
					}
					else
					{
						fallbackSerializer.frfzl(p0, p1);
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills a zfscx with a time window, an item limit and a reminder type, each paired with a flag
	/// that is set only when its value was read.
	/// </summary>
	internal class eiudk : qcrqy<zfscx>
	{
		private szlxy fallbackSerializer;

		public static eiudk slbjf(string p0)
		{
			eiudk text = ishkr.iscur<eiudk>(p0);
			if (text == null)
			{
				text = new eiudk(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public eiudk(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, zfscx p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "BeginTime":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.cpolg = System.Convert.ToDateTime(p0.Value);
						p1.pzqyk = true;
						break;
					case "EndTime":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						p1.bnzup = System.Convert.ToDateTime(p0.Value);
						p1.kfiyv = true;
						break;
					// The default label sits in mid-switch, but C# picks case labels by value, so
					// MaxItems and ReminderType still reach their own cases.
					default:
						fallbackSerializer.frfzl(p0, p1);
						break;
					case "MaxItems":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						// Convert.ToInt32 turns "50" into 50; text outside the Int32 range throws
						// OverflowException, and non-numeric text throws FormatException.
						p1.byuhc = System.Convert.ToInt32(p0.Value);
						p1.zmoqm = true;
						break;
					case "ReminderType":
						if (p0.IsEmptyElement)
						{
							break;
						}
						p0.Read();
						// The reminder type text is converted through dcbcv.ktuqa, and xqyes
						// records that it was present.
						p1.wcqrn = dcbcv.ktuqa(p0.Value);
						p1.xqyes = true;
						break;
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Fills a ktnsj with one nested room-list address.
	/// </summary>
	internal class klehz : qcrqy<ktnsj>
	{
		private szlxy fallbackSerializer;
		private zkzus emailAddressSerializer;

		public static klehz iuzjf(string p0)
		{
			klehz text = ishkr.iscur<klehz>(p0);
			if (text == null)
			{
				text = new klehz(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public klehz(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, ktnsj p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "RoomList")
					{
						emailAddressSerializer = zkzus.ziicp("RoomList");
						p1.lwhbe = emailAddressSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "RoomList");
					}
					else
					{
						fallbackSerializer.frfzl(p0, p1);
					}
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Reads an asrun without handling any name itself: each element or attribute node goes
	/// straight to the fallback serializer, while the loop still moves the reader.
	/// </summary>
	internal class pmski : qcrqy<asrun>
	{
		private szlxy fallbackSerializer;

		public static pmski qheuc(string p0)
		{
			pmski text = ishkr.iscur<pmski>(p0);
			if (text == null)
			{
				text = new pmski(p0);
				ishkr.tznpd(text);
			}
			return text;
		}

		public pmski(string elementName)
			: base(elementName)
		{
			fallbackSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader p0, asrun p1)
		{
			if (gzoxv(p0))
			{
				mpjoc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					fallbackSerializer.frfzl(p0, p1);
				}
				if (nkzhl)
				{
					mpjoc(p0);
				}
			}
			while (tlkha(p0));
		}
	}
}
