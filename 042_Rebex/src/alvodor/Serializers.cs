/*
 * Writes a family of response objects as XML through an XmlWriter, with one class per object type,
 * each derived from nchqh and overriding jsriw. Every class is reached through a static
 * GetInstance, which looks an instance up in cilai under a key built from the namespace URI, a
 * slash and the element name, and builds and registers a new one with cilai.mmgtf when the lookup
 * returns null. A response serializer first hands the whole value to a drkfl serializer, then
 * writes its own children by calling the nested serializers in turn, for example from the
 * find-item response to its parent, then to the group or item arrays. Each jsriw opens a wrapper
 * element only when uhbjz is set and closes it at the end, so nested calls yield properly nested
 * XML. Optional scalars are written only when a paired boolean is true, and optional lists only
 * when they are not null.
 */
using alvodor;
using System.Xml;
using System.Xml.Serialization;

namespace alvodor
{
	/// <summary>
	/// Writes an ahbox: the content handled by drkfl first, then an optional RootFolder child and
	/// an optional HighlightTerms list.
	/// </summary>
	internal class FindItemResponseMessageSerializer : nchqh<ahbox>
	{

		/// <summary>
		/// Built once in the constructor and reused on every write; the same value object is passed
		/// to it unchanged.
		/// </summary>
		private drkfl baseSerializer;
		/// <summary>
		/// Reassigned from GetInstance each time a root folder is written, so it holds only the
		/// most recently fetched instance.
		/// </summary>
		private FindItemParentSerializer rootFolderSerializer;
		private HighlightTermSerializer highlightTermSerializer;
	
		/// <summary>
		/// Example: GetInstance("RootFolder", U) looks up the key U + "/RootFolder"; when
		/// cilai.uohqr returns null, a new instance is created, handed to cilai.mmgtf, and
		/// returned.
		/// </summary>
		public static FindItemResponseMessageSerializer GetInstance(string elementName, string namespaceUri)
		{
			// The cast assumes that whatever cilai holds under this key is of this class, because
			// the same key format is used for every serializer here.
			FindItemResponseMessageSerializer serializer = (FindItemResponseMessageSerializer)cilai.uohqr<FindItemResponseMessageSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new FindItemResponseMessageSerializer(elementName, namespaceUri);
				// Registration happens before return, so the caller gets the same object that was
				// passed to cilai.mmgtf.
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindItemResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			// Passing null as the element name asks drkfl.mprvm for a serializer with no element
			// name of its own; the namespace is shared with this serializer.
			baseSerializer = drkfl.mprvm(null, namespaceUri);
		}

		/// <summary>
		/// Output order is the wrapper, then the drkfl content, then RootFolder, then
		/// HighlightTerms, then the wrapper's end tag.
		/// </summary>
		public override void jsriw(System.Xml.XmlWriter xmlWriter, ahbox value)
		{
			// The wrapper uses the element name in uhbjz, the namespace in tjnea, and a prefix
			// chosen by ugqqb.kaynr for that namespace; the closing test at the end must match
			// this one, or the writer is left with an unbalanced element.
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// Written inside this serializer's wrapper and ahead of every child element, so the
			// shared part always comes first.
			baseSerializer.jsriw(xmlWriter, value);
			if (value.xbflq != null)
			{
				rootFolderSerializer = FindItemParentSerializer.GetInstance("RootFolder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				rootFolderSerializer.jsriw(xmlWriter, value.xbflq);
			}
			// A null list omits HighlightTerms entirely, while an empty list still writes an empty
			// HighlightTerms element.
			if (value.hnvky != null)
			{
				// The list wrapper uses prefix "m" in the messages namespace, but each Term below
				// is written in the types namespace.
				xmlWriter.WriteStartElement("m", "HighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (jxnro current in value.hnvky)
				{
					highlightTermSerializer = alvodor.HighlightTermSerializer.GetInstance("Term", "http://schemas.microsoft.com/exchange/services/2006/types");
					highlightTermSerializer.jsriw(xmlWriter, current);
				}
				xmlWriter.WriteEndElement();
			}
			// Mirrors the opening test, so the end tag is written only when a start tag was.
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an flxgf: up to five paging and count values, each guarded by its own flag, followed
	/// by either a Groups or an Items child.
	/// </summary>
	internal class FindItemParentSerializer : nchqh<flxgf>
	{

		private GroupedItemsArraySerializer groupsSerializer;
		private ItemArraySerializer itemsSerializer;
		
		public static FindItemParentSerializer GetInstance(string elementName, string namespaceUri)
		{
			FindItemParentSerializer serializer = (FindItemParentSerializer)cilai.uohqr<FindItemParentSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new FindItemParentSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindItemParentSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, flxgf value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// Each flag decides on its own whether its value appears; for example, with ksshv
			// false, IndexedPagingOffset is left out whatever tbmbj holds.
			if (value.ksshv)
			{
				nvzew.xyxyo(xmlWriter, value.tbmbj, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.bvawh)
			{
				nvzew.xyxyo(xmlWriter, value.iijsf, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.lyqom)
			{
				nvzew.xyxyo(xmlWriter, value.xiunm, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.uvtjs)
			{
				// Unlike the other four values, this one is written through nvzew.faipr rather
				// than nvzew.xyxyo.
				nvzew.faipr(xmlWriter, value.dewsw, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.mzvig)
			{
				nvzew.xyxyo(xmlWriter, value.pchwk, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			// Dispatch compares exact runtime types, so the two tests can never both succeed; a
			// value whose type merely derives from fobmb or dbdaa matches neither, and nothing is
			// written for vfyas.
			if (value.vfyas != null)
			{
				if (value.vfyas.GetType() == typeof(fobmb))
				{
					groupsSerializer = alvodor.GroupedItemsArraySerializer.GetInstance("Groups", "http://schemas.microsoft.com/exchange/services/2006/types");
					groupsSerializer.jsriw(xmlWriter, (fobmb)value.vfyas);
				}
				if (value.vfyas.GetType() == typeof(dbdaa))
				{
					itemsSerializer = alvodor.ItemArraySerializer.GetInstance("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemsSerializer.jsriw(xmlWriter, (dbdaa)value.vfyas);
				}
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an fobmb by emitting each entry of jldpu as a GroupedItems element in the types
	/// namespace.
	/// </summary>
	internal class GroupedItemsArraySerializer : nchqh<fobmb>
	{

		private GroupedItemsSerializer groupedItemsSerializer;
		
		public static GroupedItemsArraySerializer GetInstance(string elementName, string namespaceUri)
		{
			GroupedItemsArraySerializer serializer = (GroupedItemsArraySerializer)cilai.uohqr<GroupedItemsArraySerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new GroupedItemsArraySerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public GroupedItemsArraySerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, fobmb value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// A null jldpu writes only the optional wrapper; an empty list writes the same.
			if (value.jldpu != null)
			{
				foreach (bjlvi current in value.jldpu)
				{
					// Only entries whose exact type is bjlvi are written; entries of a derived
					// type are skipped without any output.
					if (current.GetType() == typeof(bjlvi))
					{
						groupedItemsSerializer = alvodor.GroupedItemsSerializer.GetInstance("GroupedItems", "http://schemas.microsoft.com/exchange/services/2006/types");
						groupedItemsSerializer.jsriw(xmlWriter, current);
					}
				}
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a bjlvi as a GroupIndex value followed by an optional Items array.
	/// </summary>
	internal class GroupedItemsSerializer : nchqh<bjlvi>
	{

		private ItemArraySerializer itemsSerializer;
		
		public static GroupedItemsSerializer GetInstance(string elementName, string namespaceUri)
		{
			GroupedItemsSerializer serializer = (GroupedItemsSerializer)cilai.uohqr<GroupedItemsSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new GroupedItemsSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public GroupedItemsSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, bjlvi value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// GroupIndex is written with no flag or null check in front of it, so its handling of
			// a missing value rests entirely on nvzew.ahnxp.
			nvzew.ahnxp(xmlWriter, value.simhf, "GroupIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.ihfzk != null)
			{
				// Reuses the same ItemArraySerializer key as FindItemParentSerializer, so both can
				// resolve to the one registered instance.
				itemsSerializer = alvodor.ItemArraySerializer.GetInstance("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemsSerializer.jsriw(xmlWriter, value.ihfzk);
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a dbdaa by choosing, for each entry, a serializer that matches the entry's exact
	/// runtime type.
	/// </summary>
	internal class ItemArraySerializer : nchqh<dbdaa>
	{

		/// <summary>
		/// Each field is fetched through a static factory on its own class, such as iiiwf.wosed,
		/// rather than through GetInstance, and is refreshed every time an entry of that kind is
		/// written.
		/// </summary>
		private iiiwf messageSerializer;
		private tcyqe distributionListSerializer;
		private dbbuu meetingRequestSerializer;
		private mefut meetingMessageSerializer;
		private adjwp calendarItemSerializer;
		private ndsja meetingCancellationSerializer;
		private jcacn postItemSerializer;
		private lczft taskSerializer;
		private ejola contactSerializer;
		private alvodor.vbybz itemSerializer;
		private yidhz meetingResponseSerializer;
		
		public static ItemArraySerializer GetInstance(string elementName, string namespaceUri)
		{
			ItemArraySerializer serializer = (ItemArraySerializer)cilai.uohqr<ItemArraySerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new ItemArraySerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ItemArraySerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, dbdaa value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			if (value.lwtca != null)
			{
				// The loop runs eleven independent exact-type tests; exact equality lets at most
				// one match per entry, and an entry whose type is not among the eleven writes
				// nothing.
				foreach (svmgk current in value.lwtca)
				{
					if (current.GetType() == typeof(xirjv))
					{
						messageSerializer = alvodor.iiiwf.wosed("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
						messageSerializer.jsriw(xmlWriter, (xirjv)current);
					}
					if (current.GetType() == typeof(mcuha))
					{
						distributionListSerializer = alvodor.tcyqe.zrdoi("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
						distributionListSerializer.jsriw(xmlWriter, (mcuha)current);
					}
					if (current.GetType() == typeof(buydx))
					{
						meetingRequestSerializer = alvodor.dbbuu.ktukp("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingRequestSerializer.jsriw(xmlWriter, (buydx)current);
					}
					if (current.GetType() == typeof(vjnlb))
					{
						meetingMessageSerializer = alvodor.mefut.aptdt("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingMessageSerializer.jsriw(xmlWriter, (vjnlb)current);
					}
					if (current.GetType() == typeof(dhbei))
					{
						calendarItemSerializer = alvodor.adjwp.uddro("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						calendarItemSerializer.jsriw(xmlWriter, (dhbei)current);
					}
					if (current.GetType() == typeof(gvrqf))
					{
						meetingCancellationSerializer = alvodor.ndsja.saeyy("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingCancellationSerializer.jsriw(xmlWriter, (gvrqf)current);
					}
					if (current.GetType() == typeof(toyac))
					{
						postItemSerializer = alvodor.jcacn.ugvsl("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						postItemSerializer.jsriw(xmlWriter, (toyac)current);
					}
					if (current.GetType() == typeof(lwxjt))
					{
						taskSerializer = alvodor.lczft.ctwvb("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
						taskSerializer.jsriw(xmlWriter, (lwxjt)current);
					}
					if (current.GetType() == typeof(beerq))
					{
						contactSerializer = alvodor.ejola.nlfqz("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
						contactSerializer.jsriw(xmlWriter, (beerq)current);
					}
					// The base item type itself maps to Item; since current is already declared as
					// svmgk, no cast is needed.
					if (current.GetType() == typeof(svmgk))
					{
						itemSerializer = alvodor.vbybz.fronc("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemSerializer.jsriw(xmlWriter, current);
					}
					if (current.GetType() == typeof(kuqap))
					{
						meetingResponseSerializer = alvodor.yidhz.qljgt("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingResponseSerializer.jsriw(xmlWriter, (kuqap)current);
					}
				}
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a jxnro as a Scope element followed by a Value element, both in the types namespace.
	/// </summary>
	internal class HighlightTermSerializer : nchqh<jxnro>
	{
		
		public static HighlightTermSerializer GetInstance(string elementName, string namespaceUri)
		{
			HighlightTermSerializer serializer = (HighlightTermSerializer)cilai.uohqr<HighlightTermSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new HighlightTermSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public HighlightTermSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, jxnro value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// Neither value is guarded, so both calls run for every term, and the order Scope then
			// Value is fixed.
			nvzew.ahnxp(xmlWriter, value.mrvgk, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.ybchx, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a cxoox: the drkfl content, an optional Groups list, and then PhotoUrl.
	/// </summary>
	internal class GroupsResponseMessageSerializer : nchqh<cxoox>
	{

		private drkfl baseSerializer;
		private GroupSerializer groupSerializer;
	
		public static GroupsResponseMessageSerializer GetInstance(string elementName, string namespaceUri)
		{
			GroupsResponseMessageSerializer serializer = (GroupsResponseMessageSerializer)cilai.uohqr<GroupsResponseMessageSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new GroupsResponseMessageSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public GroupsResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			baseSerializer = drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, cxoox value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw(xmlWriter, value);
			// Null leaves out the Groups element; an empty list writes an empty Groups element.
			if (value.caetm != null)
			{
				xmlWriter.WriteStartElement("m", "Groups", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (utfem current in value.caetm)
				{
					groupSerializer = alvodor.GroupSerializer.GetInstance("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
					groupSerializer.jsriw(xmlWriter, current);
				}
				xmlWriter.WriteEndElement();
			}
			// PhotoUrl is written after the Groups test in every case, in the messages namespace,
			// whether caetm is null or not.
			nvzew.ahnxp(xmlWriter, value.rqkao, "PhotoUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a utfem as a fixed sequence of child elements in the types namespace, where
	/// GroupType, IsMember, IsPinned and JoinDate appear only when their flags are set.
	/// </summary>
	internal class GroupSerializer : nchqh<utfem>
	{
		
		public static GroupSerializer GetInstance(string elementName, string namespaceUri)
		{
			GroupSerializer serializer = (GroupSerializer)cilai.uohqr<GroupSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new GroupSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public GroupSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, utfem value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// The string-style values here are passed to nvzew.ahnxp without a null check; any
			// skipping of a missing value is left to that method.
			nvzew.ahnxp(xmlWriter, value.aljxo, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.vcuar, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.yrgav, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.fakro, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// cdful, ctcho, twhmx and ztkrv each gate only the one value that follows, and the
			// ungated elements keep their place in the sequence between them.
			if (value.cdful)
			{
				nvzew.cnbca(xmlWriter, value.lbatd, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			nvzew.ahnxp(xmlWriter, value.eymuq, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.ctcho)
			{
				nvzew.faipr(xmlWriter, value.etxji, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.twhmx)
			{
				nvzew.faipr(xmlWriter, value.nlmgm, "IsPinned", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.ztkrv)
			{
				// JoinDate is the only value written through nvzew.alceg, and GroupType the only
				// one written through nvzew.cnbca.
				nvzew.alceg(xmlWriter, value.gdkrc, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			nvzew.ahnxp(xmlWriter, value.ifpzs, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.ybpgj, "PeopleUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.ycicq, "PhotoUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(xmlWriter, value.trund, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an ijhex: the drkfl content followed by at most one Persona element.
	/// </summary>
	internal class GetPersonaResponseMessageSerializer : nchqh<ijhex>
	{

		private drkfl baseSerializer;
		private uzdmd personaSerializer;
		
		public static GetPersonaResponseMessageSerializer GetInstance(string elementName, string namespaceUri)
		{
			GetPersonaResponseMessageSerializer serializer = (GetPersonaResponseMessageSerializer)cilai.uohqr<GetPersonaResponseMessageSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new GetPersonaResponseMessageSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public GetPersonaResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			baseSerializer = drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, ijhex value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw(xmlWriter, value);
			// With wjnzd null, the Persona element is left out, and the result contains only the
			// shared content inside the optional wrapper.
			if (value.wjnzd != null)
			{
				personaSerializer = alvodor.uzdmd.pyoqz("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
				personaSerializer.jsriw(xmlWriter, value.wjnzd);
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a wrhrj: the drkfl content, an optional People list of Persona elements, and three
	/// optional row counters.
	/// </summary>
	internal class FindPeopleResponseMessageSerializer : nchqh<wrhrj>
	{

		private drkfl baseSerializer;
		private uzdmd personaSerializer;
		
		public static FindPeopleResponseMessageSerializer GetInstance(string elementName, string namespaceUri)
		{
			FindPeopleResponseMessageSerializer serializer = (FindPeopleResponseMessageSerializer)cilai.uohqr<FindPeopleResponseMessageSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new FindPeopleResponseMessageSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindPeopleResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			baseSerializer = drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, wrhrj value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw(xmlWriter, value);
			// A null list omits People; an empty list writes an empty People element with prefix
			// "m".
			if (value.hiwxv != null)
			{
				xmlWriter.WriteStartElement("m", "People", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (tzolh current in value.hiwxv)
				{
					personaSerializer = alvodor.uzdmd.pyoqz("Persona", "http://schemas.microsoft.com/exchange/services/2006/types");
					personaSerializer.jsriw(xmlWriter, current);
				}
				xmlWriter.WriteEndElement();
			}
			// qvemw, ojnzd and fwpgn each control one counter on its own, so any subset of the
			// three can appear, always in this order.
			if (value.qvemw)
			{
				nvzew.xyxyo(xmlWriter, value.chmuf, "TotalNumberOfPeopleInView", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (value.ojnzd)
			{
				nvzew.xyxyo(xmlWriter, value.ihasa, "FirstMatchingRowIndex", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (value.fwpgn)
			{
				nvzew.xyxyo(xmlWriter, value.oeidf, "FirstLoadedRowIndex", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a kqkeh: the drkfl content, optional Conversations and HighlightTerms lists, and two
	/// optional counters.
	/// </summary>
	internal class FindConversationResponseMessageSerializer : nchqh<kqkeh>
	{

		private drkfl baseSerializer;
		private smhgu conversationSerializer;
		private HighlightTermSerializer highlightTermSerializer;
		
		public static FindConversationResponseMessageSerializer GetInstance(string elementName, string namespaceUri)
		{
			FindConversationResponseMessageSerializer serializer = (FindConversationResponseMessageSerializer)cilai.uohqr<FindConversationResponseMessageSerializer>(namespaceUri + '\x002F' + elementName);
			if (serializer == null)
			{
				serializer = new FindConversationResponseMessageSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindConversationResponseMessageSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			baseSerializer = drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter xmlWriter, kqkeh value)
		{
			if (uhbjz != null)
			{
				xmlWriter.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw(xmlWriter, value);
			// Each list follows the same rule: null omits its wrapper, while an empty list writes
			// an empty wrapper in the messages namespace.
			if (value.whwcy != null)
			{
				xmlWriter.WriteStartElement("m", "Conversations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (xnpuc current in value.whwcy)
				{
					conversationSerializer = alvodor.smhgu.exgia("Conversation", "http://schemas.microsoft.com/exchange/services/2006/types");
					conversationSerializer.jsriw(xmlWriter, current);
				}
				xmlWriter.WriteEndElement();
			}
			if (value.xmyhp != null)
			{
				xmlWriter.WriteStartElement("m", "HighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (jxnro current in value.xmyhp)
				{
					// Uses the same HighlightTermSerializer key as
					// FindItemResponseMessageSerializer, so both response kinds write terms
					// identically.
					highlightTermSerializer = alvodor.HighlightTermSerializer.GetInstance("Term", "http://schemas.microsoft.com/exchange/services/2006/types");
					highlightTermSerializer.jsriw(xmlWriter, current);
				}
				xmlWriter.WriteEndElement();
			}
			// With dbxai false, TotalConversationsInView is left out; vvija gates IndexedOffset in
			// the same way, and both follow the lists.
			if (value.dbxai)
			{
				nvzew.xyxyo(xmlWriter, value.qrcpg, "TotalConversationsInView", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (value.vvija)
			{
				nvzew.xyxyo(xmlWriter, value.bledc, "IndexedOffset", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (uhbjz != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
