/*
 * Serializes Exchange Web Services response objects into XML by walking a tree of small writer
 * classes, one writer class per schema type. Each writer comes from its static YB factory, which
 * builds a lookup key by joining the namespace, a slash and the element name, asks HO.Q for an
 * existing instance under that key, and only when that returns null constructs one and hands it to
 * HO.M. Each JB method opens the writer's own element when it has a name, writes the fields in
 * schema order, and hands nested objects to further writers obtained the same way.
 * Response-message writers first delegate to a shared EWE writer for the common response fields.
 * Optional value-type fields are guarded by companion boolean flags. Collections are wrapped in
 * elements with hard-coded "m" or "t" prefixes.
 */
using System;
using System.Xml;


namespace Rebex.Exchange
{
	#region ClientAccessTokenResponseMessage
	/// <summary>
	/// Writes a client access token response message: the common response fields first, then an
	/// optional Token child in the messages namespace.
	/// </summary>
	internal class IRE : UTE<VUT>
	{
		#region fields

		/// <summary>
		/// Writer for the common response fields that every response message carries; fetched once
		/// in the constructor and reused on every JB call.
		/// </summary>
		private EWE responseMessageWriter;
		// Properties
		private URE tokenWriter;
		#endregion

		#region constructors

		/// <summary>
		/// The ancestor writer is requested with a null name, the same convention these classes use
		/// to suppress their own start and end tags. Its output is therefore meant to land directly
		/// inside this writer's element.
		/// </summary>
		public IRE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
			this.responseMessageWriter = EWE.YB(null, xmlNamespace);
		}

		/// <summary>
		/// For name "Token" in the messages namespace, the lookup key is that namespace followed by
		/// "/Token". A second call with the same pair gets whatever HO.Q returns for that key. A
		/// new instance is created and passed to HO.M only when HO.Q returns null.
		/// </summary>
		public static new IRE YB(string name, string xmlNamespace)
		{
			IRE result = HO.Q<IRE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new IRE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<VUT> Members ()

		/// <summary>
		/// Element order is fixed: the start tag if named, then the shared response fields, then
		/// the token, then the end tag. Reordering these steps changes the XML sequence that the
		/// schema expects.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, VUT valueObject)
		{
			// A null ElementName means the caller supplies the surrounding element, so only the
			// children are written. The same check guards the matching WriteEndElement, which
			// keeps the tags balanced.
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Ancestor: ResponseMessageType (Element)
			this.responseMessageWriter.JB(writer, valueObject);

			// Properties:
			if(valueObject.HW != null) {
				// The token writer is fetched only when a token is present. A null HW therefore
				// leaves the Token element out entirely instead of writing an empty one.
				this.tokenWriter = URE.YB("Token", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.tokenWriter.JB(writer, valueObject.HW);
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region ClientAccessTokenType
	/// <summary>
	/// Writes a client access token as four child elements in the types namespace: Id, TokenType,
	/// TokenValue and TTL.
	/// </summary>
	internal class URE : UTE<EUT>
	{
		#region fields

		#endregion

		#region constructors

		public URE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new URE YB(string name, string xmlNamespace)
		{
			URE result = HO.Q<URE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new URE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<EUT> Members ()

		/// <summary>
		/// Unlike the flag-guarded writers further down, every field here is passed to
		/// ValueWriter.J without a presence check. Any decision to omit a value is left to
		/// ValueWriter.J.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, EUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Properties:
			ValueWriter.J(writer, valueObject.D, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// The enum-typed token kind is boxed as Enum so that the Enum overload of
			// ValueWriter.J is chosen.
			ValueWriter.J(writer, (Enum) valueObject.J, "TokenType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.L, "TokenValue", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.C, "TTL", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region FindItemResponseMessage
	/// <summary>
	/// Writes a find-item response message: the shared response fields, an optional RootFolder, and
	/// an optional list of highlight terms.
	/// </summary>
	internal class ZRE : UTE<TUT>
	{
		#region fields

		private EWE responseMessageWriter;
		// Properties
		private ARE rootFolderWriter;
		// Collections
		private EPE termWriter;
		#endregion

		#region constructors

		public ZRE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
			this.responseMessageWriter = EWE.YB(null, xmlNamespace);
		}

		public static new ZRE YB(string name, string xmlNamespace)
		{
			ZRE result = HO.Q<ZRE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new ZRE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<TUT> Members ()

		/// <summary>
		/// RootFolder is written before HighlightTerms. Each is emitted only when its source value
		/// is non-null.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, TUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Ancestor: ResponseMessageType (Element)
			this.responseMessageWriter.JB(writer, valueObject);

			// Properties:
			if(valueObject.FW != null) {
				this.rootFolderWriter = ARE.YB("RootFolder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.rootFolderWriter.JB(writer, valueObject.FW);
			}

			// HighlightTerms:
			if(valueObject.MW != null) {
				// A null term list omits the wrapper element. A non-null but empty list still
				// writes an empty "m:HighlightTerms" element.
				writer.WriteStartElement("m", "HighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach(LUT term in valueObject.MW) {
					// The same EPE instance is looked up for every term, because the name and
					// namespace never change. The field simply holds the last writer that was
					// fetched.
					this.termWriter = EPE.YB("Term", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.termWriter.JB(writer, term);
				}
				writer.WriteEndElement();
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region FindItemParentType
	/// <summary>
	/// Writes the parent of a find-item result: paging information as five optional scalars,
	/// followed by either grouped items or a flat item list, depending on the runtime type of D.
	/// </summary>
	internal class ARE : UTE<WUT>
	{
		#region fields

		// Collections
		private ORE groupsWriter;
		private VPE itemsWriter;
		#endregion

		#region constructors

		public ARE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new ARE YB(string name, string xmlNamespace)
		{
			ARE result = HO.Q<ARE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new ARE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<WUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, WUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Properties:
			if(valueObject.L) {
				// Each scalar is paired with a boolean flag, such as L for IndexedPagingOffset. A
				// value-type field cannot be null, so the flag is the only way to tell "not set"
				// apart from a default like zero or false.
				ValueWriter.J(writer, valueObject.J, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if(valueObject.Q) {
				ValueWriter.J(writer, valueObject.C, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if(valueObject.B) {
				ValueWriter.J(writer, valueObject.M, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if(valueObject.I) {
				ValueWriter.J(writer, valueObject.N, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if(valueObject.O) {
				ValueWriter.J(writer, valueObject.U, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}

			// Collections:
			if(valueObject.D != null) {
				// The checks compare exact runtime types, so a subclass of DUT or YUT matches
				// neither branch. Any other type in D produces no collection element at all.
				if(valueObject.D.GetType() == typeof(DUT)) {
					this.groupsWriter = ORE.YB("Groups", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.groupsWriter.JB(writer, (DUT) valueObject.D);
				}
				if(valueObject.D.GetType() == typeof(YUT)) {
					this.itemsWriter = VPE.YB("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemsWriter.JB(writer, (YUT) valueObject.D);
				}
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region ArrayOfGroupedItemsType
	/// <summary>
	/// Writes an array of grouped items, emitting one GroupedItems element per group.
	/// </summary>
	internal class ORE : UTE<DUT>
	{
		#region fields

		// Collections
		private KPE groupedItemsWriter;
		#endregion

		#region constructors

		public ORE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new ORE YB(string name, string xmlNamespace)
		{
			ORE result = HO.Q<ORE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new ORE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<DUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, DUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Collections:
			if(valueObject.D != null) {
				// A null group list writes nothing inside the element. Each entry is written only
				// when its runtime type is exactly JUT, so entries of derived types are skipped.
				foreach(JUT group in valueObject.D) {
					if(group.GetType() == typeof(JUT)) {
						this.groupedItemsWriter = KPE.YB("GroupedItems", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.groupedItemsWriter.JB(writer, group);
					}
				}
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region GroupedItemsType
	/// <summary>
	/// Writes one group of items: its GroupIndex, then the optional Items list, which VPE
	/// serializes.
	/// </summary>
	internal class KPE : UTE<JUT>
	{
		#region fields

		// Collections
		private VPE itemsWriter;
		#endregion

		#region constructors

		public KPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new KPE YB(string name, string xmlNamespace)
		{
			KPE result = HO.Q<KPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new KPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<JUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, JUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Properties:
			ValueWriter.J(writer, valueObject.D, "GroupIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// Items is omitted when J is null. GroupIndex, above it, is passed to ValueWriter.J
			// unconditionally.
			if(valueObject.J != null) {
				this.itemsWriter = VPE.YB("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.itemsWriter.JB(writer, valueObject.J);
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region ItemsArrayType
	/// <summary>
	/// Writes an array of items, choosing for each item the writer and element name that match its
	/// exact runtime type. The eleven typed writer fields cover the eleven element kinds, from
	/// Message through MeetingResponse.
	/// </summary>
	internal class VPE : UTE<YUT>
	{
		#region fields

		// Collections
		private BYE messageWriter;
		private GQE distributionListWriter;
		private AGE meetingRequestWriter;
		private IGE meetingMessageWriter;
		private JLE calendarItemWriter;
		private UGE meetingCancellationWriter;
		private KCE postItemWriter;
		private VCE taskWriter;
		private BGE contactWriter;
		private MYE itemWriter;
		private ZGE meetingResponseWriter;
		#endregion

		#region constructors

		public VPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new VPE YB(string name, string xmlNamespace)
		{
			VPE result = HO.Q<VPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new VPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<YUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, YUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Collections:
			if(valueObject.D != null) {
				// Every item is tested against all eleven types in turn. An object has exactly one
				// runtime type, so at most one branch fires per item. An item whose type is not
				// listed is skipped without output.
				foreach(IQT item in valueObject.D) {
					if(item.GetType() == typeof(UQT)) {
						this.messageWriter = BYE.YB("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.messageWriter.JB(writer, (UQT) item);
					}
					if(item.GetType() == typeof(SBT)) {
						this.distributionListWriter = GQE.YB("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distributionListWriter.JB(writer, (SBT) item);
					}
					if(item.GetType() == typeof(DMT)) {
						this.meetingRequestWriter = AGE.YB("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.meetingRequestWriter.JB(writer, (DMT) item);
					}
					if(item.GetType() == typeof(EMT)) {
						this.meetingMessageWriter = IGE.YB("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.meetingMessageWriter.JB(writer, (EMT) item);
					}
					if(item.GetType() == typeof(FHT)) {
						this.calendarItemWriter = JLE.YB("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarItemWriter.JB(writer, (FHT) item);
					}
					if(item.GetType() == typeof(TMT)) {
						this.meetingCancellationWriter = UGE.YB("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.meetingCancellationWriter.JB(writer, (TMT) item);
					}
					if(item.GetType() == typeof(YMT)) {
						this.postItemWriter = KCE.YB("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.postItemWriter.JB(writer, (YMT) item);
					}
					if(item.GetType() == typeof(LMT)) {
						this.taskWriter = VCE.YB("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.taskWriter.JB(writer, (LMT) item);
					}
					if(item.GetType() == typeof(UFT)) {
						this.contactWriter = BGE.YB("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactWriter.JB(writer, (UFT) item);
					}
					// This branch matches only items whose runtime type is exactly the base item
					// type IQT. Derived types never reach it, because the comparison is by exact
					// type rather than assignability. They are handled only by their own branches
					// above and below.
					if(item.GetType() == typeof(IQT)) {
						this.itemWriter = MYE.YB("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemWriter.JB(writer, item);
					}
					if(item.GetType() == typeof(WMT)) {
						this.meetingResponseWriter = ZGE.YB("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.meetingResponseWriter.JB(writer, (WMT) item);
					}
				}
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region HighlightTermType
	/// <summary>
	/// Writes a highlight term as a Scope and a Value child, both in the types namespace.
	/// </summary>
	internal class EPE : UTE<LUT>
	{
		#region fields

		#endregion

		#region constructors

		public EPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new EPE YB(string name, string xmlNamespace)
		{
			EPE result = HO.Q<EPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new EPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<LUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, LUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Properties:
			ValueWriter.J(writer, valueObject.D, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.J, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region GroupsResponseMessage
	/// <summary>
	/// Writes a groups response message: the shared response fields, an optional "m:Groups" list of
	/// group entries, and a PhotoUrl.
	/// </summary>
	internal class TPE : UTE<GUT>
	{
		#region fields

		private EWE responseMessageWriter;
		// Collections
		private WPE groupWriter;
		#endregion

		#region constructors

		public TPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
			this.responseMessageWriter = EWE.YB(null, xmlNamespace);
		}

		public static new TPE YB(string name, string xmlNamespace)
		{
			TPE result = HO.Q<TPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new TPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<GUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, GUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Ancestor: ResponseMessageType (Element)
			this.responseMessageWriter.JB(writer, valueObject);

			// Properties:
			if(valueObject.BW != null) {
				// The wrapper is written only when BW is non-null. An empty list yields an empty
				// "m:Groups" element.
				writer.WriteStartElement("m", "Groups", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach(CUT group in valueObject.BW) {
					this.groupWriter = WPE.YB("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.groupWriter.JB(writer, group);
				}
				writer.WriteEndElement();
			}
			// PhotoUrl follows the groups list and is passed to ValueWriter.J without a presence
			// check. The messages namespace here contrasts with the types-namespace PhotoUrl
			// written by the group writer below.
			ValueWriter.J(writer, valueObject.SW, "PhotoUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region GroupInfoType
	/// <summary>
	/// Writes one group's information. String fields are passed straight to ValueWriter.J, while
	/// GroupType, IsMember, IsPinned and JoinDate are each guarded by their own flag.
	/// </summary>
	internal class WPE : UTE<CUT>
	{
		#region fields

		#endregion

		#region constructors

		public WPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new WPE YB(string name, string xmlNamespace)
		{
			WPE result = HO.Q<WPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new WPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<CUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, CUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Properties:
			ValueWriter.J(writer, valueObject.D, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.J, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.L, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.C, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// The flag M gates GroupType. For example, when M is false, no GroupType element is
			// written, whatever value Q holds.
			if(valueObject.M) {
				ValueWriter.J(writer, (Enum) valueObject.Q, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, valueObject.B, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if(valueObject.I) {
				ValueWriter.J(writer, valueObject.N, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.O) {
				ValueWriter.J(writer, valueObject.U, "IsPinned", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.VV) {
				ValueWriter.J(writer, valueObject.KV, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, valueObject.EV, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.TV, "PeopleUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.WV, "PhotoUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.DV, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region GetPersonaResponseMessage
	/// <summary>
	/// Writes a get-persona response message: the shared response fields, then an optional Persona
	/// child.
	/// </summary>
	internal class DPE : UTE<QUT>
	{
		#region fields

		private EWE responseMessageWriter;
		// Properties
		private VJE personaWriter;
		#endregion

		#region constructors

		public DPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
			this.responseMessageWriter = EWE.YB(null, xmlNamespace);
		}

		public static new DPE YB(string name, string xmlNamespace)
		{
			DPE result = HO.Q<DPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new DPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<QUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, QUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Ancestor: ResponseMessageType (Element)
			this.responseMessageWriter.JB(writer, valueObject);

			// Properties:
			if(valueObject.FV != null) {
				// This Persona element uses the messages namespace, so the lookup key differs from
				// the types-namespace Persona used by the find-people writer. The two therefore
				// resolve to separate entries.
				this.personaWriter = VJE.YB("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.personaWriter.JB(writer, valueObject.FV);
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region FindPeopleResponseMessage
	/// <summary>
	/// Writes a find-people response message: the shared response fields, an optional "m:People"
	/// list of personas, and three flag-guarded counters.
	/// </summary>
	internal class JPE : UTE<HUT>
	{
		#region fields

		private EWE responseMessageWriter;
		// Properties
		private VJE personaWriter;
		#endregion

		#region constructors

		public JPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
			this.responseMessageWriter = EWE.YB(null, xmlNamespace);
		}

		public static new JPE YB(string name, string xmlNamespace)
		{
			JPE result = HO.Q<JPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new JPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<HUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, HUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Ancestor: ResponseMessageType (Element)
			this.responseMessageWriter.JB(writer, valueObject);

			// Properties:
			if(valueObject.RW != null) {
				// A non-null list always produces the "m:People" wrapper, even when it is empty.
				// Each persona is written as a types-namespace Persona element.
				writer.WriteStartElement("m", "People", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach(LCT persona in valueObject.RW) {
					this.personaWriter = VJE.YB("Persona", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.personaWriter.JB(writer, persona);
				}
				writer.WriteEndElement();
			}
			// The counters TotalNumberOfPeopleInView, FirstMatchingRowIndex and
			// FirstLoadedRowIndex are each emitted only when their companion flag (NW, IW, ZW) is
			// true. They follow the People list in that order.
			if(valueObject.NW) {
				ValueWriter.J(writer, valueObject.PW, "TotalNumberOfPeopleInView", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			if(valueObject.IW) {
				ValueWriter.J(writer, valueObject.XW, "FirstMatchingRowIndex", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			if(valueObject.ZW) {
				ValueWriter.J(writer, valueObject.UW, "FirstLoadedRowIndex", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region FindConversationResponseMessage
	/// <summary>
	/// Writes a find-conversation response message: the shared response fields, an optional
	/// Conversations list, optional highlight terms, and two flag-guarded counters.
	/// </summary>
	internal class YPE : UTE<FUT>
	{
		#region fields

		private EWE responseMessageWriter;
		// Collections
		private LPE conversationWriter;
		private EPE termWriter;
		#endregion

		#region constructors

		public YPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
			this.responseMessageWriter = EWE.YB(null, xmlNamespace);
		}

		public static new YPE YB(string name, string xmlNamespace)
		{
			YPE result = HO.Q<YPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new YPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<FUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, FUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Ancestor: ResponseMessageType (Element)
			this.responseMessageWriter.JB(writer, valueObject);

			// Collections:
			if(valueObject.AW != null) {
				// Each conversation in AW becomes a types-namespace Conversation element written
				// by LPE. A null AW omits the "m:Conversations" wrapper.
				writer.WriteStartElement("m", "Conversations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach(MUT conversation in valueObject.AW) {
					this.conversationWriter = LPE.YB("Conversation", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.conversationWriter.JB(writer, conversation);
				}
				writer.WriteEndElement();
			}

			// HighlightTerms:
			if(valueObject.MW != null) {
				// This mirrors the highlight-term handling of the find-item writer and uses the
				// same EPE lookup key.
				writer.WriteStartElement("m", "HighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach(LUT term in valueObject.MW) {
					this.termWriter = EPE.YB("Term", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.termWriter.JB(writer, term);
				}
				writer.WriteEndElement();
			}
			// TotalConversationsInView and IndexedOffset are written only when KD and ED
			// respectively are true. They are placed after the highlight terms.
			if(valueObject.KD) {
				ValueWriter.J(writer, valueObject.OW, "TotalConversationsInView", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			if(valueObject.ED) {
				ValueWriter.J(writer, valueObject.VD, "IndexedOffset", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}

			if(this.ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
	#endregion

	#region ConversationType
	/// <summary>
	/// Writes a conversation summary. It covers an optional ConversationId, string lists wrapped in
	/// "t" elements, flag-guarded scalars and enums, three item-id lists whose entries are
	/// dispatched by exact runtime type, and a few unguarded strings. Field order follows the
	/// sequence of the statements below.
	/// </summary>
	internal class LPE : UTE<MUT>
	{
		#region fields

		// Properties
		private LWE itemIdWriter;
		// Collections
		private GWE recurringMasterItemIdWriter;
		private MWE recurringMasterItemIdRangesWriter;
		private CWE occurrenceItemIdWriter;
		#endregion

		#region constructors

		public LPE(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static new LPE YB(string name, string xmlNamespace)
		{
			LPE result = HO.Q<LPE>(xmlNamespace + "/" + name);
			if(result == null) {
				result = new LPE(name, xmlNamespace);
				HO.M(result);
			}
			return result;
		}

		#endregion

		#region ValueObject UTE<MUT> Members ()

		public override void JB(System.Xml.XmlWriter writer, MUT valueObject)
		{
			if(this.ElementName != null)
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// Properties:
			if(valueObject.D != null) {
				// The ConversationId is written with the same LWE writer type that later writes
				// plain ItemId entries. Only the element name differs, so the lookup keys differ.
				this.itemIdWriter = LWE.YB("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.itemIdWriter.JB(writer, valueObject.D);
			}
			ValueWriter.J(writer, valueObject.J, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if(valueObject.L != null) {
				// Each recipient and sender list follows the same pattern. A null list writes
				// nothing, a non-null list writes a "t" wrapper, and each string becomes a child
				// named String.
				writer.WriteStartElement("t", "UniqueRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string recipient in valueObject.L) {
					ValueWriter.J(writer, recipient, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.C != null) {
				writer.WriteStartElement("t", "GlobalUniqueRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string recipient in valueObject.C) {
					ValueWriter.J(writer, recipient, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.Q != null) {
				writer.WriteStartElement("t", "UniqueUnreadSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string sender in valueObject.Q) {
					ValueWriter.J(writer, sender, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.M != null) {
				writer.WriteStartElement("t", "GlobalUniqueUnreadSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string sender in valueObject.M) {
					ValueWriter.J(writer, sender, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.B != null) {
				writer.WriteStartElement("t", "UniqueSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string sender in valueObject.B) {
					ValueWriter.J(writer, sender, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.N != null) {
				writer.WriteStartElement("t", "GlobalUniqueSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string sender in valueObject.N) {
					ValueWriter.J(writer, sender, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			// LastDeliveryTime depends on flag U. GlobalLastDeliveryTime depends on a separate
			// flag, KV. Each of the local and global pairs below is therefore controlled
			// independently.
			if(valueObject.U) {
				ValueWriter.J(writer, valueObject.I, "LastDeliveryTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.KV) {
				ValueWriter.J(writer, valueObject.O, "GlobalLastDeliveryTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.VV != null) {
				writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string category in valueObject.VV) {
					ValueWriter.J(writer, category, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.EV != null) {
				writer.WriteStartElement("t", "GlobalCategories", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string category in valueObject.EV) {
					ValueWriter.J(writer, category, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.WV) {
				ValueWriter.J(writer, (Enum) valueObject.TV, "FlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.JV) {
				ValueWriter.J(writer, (Enum) valueObject.DV, "GlobalFlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.LV) {
				ValueWriter.J(writer, valueObject.YV, "HasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.CV) {
				ValueWriter.J(writer, valueObject.GV, "GlobalHasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.HV) {
				ValueWriter.J(writer, valueObject.QV, "MessageCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.MV) {
				ValueWriter.J(writer, valueObject.FV, "GlobalMessageCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.SV) {
				ValueWriter.J(writer, valueObject.BV, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.PV) {
				ValueWriter.J(writer, valueObject.RV, "GlobalUnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.XV) {
				ValueWriter.J(writer, valueObject.NV, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.ZV) {
				ValueWriter.J(writer, valueObject.UV, "GlobalSize", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.AV != null) {
				writer.WriteStartElement("t", "ItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string itemClass in valueObject.AV) {
					// Entries in this list are named ItemClass rather than String, unlike the
					// other string lists in this writer.
					ValueWriter.J(writer, itemClass, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.OV != null) {
				writer.WriteStartElement("t", "GlobalItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(string itemClass in valueObject.OV) {
					ValueWriter.J(writer, itemClass, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if(valueObject.VE) {
				ValueWriter.J(writer, (Enum) valueObject.KE, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.TE) {
				ValueWriter.J(writer, (Enum) valueObject.EE, "GlobalImportance", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.WE != null) {
				// Each id in WE is written under the element name that matches its exact runtime
				// type: SLT, ILT, BLT or RLT. An id of any other type is left out, while the
				// "t:ItemIds" wrapper is still written.
				writer.WriteStartElement("t", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(MLT itemId in valueObject.WE) {
					// Writer fields are reassigned inside the loop, so after the loop they hold
					// the last writer used. This includes itemIdWriter, which is shared with
					// ConversationId.
					if(itemId.GetType() == typeof(SLT)) {
						this.recurringMasterItemIdWriter = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdWriter.JB(writer, (SLT) itemId);
					}
					if(itemId.GetType() == typeof(ILT)) {
						this.recurringMasterItemIdRangesWriter = MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesWriter.JB(writer, (ILT) itemId);
					}
					if(itemId.GetType() == typeof(BLT)) {
						this.itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdWriter.JB(writer, (BLT) itemId);
					}
					if(itemId.GetType() == typeof(RLT)) {
						this.occurrenceItemIdWriter = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdWriter.JB(writer, (RLT) itemId);
					}
				}
				writer.WriteEndElement();
			}
			// The same four id types are tested, in a different order than in ItemIds. Because at
			// most one exact-type check can match, the order does not change the output.
			if(valueObject.DE != null) {
				writer.WriteStartElement("t", "GlobalItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(MLT itemId in valueObject.DE) {
					if(itemId.GetType() == typeof(ILT)) {
						this.recurringMasterItemIdRangesWriter = MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesWriter.JB(writer, (ILT) itemId);
					}
					if(itemId.GetType() == typeof(BLT)) {
						this.itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdWriter.JB(writer, (BLT) itemId);
					}
					if(itemId.GetType() == typeof(RLT)) {
						this.occurrenceItemIdWriter = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdWriter.JB(writer, (RLT) itemId);
					}
					if(itemId.GetType() == typeof(SLT)) {
						this.recurringMasterItemIdWriter = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdWriter.JB(writer, (SLT) itemId);
					}
				}
				writer.WriteEndElement();
			}
			if(valueObject.YE) {
				ValueWriter.J(writer, valueObject.JE, "LastModifiedTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			// InstanceKey and Preview sit between the flag-guarded fields and are passed to
			// ValueWriter.J without a presence check.
			ValueWriter.J(writer, valueObject.LE, "InstanceKey", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, valueObject.GE, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if(valueObject.QE) {
				ValueWriter.J(writer, (Enum) valueObject.CE, "NextPredictedAction", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.FE) {
				ValueWriter.J(writer, (Enum) valueObject.HE, "GroupingAction", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.BE) {
				ValueWriter.J(writer, (Enum) valueObject.ME, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.RE) {
				ValueWriter.J(writer, (Enum) valueObject.SE, "IconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.NE) {
				ValueWriter.J(writer, (Enum) valueObject.PE, "GlobalIconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			// DraftItemIds uses the same four-way dispatch as the other id lists. A null XE omits
			// the "t:DraftItemIds" wrapper.
			if(valueObject.XE != null) {
				writer.WriteStartElement("t", "DraftItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach(MLT itemId in valueObject.XE) {
					if(itemId.GetType() == typeof(ILT)) {
						this.recurringMasterItemIdRangesWriter = MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesWriter.JB(writer, (ILT) itemId);
					}
					if(itemId.GetType() == typeof(RLT)) {
						this.occurrenceItemIdWriter = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdWriter.JB(writer, (RLT) itemId);
					}
					if(itemId.GetType() == typeof(BLT)) {
						this.itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdWriter.JB(writer, (BLT) itemId);
					}
					if(itemId.GetType() == typeof(SLT)) {
						this.recurringMasterItemIdWriter = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdWriter.JB(writer, (SLT) itemId);
					}
				}
				writer.WriteEndElement();
			}
			if(valueObject.UE) {
				ValueWriter.J(writer, valueObject.IE, "HasIrm", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(valueObject.AE) {
				ValueWriter.J(writer, valueObject.ZE, "GlobalHasIrm", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}

			// The end tag is written only when the start tag was, so a nameless instance adds no
			// wrapper of its own.
			if(this.ElementName != null)
				writer.WriteEndElement();
		}

		#endregion
	}
	#endregion
}
