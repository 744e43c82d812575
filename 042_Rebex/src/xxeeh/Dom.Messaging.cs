/*
 * Reads XML into typed objects: each class here fills one kind of object by walking an XmlReader
 * and switching on the local name of each element or attribute, copying text into fields and
 * converting numbers, booleans and dates. Repeated children such as Group, Persona, Conversation
 * and Term are read from a subtree of their list element by the matching child reader, gathered
 * into a list and stored as an array. Each class comes from a static method that asks ishkr for an
 * instance registered under the given name, and builds and registers one only when none is found.
 * Names a class does not handle go to a shared brpvm reader, except in varae, which ignores them.
 */
using rxm = System.Xml.XmlNodeType;
#pragma warning disable 1591

namespace xxeeh
{
	/// <summary>
	/// Fills a tztah with a Groups list read item by item through varae and a PhotoUrl string, and
	/// passes every other name to the base reader.
	/// </summary>
	internal class lpxfo : qcrqy<tztah>
	{
		/// <summary>
		/// Obtained once in the constructor with vtrgv(null); every name the switch does not match
		/// is handed to it with the same object.
		/// </summary>
		private brpvm baseSerializer;
		/// <summary>
		/// Reassigned from eilnw before each Group item is read.
		/// </summary>
		private varae groupSerializer;
		/// <summary>
		/// When iscur finds no instance under name, a new one is built and passed to tznpd so that
		/// later lookups with the same name can find it.
		/// </summary>
		public static lpxfo ybosq(string name)
		{
			var a =  ishkr.iscur<lpxfo>(name);
			if (a == null)
			{
				a = new lpxfo(name);
				ishkr.tznpd(a);
			}
			return a;
		}
		public lpxfo(string elementName) : base(elementName)
		{
			this.baseSerializer = brpvm.vtrgv(null);
		}
		/// <summary>
		/// Reads into the given object: if gzoxv reports true, mpjoc moves the reader first. The
		/// loop then handles the current node, calls mpjoc again when nkzhl is set, and repeats
		/// while tlkha returns true.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, tztah element)
		{
			if (this.gzoxv(reader))
			{
				this.mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == rxm.Element || reader.NodeType == rxm.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Groups":
							// ReadSubtree confines the item loop to the Groups element, so reading
							// items cannot run past its end into sibling elements.
							var subReader0 = reader.ReadSubtree();
							var items0 = new System.Collections.Generic.List<fejpi>();
							while (this.qrwkp(subReader0))
							{
								if (reader.NodeType == rxm.Element)
								{
									if ((subReader0.LocalName == "Group"))
									{
										this.groupSerializer = varae.eilnw("Group");
										// Each item gets its own subtree reader, so psqsz sees
										// only one Group element and returns the object built from
										// it.
										items0.Add(this.groupSerializer.psqsz(subReader0.ReadSubtree()));
										this.jkkwj(reader, "Group");
									}
								}
								this.mpjoc(subReader0);
							}
							// The field always receives an array, of length zero when no Group
							// items were read.
							element.lukde = items0.ToArray();
							break;
						case "PhotoUrl":
							// A self-closing PhotoUrl has no text child, so the field keeps its
							// previous value instead of taking the value of whatever node follows.
							if (reader.IsEmptyElement) { break; }
							// Read moves from the start tag to its text node, whose Value is the
							// stored string.
							reader.Read();
							var photoUrl = reader.Value;
							element.odtvy = photoUrl;
							break;
						default:
							this.baseSerializer.mtkvd(reader, element);
							break;
					}
				}
				if (this.nkzhl) { this.mpjoc(reader); }
			}
			while (this.tlkha(reader));
		}
	}
}
namespace xxeeh
{
	/// <summary>
	/// Fills a fejpi from one Group element, copying each known child's text into a field. It has
	/// no base reader, so unknown names are dropped.
	/// </summary>
	internal class varae : qcrqy<fejpi>
	{
		public static varae eilnw(string name)
		{
			var a =  ishkr.iscur<varae>(name);
			if (a == null)
			{
				a = new varae(name);
				ishkr.tznpd(a);
			}
			return a;
		}
		public varae(string elementName) : base(elementName)
		{
		}
		/// <summary>
		/// Walks the element with the same gzoxv, nkzhl and tlkha steps as the other readers.
		/// Beside the boolean, date and enum fields, a second field is set to true to mark that the
		/// value came from the input.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, fejpi element)
		{
			if (this.gzoxv(reader))
			{
				this.mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == rxm.Element || reader.NodeType == rxm.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Alias":
							// Every case starts with this test: for an empty element such as
							// <Alias/>, Read would reach the following node instead of text, so
							// the field is left as it was.
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var alias = reader.Value;
							element.evkvm = alias;
							break;
						case "CalendarUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var calendarUrl = reader.Value;
							element.meaam = calendarUrl;
							break;
						case "DisplayName":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var displayname = reader.Value;
							element.ivyrq = displayname;
							break;
						case "ExternalDirectoryObjectId":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var externalDirectoryObjectId = reader.Value;
							element.htxtc = externalDirectoryObjectId;
							break;
						case "GroupType":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var groupType = reader.Value;
							// qkzma.aslkh turns the text into the value stored in uteoc. cndjm
							// records that GroupType was present.
							element.uteoc = qkzma.aslkh(groupType);
							element.cndjm = true;
							break;
						case "InboxUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var inboxUrl = reader.Value;
							element.ooime = inboxUrl;
							break;
						case "IsMember":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var isMember = reader.Value;
							// Convert.ToBoolean accepts True or False in any letter case, with
							// surrounding spaces allowed. Text such as 1 throws FormatException
							// out of this method.
							element.uxjss = System.Convert.ToBoolean(isMember);
							element.apvkd= true;
							break;
						case "IsPinned":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var isPinned = reader.Value;
							element.zvqaf = System.Convert.ToBoolean(isPinned);
							element.stfbk= true;
							break;
						case "JoinDate":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var joinDate = reader.Value;
							// Convert.ToDateTime parses with the current culture, so the same text
							// can give different dates, or fail, on hosts with different settings.
							element.mptau = System.Convert.ToDateTime(joinDate);
							element.vtydy = true;
							break;
						case "LegacyDn":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var legacyDn = reader.Value;
							element.pjwnx = legacyDn;
							break;
						case "PeopleUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var peopleUrl = reader.Value;
							element.polho = peopleUrl;
							break;
						case "PhotoUrl":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var photoUrl = reader.Value;
							element.xadhl = photoUrl;
							break;
						case "SmtpAddress":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var smtpAddress = reader.Value;
							element.pfxef = smtpAddress;
							break;
						// Unrecognised names have no effect here. The loop still moves on past
						// them.
						default:
							break;
					}
				}
				if (this.nkzhl) { this.mpjoc(reader); }
			}
			while (this.tlkha(reader));
		}
	}
}
namespace xxeeh
{
	/// <summary>
	/// Fills a yambv with a single Persona read by wdgnr. Other names go to the base reader.
	/// </summary>
	internal class hxcsl : qcrqy<yambv>
	{
		private brpvm baseSerializer;
		private wdgnr personaSerializer;
		public static hxcsl nddrj(string name)
		{
			var a =  ishkr.iscur<hxcsl>(name);
			if (a == null)
			{
				a = new hxcsl(name);
				ishkr.tznpd(a);
			}
			return a;
		}
		public hxcsl(string elementName) : base(elementName)
		{
			this.baseSerializer = brpvm.vtrgv(null);
		}
		public override void mtkvd(System.Xml.XmlReader reader, yambv element)
		{
			if (this.gzoxv(reader))
			{
				this.mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == rxm.Element || reader.NodeType == rxm.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Persona":
							this.personaSerializer = wdgnr.kczlb("Persona");
							// The field holds one object, so a second Persona element replaces the
							// first.
							element.ipoio = this.personaSerializer.psqsz(reader.ReadSubtree());
							this.jkkwj(reader, "Persona");
							break;
						default:
							this.baseSerializer.mtkvd(reader, element);
							break;
					}
				}
				if (this.nkzhl) { this.mpjoc(reader); }
			}
			while (this.tlkha(reader));
		}
	}
}
namespace xxeeh
{
	/// <summary>
	/// Fills a bcdai with a People list of Persona items, a total count and two row indexes.
	/// </summary>
	internal class alyck : qcrqy<bcdai>
	{
		private brpvm baseSerializer;
		private wdgnr personaSerializer;
		public static alyck emoff(string name)
		{
			var a =  ishkr.iscur<alyck>(name);
			if (a == null)
			{
				a = new alyck(name);
				ishkr.tznpd(a);
			}
			return a;
		}
		public alyck(string elementName) : base(elementName)
		{
			this.baseSerializer = brpvm.vtrgv(null);
		}
		public override void mtkvd(System.Xml.XmlReader reader, bcdai element)
		{
			if (this.gzoxv(reader))
			{
				this.mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == rxm.Element || reader.NodeType == rxm.Attribute)
				{
					switch (reader.LocalName)
					{
						case "People":
							var subReader0 = reader.ReadSubtree();
							var items0 = new System.Collections.Generic.List<vkqrh>();
							// Each pass of qrwkp moves through the People subtree. Only Persona
							// elements add items; other elements add nothing.
							while (this.qrwkp(subReader0))
							{
								if (reader.NodeType == rxm.Element)
								{
									if ((subReader0.LocalName == "Persona"))
									{
										this.personaSerializer = wdgnr.kczlb("Persona");
										items0.Add(this.personaSerializer.psqsz(subReader0.ReadSubtree()));
										this.jkkwj(reader, "Persona");
									}
								}
								this.mpjoc(subReader0);
							}
							element.aarfb = items0.ToArray();
							break;
						case "TotalNumberOfPeopleInView":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var totalNumberOfPeopleInView = reader.Value;
							// Convert.ToInt32 accepts an optional sign and surrounding spaces: "
							// 42 " gives 42, while 4.2 throws FormatException and a value above
							// 2147483647 throws OverflowException.
							element.owvvb = System.Convert.ToInt32(totalNumberOfPeopleInView);
							// lzeej marks that the count came from the input, so a parsed 0 can be
							// told apart from an absent element.
							element.lzeej= true;
							break;
						case "FirstMatchingRowIndex":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var firstMatchingRowIndex = reader.Value;
							element.zhxkh = System.Convert.ToInt32(firstMatchingRowIndex);
							element.biziz= true;
							break;
						case "FirstLoadedRowIndex":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var firstLoadedRowIndex = reader.Value;
							element.trcmk = System.Convert.ToInt32(firstLoadedRowIndex);
							element.onqvq= true;
							break;
						default:
							this.baseSerializer.mtkvd(reader, element);
							break;
					}
				}
				if (this.nkzhl) { this.mpjoc(reader); }
			}
			while (this.tlkha(reader));
		}
	}
}
namespace xxeeh
{
	/// <summary>
	/// Fills a djcwc with a list of Conversation items, a list of highlight Term items, a total and
	/// an offset.
	/// </summary>
	internal class dtjqq : qcrqy<djcwc>
	{
		private brpvm baseSerializer;
		private nugjc conversationSerializer;
		private mtcsx termSerializer;
		public static dtjqq efrsh(string name)
		{
			var a =  ishkr.iscur<dtjqq>(name);
			if (a == null)
			{
				a = new dtjqq(name);
				ishkr.tznpd(a);
			}
			return a;
		}
		public dtjqq(string elementName) : base(elementName)
		{
			this.baseSerializer = brpvm.vtrgv(null);
		}
		public override void mtkvd(System.Xml.XmlReader reader, djcwc element)
		{
			if (this.gzoxv(reader))
			{
				this.mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == rxm.Element || reader.NodeType == rxm.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Conversations":
							var subReader0 = reader.ReadSubtree();
							var items0 = new System.Collections.Generic.List<vztnt>();
							while (this.qrwkp(subReader0))
							{
								if (reader.NodeType == rxm.Element)
								{
									if ((subReader0.LocalName == "Conversation"))
									{
										this.conversationSerializer = nugjc.lqfad("Conversation");
										items0.Add(this.conversationSerializer.psqsz(subReader0.ReadSubtree()));
										this.jkkwj(reader, "Conversation");
									}
								}
								this.mpjoc(subReader0);
							}
							element.zoaai = items0.ToArray();
							break;
						case "HighlightTerms":
							// HighlightTerms gets its own subtree reader and list, so the Term
							// items never mix with the Conversation items even when both elements
							// appear.
							var subReader1 = reader.ReadSubtree();
							var items1 = new System.Collections.Generic.List<odgcl>();
							while (this.qrwkp(subReader1))
							{
								if (reader.NodeType == rxm.Element)
								{
									if ((subReader1.LocalName == "Term"))
									{
										this.termSerializer = mtcsx.hihln("Term");
										items1.Add(this.termSerializer.psqsz(subReader1.ReadSubtree()));
										this.jkkwj(reader, "Term");
									}
								}
								this.mpjoc(subReader1);
							}
							// Stores a new array, so a later HighlightTerms element replaces this
							// one rather than adding to it.
							element.ftoix = items1.ToArray();
							break;
						case "TotalConversationsInView":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var totalConversationsInView = reader.Value;
							element.dclcy = System.Convert.ToInt32(totalConversationsInView);
							element.awyvv= true;
							break;
						case "IndexedOffset":
							if (reader.IsEmptyElement) { break; }
							reader.Read();
							var indexedOffset = reader.Value;
							// bzxsb marks IndexedOffset as present, as awyvv does for the total.
							element.rlows = System.Convert.ToInt32(indexedOffset);
							element.bzxsb= true;
							break;
						default:
							this.baseSerializer.mtkvd(reader, element);
							break;
					}
				}
				if (this.nkzhl) { this.mpjoc(reader); }
			}
			while (this.tlkha(reader));
		}
	}
}
