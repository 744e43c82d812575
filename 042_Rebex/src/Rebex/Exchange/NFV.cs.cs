/*
 * Reads XML into result objects. Each class here is tied to one target type through RO<T>, and its
 * JB override walks the reader one node at a time, matching element local names. A matched element
 * either has its text stored on a target member, or has its ReadSubtree passed to another reader
 * class fetched through that class's static SB, or is handed to a ZO reader. Each class's SB
 * returns the instance FO.B gives for a namespace name and builds and passes a new one to FO.N
 * only when that is null. Every JB runs an LB/GB check once, then loops until FB returns false.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange
{
	/// <summary>
	/// Collects a mixed sequence of item elements into target.D. Eleven element names each select
	/// their own reader class, and each parsed result is appended in document order.
	/// </summary>
	internal class NFV : RO<YUT>
	{
		/// <summary>
		/// Each of these fields only holds the reader last fetched for its element name. JB fetches
		/// it again through SB on every match, so no state in them carries over between elements.
		/// </summary>
		CTV messageReader;
		TYV distributionListReader;
		PDV meetingRequestReader;
		BDV meetingMessageReader;
		KWV calendarItemReader;
		SDV meetingCancellationReader;
		XDV postItemReader;
		IDV taskReader;
		GDV contactReader;
		GTV itemReader;
		RDV meetingResponseReader;
		public NFV(string nameSpace) : base(nameSpace)
		{
		}

		/// <summary>
		/// Returns what FO.B yields for nameSpace; a new reader is constructed and given to FO.N
		/// only when that result is null.
		/// </summary>
		public static NFV SB(string nameSpace)
		{
			NFV instance = FO.B<NFV>(nameSpace);
			if (instance == null)
			{
				instance = new NFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, YUT target)
		{
			// This check runs once before the loop, so when LB is true the first node examined is
			// the one GB leaves the reader on.
			if (LB(reader))
			{
				GB(reader);
			}
			
			// Existing entries in target.D are copied first, so repeated calls append rather than
			// replace; a null D starts empty. Example: D holding 2 items plus 3 matched elements
			// gives a 5-element array.
			List<IQT> items;
			if (target.D == null)
			{
				items = new List<IQT>();
			}
			else
			{
				items = new List<IQT>(target.D);
			}
			do
			{
				// Only element or attribute nodes are matched; text, whitespace and end tags go
				// straight to the YB/GB step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Matching uses the local name only, so prefixes and namespace URIs are not
					// compared. Names not listed are skipped, with no fallback reader.
					switch (reader.LocalName)
					{
					case "Message":
						messageReader = CTV.SB("Message");
						// ReadSubtree gives the nested reader a view limited to this element; QB
						// is then called on the outer reader with the same element name.
						items.Add(messageReader.JB(reader.ReadSubtree()));
						QB(reader, "Message");
						break;
					case "DistributionList":
						distributionListReader = TYV.SB("DistributionList");
						items.Add(distributionListReader.JB(reader.ReadSubtree()));
						QB(reader, "DistributionList");
						break;
					case "MeetingRequest":
						meetingRequestReader = PDV.SB("MeetingRequest");
						items.Add(meetingRequestReader.JB(reader.ReadSubtree()));
						QB(reader, "MeetingRequest");
						break;
					case "MeetingMessage":
						meetingMessageReader = BDV.SB("MeetingMessage");
						items.Add(meetingMessageReader.JB(reader.ReadSubtree()));
						QB(reader, "MeetingMessage");
						break;
					case "CalendarItem":
						calendarItemReader = KWV.SB("CalendarItem");
						items.Add(calendarItemReader.JB(reader.ReadSubtree()));
						QB(reader, "CalendarItem");
						break;
					case "MeetingCancellation":
						meetingCancellationReader = SDV.SB("MeetingCancellation");
						items.Add(meetingCancellationReader.JB(reader.ReadSubtree()));
						QB(reader, "MeetingCancellation");
						break;
					case "PostItem":
						postItemReader = XDV.SB("PostItem");
						items.Add(postItemReader.JB(reader.ReadSubtree()));
						QB(reader, "PostItem");
						break;
					case "Task":
						taskReader = IDV.SB("Task");
						items.Add(taskReader.JB(reader.ReadSubtree()));
						QB(reader, "Task");
						break;
					case "Contact":
						contactReader = GDV.SB("Contact");
						items.Add(contactReader.JB(reader.ReadSubtree()));
						QB(reader, "Contact");
						break;
					case "Item":
						itemReader = GTV.SB("Item");
						items.Add(itemReader.JB(reader.ReadSubtree()));
						QB(reader, "Item");
						break;
					case "MeetingResponse":
						meetingResponseReader = RDV.SB("MeetingResponse");
						items.Add(meetingResponseReader.JB(reader.ReadSubtree()));
						QB(reader, "MeetingResponse");
						break;
					}
				}
				
				// YB is checked after every node, whether or not it matched, and GB runs before FB
				// decides on another pass.
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
			// The array is rebuilt only after the loop ends, so target.D keeps its old value if a
			// nested reader throws midway.
			target.D = items.ToArray();
		}
	}

	/// <summary>
	/// Fills a term object from its Scope and Value text children; OFV uses this class for each
	/// Term under HighlightTerms.
	/// </summary>
	internal class XFV : RO<LUT>
	{
		public XFV(string nameSpace) : base(nameSpace)
		{
		}

		public static XFV SB(string nameSpace)
		{
			XFV instance = FO.B<XFV>(nameSpace);
			if (instance == null)
			{
				instance = new XFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, LUT target)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Scope":
						// An empty element such as <Scope/> leaves target.D as it was. Otherwise
						// Read moves onto the child node and its Value is stored verbatim, so a
						// child that is an element rather than text gives an empty string.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.D = reader.Value;
						}
						break;
					case "Value":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.J = reader.Value;
						}
						break;
					}
				}
				
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}

	/// <summary>
	/// Reads an object with a Groups list and a PhotoUrl, handing every other element to the ZO
	/// reader.
	/// </summary>
	internal class IFV : RO<GUT>
	{
		ZO baseReader;
		UFV groupReader;
		public IFV(string nameSpace) : base(nameSpace)
		{
			// baseReader is fetched once per instance with a null namespace, unlike the group
			// reader, which is fetched again for each element.
			this.baseReader = ZO.SB(null);
		}

		public static IFV SB(string nameSpace)
		{
			IFV instance = FO.B<IFV>(nameSpace);
			if (instance == null)
			{
				instance = new IFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, GUT target)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Groups is walked through its own subtree, with HB advancing it and each
					// Group child parsed by UFV. The array replaces target.BW instead of
					// appending, and with no Group children BW becomes an empty array, not null.
					case "Groups":
						XmlReader subtree = reader.ReadSubtree();
						List<CUT> groups = new List<CUT>();
						while (HB(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Group")
							{
								groupReader = UFV.SB("Group");
								groups.Add(groupReader.JB(subtree.ReadSubtree()));
								QB(reader, "Group");
							}
							
							GB(subtree);
						}
						target.BW = groups.ToArray();
						break;
					case "PhotoUrl":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.SW = reader.Value;
						}
						break;
					default:
						// Unmatched names go to baseReader with the same reader and target, so
						// members outside this switch are filled there.
						this.baseReader.JB(reader, target);
						break;
					}
				}
				
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}

	/// <summary>
	/// Copies the text of each known child element onto a group object. String fields are stored
	/// verbatim, while GroupType, IsMember, IsPinned and JoinDate are converted and each also sets
	/// a companion flag recording that the value was present.
	/// </summary>
	internal class UFV : RO<CUT>
	{
		public UFV(string nameSpace) : base(nameSpace)
		{
		}

		public static UFV SB(string nameSpace)
		{
			UFV instance = FO.B<UFV>(nameSpace);
			if (instance == null)
			{
				instance = new UFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, CUT target)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Alias":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.D = reader.Value;
						}
						break;
					case "CalendarUrl":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.J = reader.Value;
						}
						break;
					case "DisplayName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.L = reader.Value;
						}
						break;
					case "ExternalDirectoryObjectId":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.C = reader.Value;
						}
						break;
					case "GroupType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// OVE.D converts the text before M is set, so if the conversion
							// throws, the flag stays false.
							target.Q = OVE.D(reader.Value);
							target.M = true;
						}
						break;
					case "InboxUrl":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.B = reader.Value;
						}
						break;
					case "IsMember":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToBoolean accepts true or false in any letter case, with
							// surrounding whitespace allowed. Other text, including 0 or 1, throws
							// FormatException, which propagates out of JB.
							target.N = Convert.ToBoolean(reader.Value);
							target.I = true;
						}
						break;
					case "IsPinned":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.U = Convert.ToBoolean(reader.Value);
							target.O = true;
						}
						break;
					case "JoinDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToDateTime parses with the current culture's rules, and text
							// carrying an offset or Z is converted to local time.
							target.KV = Convert.ToDateTime(reader.Value);
							target.VV = true;
						}
						break;
					case "LegacyDn":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.EV = reader.Value;
						}
						break;
					case "PeopleUrl":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.TV = reader.Value;
						}
						break;
					case "PhotoUrl":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.WV = reader.Value;
						}
						break;
					case "SmtpAddress":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.DV = reader.Value;
						}
						break;
					}
				}
				
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}

	/// <summary>
	/// Reads one Persona child into target.FV through UVV and sends all other elements to the ZO
	/// reader.
	/// </summary>
	internal class ZFV : RO<QUT>
	{
		ZO baseReader;
		UVV personaReader;
		public ZFV(string nameSpace) : base(nameSpace)
		{
			this.baseReader = ZO.SB(null);
		}

		public static ZFV SB(string nameSpace)
		{
			ZFV instance = FO.B<ZFV>(nameSpace);
			if (instance == null)
			{
				instance = new ZFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, QUT target)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					// If the input holds two Persona elements, FV ends up holding the later one.
					if (localName != null && localName == "Persona")
					{
						personaReader = UVV.SB("Persona");
						target.FV = personaReader.JB(reader.ReadSubtree());
						QB(reader, "Persona");
					}
					else
					{
						this.baseReader.JB(reader, target);
					}
				}
				
				if (YB)
				{
					GB(reader);
				}
				// FB's result is stored in more, so it is evaluated exactly once per pass, after
				// the YB/GB step.
				more = FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Reads a page of people: the People list of Persona entries plus three integer counters, each
	/// paired with a presence flag.
	/// </summary>
	internal class AFV : RO<HUT>
	{
		ZO baseReader;
		UVV personaReader;
		public AFV(string nameSpace) : base(nameSpace)
		{
			this.baseReader = ZO.SB(null);
		}

		public static AFV SB(string nameSpace)
		{
			AFV instance = FO.B<AFV>(nameSpace);
			if (instance == null)
			{
				instance = new AFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, HUT target)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// As with Groups, the collected array replaces target.RW, and each Persona
					// child is parsed by UVV.
					case "People":
						XmlReader subtree = reader.ReadSubtree();
						List<LCT> people = new List<LCT>();
						while (HB(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Persona")
							{
								personaReader = UVV.SB("Persona");
								people.Add(personaReader.JB(subtree.ReadSubtree()));
								QB(reader, "Persona");
							}
							
							GB(subtree);
						}
						target.RW = people.ToArray();
						break;
					case "TotalNumberOfPeopleInView":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToInt32 parses with the current culture. A value outside
							// Int32 range, such as 3000000000, throws OverflowException, and
							// non-numeric text throws FormatException; either way NW stays false.
							target.PW = Convert.ToInt32(reader.Value);
							target.NW = true;
						}
						break;
					case "FirstMatchingRowIndex":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.XW = Convert.ToInt32(reader.Value);
							target.IW = true;
						}
						break;
					case "FirstLoadedRowIndex":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.UW = Convert.ToInt32(reader.Value);
							target.ZW = true;
						}
						break;
					default:
						this.baseReader.JB(reader, target);
						break;
					}
				}
				
				if (YB)
				{
					GB(reader);
				}
				
				more = FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Reads a conversation page: Conversations through KMV, HighlightTerms through XFV, two
	/// counters with flags, and everything else through ZO.
	/// </summary>
	internal class OFV : RO<FUT>
	{
		ZO baseReader;
		KMV conversationReader;
		XFV termReader;
		public OFV(string nameSpace) : base(nameSpace)
		{
			this.baseReader = ZO.SB(null);
		}

		public static OFV SB(string nameSpace)
		{
			OFV instance = FO.B<OFV>(nameSpace);
			if (instance == null)
			{
				instance = new OFV(nameSpace);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, FUT target)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Each list gets its own subtree reader, so the HB loop stops at the end of
					// Conversations; the array then replaces target.AW.
					case "Conversations":
						XmlReader conversationsSubtree = reader.ReadSubtree();
						List<MUT> conversations = new List<MUT>();
						while (HB(conversationsSubtree))
						{
							if (reader.NodeType == XmlNodeType.Element && conversationsSubtree.LocalName == "Conversation")
							{
								conversationReader = KMV.SB("Conversation");
								conversations.Add(conversationReader.JB(conversationsSubtree.ReadSubtree()));
								QB(reader, "Conversation");
							}
							
							GB(conversationsSubtree);
						}
						target.AW = conversations.ToArray();
						break;
					// Each Term child is parsed by XFV, giving one Scope/Value pair per term in
					// target.MW.
					case "HighlightTerms":
						XmlReader termsSubtree = reader.ReadSubtree();
						List<LUT> terms = new List<LUT>();
						while (HB(termsSubtree))
						{
							if (reader.NodeType == XmlNodeType.Element && termsSubtree.LocalName == "Term")
							{
								termReader = XFV.SB("Term");
								terms.Add(termReader.JB(termsSubtree.ReadSubtree()));
								QB(reader, "Term");
							}
							
							GB(termsSubtree);
						}
						target.MW = terms.ToArray();
						break;
					case "TotalConversationsInView":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// KD is set only after OW is converted, so an empty or missing
							// TotalConversationsInView leaves both unchanged.
							target.OW = Convert.ToInt32(reader.Value);
							target.KD = true;
						}
						break;
					case "IndexedOffset":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// For example, <IndexedOffset>12</IndexedOffset> sets VD to 12 and ED
							// to true.
							target.VD = Convert.ToInt32(reader.Value);
							target.ED = true;
						}
						break;
					default:
						this.baseReader.JB(reader, target);
						break;
					}
				}
				
				if (YB)
				{
					GB(reader);
				}
				
				more = FB(reader);
			}
			while (more);
		}
	}
}
