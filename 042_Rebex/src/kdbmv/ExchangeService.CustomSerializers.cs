/*
 * Reads XML into item objects. Each serializer walks an XmlReader, matches the local name of every
 * element or attribute node, and either converts the node's text with Convert or hands its subtree
 * to a nested serializer, then stores the result on the item. Instances come from GetInstance,
 * which asks kyvmi.pzgoh for one by element name and constructs and registers a new one through
 * kyvmi.dzxae only on a miss. PostItemSerializer and TaskSerializer pass names they don't match to
 * a pddrg serializer. TaskSerializer hands Recurrence to TaskRecurrenceSerializer, and
 * MemberAddressSerializer hands each node to WrappedAddressSerializer, which hands it to rxvnm.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace kdbmv
{
	/// <summary>
	/// Fills a uhear from XML. Post-specific names are handled here, and anything else goes to the
	/// shared pddrg item serializer.
	/// </summary>
	internal class PostItemSerializer : wmkpm<uhear>
	{
		/// <summary>
		/// Lookup comes before construction, so a second call with the same elementName gets
		/// whatever kyvmi.pzgoh returns rather than a new object.
		/// </summary>
		public static PostItemSerializer GetInstance(string elementName)
		{
			PostItemSerializer serializer = kyvmi.pzgoh<PostItemSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PostItemSerializer(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public PostItemSerializer(string elementName) : base(elementName)
		{
			// Created once per instance and reused for every unmatched node in acrsd.
			this.itemSerializer = pddrg.givjp(null);
		}

		/// <summary>
		/// Runs one do-while loop over the caller's reader, advancing with mnarx. The same reader
		/// is shared with nested serializers and with the fallback, so each branch must leave it
		/// where mnarx can continue.
		/// </summary>
		public override void acrsd(XmlReader reader, uhear item)
		{
			// When jxunj reports true, yvdwq runs once before the first node is examined.
			if (this.jxunj(reader))
			{
				this.yvdwq(reader);
			}
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// go straight to the advance step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "ConversationIndex")
					{
						// An empty element such as <ConversationTopic/> has no child to Read into,
						// so the field is left as it was.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// The child text is decoded as base64, so "AQI=" gives the bytes 1 and
							// 2; malformed text throws FormatException.
							item.dimym = Convert.FromBase64String(reader.Value);
						}
					}
					else if (localName == "ConversationTopic")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.jxjso = reader.Value;
						}
					}
					else if (localName == "From")
					{
						// The serializer is fetched again on every From element and overwrites the
						// field. It reads only the subtree, and fwmup is then called on the outer
						// reader with the same name.
						this.mailboxSerializer = sgsfo.jllue("From");
						item.nkilo = this.mailboxSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "From");
					}
					else if (localName == "InternetMessageId")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.jwiqn = reader.Value;
						}
					}
					else if (localName == "IsRead")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToBoolean accepts "true" or "false" in any case; "1" throws
							// FormatException, which skips the next line and leaves cwmoy unset.
							item.csivt = Convert.ToBoolean(reader.Value);
							item.cwmoy = true;
						}
					}
					else if (localName == "PostedTime")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// The text is parsed with the current culture, and cwmoy's counterpart
							// gfnly is set only if parsing did not throw.
							item.eiqzb = Convert.ToDateTime(reader.Value);
							item.gfnly = true;
						}
					}
					else if (localName == "References")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.vpagb = reader.Value;
						}
					}
					else if (localName == "Sender")
					{
						this.mailboxSerializer = sgsfo.jllue("Sender");
						item.vqxsr = this.mailboxSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "Sender");
					}
					else
					{
						// The fallback gets the same reader and item, so uhear must convert
						// implicitly to whatever pddrg.acrsd takes.
						this.itemSerializer.acrsd(reader, item);
					}
				}
				// Checked after every node, whether or not it was dispatched.
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}

		private pddrg itemSerializer;

		private sgsfo mailboxSerializer;
	}

	/// <summary>
	/// Fills a pgiqq from XML. Value fields come with a companion flag that is set only after a
	/// successful conversion, and unmatched names go to pddrg.
	/// </summary>
	internal class TaskSerializer : wmkpm<pgiqq>
	{
		public static TaskSerializer GetInstance(string elementName)
		{
			TaskSerializer serializer = kyvmi.pzgoh<TaskSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new TaskSerializer(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public TaskSerializer(string elementName) : base(elementName)
		{
			this.itemSerializer = pddrg.givjp(null);
		}

		/// <summary>
		/// Follows the same loop shape as PostItemSerializer.acrsd: optional yvdwq first, dispatch
		/// on element or attribute nodes, optional yvdwq after each node, then advance with mnarx.
		/// </summary>
		public override void acrsd(XmlReader reader, pgiqq item)
		{
			if (this.jxunj(reader))
			{
				this.yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "ActualWork")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// "480" gives 480; "1.5" throws FormatException, and values beyond the
							// Int32 range throw OverflowException, leaving yzvbq unset.
							item.ulspi = Convert.ToInt32(reader.Value);
							item.yzvbq = true;
						}
					}
					else if (localName == "AssignedTime")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.hqmoe = Convert.ToDateTime(reader.Value);
							item.popcw = true;
						}
					}
					else if (localName == "BillingInformation")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.plfoj = reader.Value;
						}
					}
					else if (localName == "ChangeCount")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.ycbsa = Convert.ToInt32(reader.Value);
							item.lmjke = true;
						}
					}
					else if (localName == "Companies")
					{
						// Collects the text of each String child into a fresh list. haizy is
						// replaced by that list's array, so a Companies element with no String
						// children leaves a zero-length array rather than the old value.
						XmlReader xmlReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (this.biwiw(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "String")
							{
								xmlReader.Read();
								string company = xmlReader.Value;
								list.Add(company);
							}
							// yvdwq runs on the subtree reader on every pass, whether or not a
							// String was taken.
							this.yvdwq(xmlReader);
						}
						item.haizy = list.ToArray();
					}
					else if (localName == "CompleteDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.gsonz = Convert.ToDateTime(reader.Value);
							item.jvngv = true;
						}
					}
					else if (localName == "Contacts")
					{
						// Same collection as Companies, written to dvmkf.
						XmlReader xmlReader2 = reader.ReadSubtree();
						List<string> list2 = new List<string>();
						while (this.biwiw(xmlReader2))
						{
							if (reader.NodeType == XmlNodeType.Element && xmlReader2.LocalName == "String")
							{
								xmlReader2.Read();
								string value = xmlReader2.Value;
								list2.Add(value);
							}
							this.yvdwq(xmlReader2);
						}
						item.dvmkf = list2.ToArray();
					}
					else if (localName == "DelegationState")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// zbrxj.lvwjb turns the text into the stored value; tjmys is set only
							// after it returns.
							item.vamps = zbrxj.lvwjb(reader.Value);
							item.tjmys = true;
						}
					}
					else if (localName == "Delegator")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.fsdqk = reader.Value;
						}
					}
					else if (localName == "DueDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.kcjwu = Convert.ToDateTime(reader.Value);
							item.qgpoa = true;
						}
					}
					else if (localName == "IsAssignmentEditable")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Parsed as an integer, not a boolean, so "0" and "1" are accepted and
							// "false" throws FormatException.
							item.xzioy = Convert.ToInt32(reader.Value);
							item.uiyot = true;
						}
					}
					else if (localName == "IsComplete")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.mgdeq = Convert.ToBoolean(reader.Value);
							item.izjjd = true;
						}
					}
					else if (localName == "IsRecurring")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.igoor = Convert.ToBoolean(reader.Value);
							item.qsphl = true;
						}
					}
					else if (localName == "IsTeamTask")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.dgenq = Convert.ToBoolean(reader.Value);
							item.brgqh = true;
						}
					}
					else if (localName == "Mileage")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.vowwa = reader.Value;
						}
					}
					else if (localName == "Owner")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.ktxab = reader.Value;
						}
					}
					else if (localName == "PercentComplete")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Invariant culture keeps the dot as the decimal separator, so "37.5"
							// gives 37.5 even where the current culture writes 37,5.
							item.hitpt = Convert.ToDouble(reader.Value,
								System.Globalization.CultureInfo.InvariantCulture);
							item.rwnht = true;
						}
					}
					else if (localName == "Recurrence")
					{
						// The nested serializer reads only the Recurrence subtree; fwmup then runs
						// on the outer reader with the same element name.
						this.recurrenceSerializer = TaskRecurrenceSerializer.GetInstance("Recurrence");
						item.hynhn = this.recurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "Recurrence");
					}
					else if (localName == "StartDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.jslau = Convert.ToDateTime(reader.Value);
							item.usnuo = true;
						}
					}
					else if (localName == "Status")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// paeoq.kilbz converts the text; sdcew is set only after it returns.
							item.aidzo = paeoq.kilbz(reader.Value);
							item.sdcew = true;
						}
					}
					else if (localName == "StatusDescription")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.cjgxn = reader.Value;
						}
					}
					else if (localName == "TotalWork")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							item.hgmfy = Convert.ToInt32(reader.Value);
							item.tglzk = true;
						}
					}
					else
					{
						// Unmatched names, including the common item properties, go to the pddrg
						// serializer with the same reader and item.
						this.itemSerializer.acrsd(reader, item);
					}
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}

		private pddrg itemSerializer;

		private TaskRecurrenceSerializer recurrenceSerializer;
	}

	/// <summary>
	/// Fills a ysrwp from the children of a recurrence element, with one nested serializer for each
	/// recognised child name.
	/// </summary>
	internal class TaskRecurrenceSerializer : wmkpm<ysrwp>
	{
		public static TaskRecurrenceSerializer GetInstance(string elementName)
		{
			TaskRecurrenceSerializer serializer = kyvmi.pzgoh<TaskRecurrenceSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new TaskRecurrenceSerializer(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public TaskRecurrenceSerializer(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Pattern elements all write vnebz and range elements all write jaavd, so if two patterns
		/// appear, the later one wins. There is no fallback, so unknown names are passed over and
		/// only advanced past.
		/// </summary>
		public override void acrsd(XmlReader reader, ysrwp item)
		{
			if (this.jxunj(reader))
			{
				this.yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "WeeklyRegeneration")
					{
						// Each branch fetches its serializer through a factory call and stores it
						// in a field right before use. It then reads the subtree and calls fwmup
						// on the outer reader with the element's name.
						this.weeklyRegenerationSerializer = akccd.cdlqf("WeeklyRegeneration");
						item.vnebz = this.weeklyRegenerationSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "WeeklyRegeneration");
					}
					else if (localName == "YearlyRegeneration")
					{
						this.yearlyRegenerationSerializer = eqtzb.vrmnk("YearlyRegeneration");
						item.vnebz = this.yearlyRegenerationSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "YearlyRegeneration");
					}
					else if (localName == "RelativeMonthlyRecurrence")
					{
						this.relativeMonthlyRecurrenceSerializer = vghqs.gqlim("RelativeMonthlyRecurrence");
						item.vnebz = this.relativeMonthlyRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "RelativeMonthlyRecurrence");
					}
					else if (localName == "RelativeYearlyRecurrence")
					{
						this.relativeYearlyRecurrenceSerializer = sfait.lifsr("RelativeYearlyRecurrence");
						item.vnebz = this.relativeYearlyRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "RelativeYearlyRecurrence");
					}
					else if (localName == "WeeklyRecurrence")
					{
						this.weeklyRecurrenceSerializer = konyk.tcxmu("WeeklyRecurrence");
						item.vnebz = this.weeklyRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "WeeklyRecurrence");
					}
					else if (localName == "AbsoluteMonthlyRecurrence")
					{
						this.absoluteMonthlyRecurrenceSerializer = bhgpv.ykzry("AbsoluteMonthlyRecurrence");
						item.vnebz = this.absoluteMonthlyRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "AbsoluteMonthlyRecurrence");
					}
					else if (localName == "AbsoluteYearlyRecurrence")
					{
						this.absoluteYearlyRecurrenceSerializer = bvtps.lniee("AbsoluteYearlyRecurrence");
						item.vnebz = this.absoluteYearlyRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "AbsoluteYearlyRecurrence");
					}
					else if (localName == "DailyRecurrence")
					{
						this.dailyRecurrenceSerializer = hvtir.jlfzu("DailyRecurrence");
						item.vnebz = this.dailyRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "DailyRecurrence");
					}
					else if (localName == "DailyRegeneration")
					{
						this.dailyRegenerationSerializer = zxeuq.zosea("DailyRegeneration");
						item.vnebz = this.dailyRegenerationSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "DailyRegeneration");
					}
					else if (localName == "MonthlyRegeneration")
					{
						this.monthlyRegenerationSerializer = eieen.dqtdk("MonthlyRegeneration");
						item.vnebz = this.monthlyRegenerationSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "MonthlyRegeneration");
					}
					else if (localName == "NoEndRecurrence")
					{
						// The last three names form the range group and set jaavd, independently
						// of the pattern stored in vnebz.
						this.noEndRecurrenceSerializer = kqpfa.usfwl("NoEndRecurrence");
						item.jaavd = this.noEndRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "NoEndRecurrence");
					}
					else if (localName == "EndDateRecurrence")
					{
						this.endDateRecurrenceSerializer = bhrfc.loaku("EndDateRecurrence");
						item.jaavd = this.endDateRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "EndDateRecurrence");
					}
					else if (localName == "NumberedRecurrence")
					{
						this.numberedRecurrenceSerializer = kqjuo.veoee("NumberedRecurrence");
						item.jaavd = this.numberedRecurrenceSerializer.weocm(reader.ReadSubtree());
						base.fwmup(reader, "NumberedRecurrence");
					}
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}

		/// <summary>
		/// Each of these fields is reassigned right before its only use in acrsd, so none carries a
		/// value from one call to the next.
		/// </summary>
		private eieen monthlyRegenerationSerializer;

		private akccd weeklyRegenerationSerializer;

		private eqtzb yearlyRegenerationSerializer;

		private vghqs relativeMonthlyRecurrenceSerializer;

		private sfait relativeYearlyRecurrenceSerializer;

		private konyk weeklyRecurrenceSerializer;

		private bhgpv absoluteMonthlyRecurrenceSerializer;

		private bvtps absoluteYearlyRecurrenceSerializer;

		private hvtir dailyRecurrenceSerializer;

		private zxeuq dailyRegenerationSerializer;

		private kqpfa noEndRecurrenceSerializer;

		private bhrfc endDateRecurrenceSerializer;

		private kqjuo numberedRecurrenceSerializer;
	}

	/// <summary>
	/// Fills a zgvkd from a header element: the header name and the header text.
	/// </summary>
	internal class InternetHeaderSerializer : wmkpm<zgvkd>
	{
		public static InternetHeaderSerializer GetInstance(string elementName)
		{
			InternetHeaderSerializer serializer = kyvmi.pzgoh<InternetHeaderSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new InternetHeaderSerializer(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public InternetHeaderSerializer(string elementName) : base(elementName)
		{
		}

		public override void acrsd(XmlReader reader, zgvkd item)
		{
			if (this.jxunj(reader))
			{
				this.yvdwq(reader);
			}
			do
			{
				// The node type and the local name must both match. A HeaderName node's content
				// goes to bjqmo.
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "HeaderName")
				{
					item.bjqmo = reader.ReadContentAsString();
				}
				// Not an else branch, so every text node is tested too; if there are several, the
				// last text value seen is the one stored in oqszs.
				if (reader.NodeType == XmlNodeType.Text)
				{
					item.oqszs = reader.Value;
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}
	}

	/// <summary>
	/// Fills an nmdix by passing every element or attribute node to an rxvnm serializer.
	/// </summary>
	internal class WrappedAddressSerializer : wmkpm<nmdix>
	{
		public static WrappedAddressSerializer GetInstance(string elementName)
		{
			WrappedAddressSerializer serializer = kyvmi.pzgoh<WrappedAddressSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new WrappedAddressSerializer(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public WrappedAddressSerializer(string elementName) : base(elementName)
		{
			// Fetched once per instance through rxvnm.efhxe with a null name.
			this.addressSerializer = rxvnm.efhxe(null);
		}

		public override void acrsd(XmlReader reader, nmdix item)
		{
			if (this.jxunj(reader))
			{
				this.yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Calls ktmwj rather than acrsd, on the same reader and item, for every
					// element or attribute node.
					this.addressSerializer.ktmwj(reader, item);
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}

		private rxvnm addressSerializer;
	}

	/// <summary>
	/// Fills an nxiqf by reusing WrappedAddressSerializer for every element or attribute node.
	/// </summary>
	internal class MemberAddressSerializer : wmkpm<nxiqf>
	{
		public static MemberAddressSerializer GetInstance(string elementName)
		{
			MemberAddressSerializer serializer = kyvmi.pzgoh<MemberAddressSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new MemberAddressSerializer(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}

		public MemberAddressSerializer(string elementName) : base(elementName)
		{
			// The instance comes from GetInstance with a null name rather than from new, so it
			// goes through the same kyvmi lookup and registration.
			this.wrappedAddressSerializer = WrappedAddressSerializer.GetInstance(null);
		}

		public override void acrsd(XmlReader reader, nxiqf item)
		{
			if (this.jxunj(reader))
			{
				this.yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// nxiqf is passed where WrappedAddressSerializer.acrsd takes nmdix, so an
					// implicit conversion between them must exist. That call runs its own jxunj,
					// yvdwq and mnarx loop on this same reader before control returns here.
					this.wrappedAddressSerializer.acrsd(reader, item);
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}

		private WrappedAddressSerializer wrappedAddressSerializer;
	}
}
