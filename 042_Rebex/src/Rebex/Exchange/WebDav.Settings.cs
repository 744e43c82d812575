/*
 * Writes request objects as XML through an XmlWriter, with one serializer class per object kind,
 * each writing its value in an overridden JB. Each class has a static YB factory. YB builds a key
 * from the namespace and the element name and asks HO.Q for an instance. If HO.Q returns null, YB
 * constructs one and passes it to HO.M. JB writes an optional wrapper element, then the part
 * handled by a base serializer, then its own child elements in a fixed order. For polymorphic
 * members it picks a child serializer by the exact runtime type of the value. Classes call each
 * other: FZE writes its SetFolderField updates through GZE, which is defined here as well.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Writes an RVW in three steps: the part JZE writes from the value cast to MVW, then at most
	/// one folder element chosen by the exact runtime type of value.J, all inside the optional
	/// wrapper.
	/// </summary>
	internal class GZE : UTE<RVW>
	{
		/// <summary>
		/// Fetched once in the constructor and reused on every JB call, unlike the child fields
		/// below.
		/// </summary>
		private JZE baseSerializer;
		/// <summary>
		/// The five child serializer fields are reassigned from their YB call in the matching
		/// branch just before use, so a value left over from an earlier call is never read.
		/// </summary>
		private RBE folderSerializer;
		private PBE tasksFolderSerializer;
		private GBE calendarFolderSerializer;
		private BBE contactsFolderSerializer;
		private NBE searchFolderSerializer;
		public GZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Requested with a null element name, so the lookup key is the namespace followed by
			// "/". In the serializers shown here, a null name means JB writes no wrapper element,
			// so the base part goes straight into whatever element is open.
			baseSerializer = JZE.YB(null, xmlNamespace);
		}
		public static GZE YB(string elementName, string xmlNamespace)
		{
			// The key joins namespace and element name with a slash, for example the namespace
			// plus "/SetFolderField". A null element name adds nothing after the slash.
			GZE serializer = HO.Q<GZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new GZE(elementName, xmlNamespace);
				// Reached only when HO.Q gave null; the freshly built instance is passed to HO.M
				// before it is returned.
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, RVW value)
		{
			// This null check and the one before WriteEndElement must give the same result, or the
			// start and end elements written by this method would not pair up.
			if(ElementName != null)
			{
				// The prefix comes from OTE.KV applied to this serializer's namespace; the local
				// name and namespace come from the values given to the constructor.
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// Written before the folder element, so the base part's children come first in the
			// output.
			baseSerializer.JB(writer, (MVW)value);
			// With a null J, only the base part is written inside the wrapper.
			if(value.J != null)
			{
				// The check uses exact type equality, not "is", so a subclass of ZNT or any
				// unlisted type writes no folder element. The checks are separate ifs, but exact
				// matching lets at most one fire; a BNT, for example, reaches only the
				// CalendarFolder branch.
				if(value.J.GetType() == typeof(ZNT))
				{
					// Element name and namespace are fixed literals, independent of the namespace
					// this GZE was created with.
					folderSerializer = RBE.YB("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderSerializer.JB(writer, (ZNT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(ANT))
				{
					tasksFolderSerializer = PBE.YB("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					tasksFolderSerializer.JB(writer, (ANT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(BNT))
				{
					calendarFolderSerializer = GBE.YB("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarFolderSerializer.JB(writer, (BNT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(INT))
				{
					contactsFolderSerializer = BBE.YB("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactsFolderSerializer.JB(writer, (INT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(ONT))
				{
					searchFolderSerializer = NBE.YB("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					searchFolderSerializer.JB(writer, (ONT)(object)(value.J));
				}
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the wrapper, and inside it only the part WZE writes from the value cast to HVW; it
	/// adds no elements of its own.
	/// </summary>
	internal class CZE : UTE<PVW>
	{
		private WZE baseSerializer;
		public CZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Obtained with a null element name, like the other base serializers in this file.
			baseSerializer = WZE.YB(null, xmlNamespace);
		}
		public static CZE YB(string elementName, string xmlNamespace)
		{
			CZE serializer = HO.Q<CZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new CZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, PVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, (HVW)value);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an NVW as the WZE base part followed by at most one item element. The element is
	/// chosen from eleven exact runtime types of value.J, in the same way GZE chooses a folder.
	/// </summary>
	internal class QZE : UTE<NVW>
	{
		private WZE baseSerializer;
		private BYE messageSerializer;
		private JLE calendarItemSerializer;
		private BGE contactSerializer;
		private GQE distributionListSerializer;
		private MYE itemSerializer;
		private UGE meetingCancellationSerializer;
		private IGE meetingMessageSerializer;
		private AGE meetingRequestSerializer;
		private ZGE meetingResponseSerializer;
		private KCE postItemSerializer;
		private VCE taskSerializer;
		public QZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Fetched once here; the eleven item serializer fields are instead refreshed through
			// YB on each matching call.
			baseSerializer = WZE.YB(null, xmlNamespace);
		}
		public static QZE YB(string elementName, string xmlNamespace)
		{
			QZE serializer = HO.Q<QZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new QZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, NVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, (HVW)value);
			// A null J leaves only the base part inside the wrapper.
			if(value.J != null)
			{
				// Exact type equality means a J of type DMT, for example, fails every check except
				// the DMT one and produces only a MeetingRequest element. A J whose type is not
				// listed produces no item element at all.
				if(value.J.GetType() == typeof(UQT))
				{
					messageSerializer = BYE.YB("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
					messageSerializer.JB(writer, (UQT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(FHT))
				{
					calendarItemSerializer = JLE.YB("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarItemSerializer.JB(writer, (FHT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(UFT))
				{
					contactSerializer = BGE.YB("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactSerializer.JB(writer, (UFT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(SBT))
				{
					distributionListSerializer = GQE.YB("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
					distributionListSerializer.JB(writer, (SBT)(object)(value.J));
				}
				// Unlike the other branches, this one passes value.J to MYE without a cast through
				// object.
				if(value.J.GetType() == typeof(IQT))
				{
					itemSerializer = MYE.YB("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
					// Reached only when J's runtime type is exactly IQT, so objects of the other
					// listed types never also produce an Item element here.
					itemSerializer.JB(writer, value.J);
				}
				if(value.J.GetType() == typeof(TMT))
				{
					meetingCancellationSerializer = UGE.YB("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingCancellationSerializer.JB(writer, (TMT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(EMT))
				{
					meetingMessageSerializer = IGE.YB("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingMessageSerializer.JB(writer, (EMT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(DMT))
				{
					meetingRequestSerializer = AGE.YB("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingRequestSerializer.JB(writer, (DMT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(WMT))
				{
					meetingResponseSerializer = ZGE.YB("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingResponseSerializer.JB(writer, (WMT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(YMT))
				{
					postItemSerializer = KCE.YB("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					postItemSerializer.JB(writer, (YMT)(object)(value.J));
				}
				if(value.J.GetType() == typeof(LMT))
				{
					taskSerializer = VCE.YB("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
					taskSerializer.JB(writer, (LMT)(object)(value.J));
				}
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a response shape. It starts with BaseShape, writes a series of optional settings each
	/// gated by its own boolean member, and ends with an optional AdditionalProperties list of
	/// field paths. There is no base serializer.
	/// </summary>
	internal class HZE : UTE<XVW>
	{
		private IDE pathSerializer;
		private UDE extendedFieldUriSerializer;
		private ODE fieldUriSerializer;
		private ADE indexedFieldUriSerializer;
		public HZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static HZE YB(string elementName, string xmlNamespace)
		{
			HZE serializer = HO.Q<HZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new HZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// The order of the writes below is the order of the child elements in the output; moving a
		/// call moves its element.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, XVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// BaseShape is always written; the enum value is boxed to System.Enum for
			// ValueWriter.J.
			ValueWriter.J(writer, (System.Enum)(value.D), "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// Each optional setting is written only when its paired boolean is true. For example,
			// with L false and Q true, IncludeMimeContent is skipped and BodyType is written after
			// BaseShape.
			if(value.L)
			{
				ValueWriter.J(writer, value.J, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.Q)
			{
				ValueWriter.J(writer, (System.Enum)(value.C), "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.B)
			{
				ValueWriter.J(writer, (System.Enum)(value.M), "UniqueBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.I)
			{
				ValueWriter.J(writer, (System.Enum)(value.N), "NormalizedBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.O)
			{
				ValueWriter.J(writer, value.U, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.VV)
			{
				ValueWriter.J(writer, value.KV, "ConvertHtmlCodePageToUTF8", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			// InlineImageUrlTemplate has no gating flag and is passed to ValueWriter.J on every
			// call, whatever EV holds.
			ValueWriter.J(writer, value.EV, "InlineImageUrlTemplate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if(value.WV)
			{
				ValueWriter.J(writer, value.TV, "BlockExternalImages", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.JV)
			{
				ValueWriter.J(writer, value.DV, "AddBlankTargetToLinks", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if(value.LV)
			{
				ValueWriter.J(writer, value.YV, "MaximumBodySize", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			// A null GV writes no AdditionalProperties element. A non-null but empty GV writes the
			// element with no children.
			if(value.GV != null)
			{
				// Uses the literal prefix "t" rather than OTE.KV, so this element's prefix does
				// not follow the serializer's namespace setting.
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ECT property in value.GV)
				{
					// Only an element whose runtime type is exactly ECT becomes a Path. Elements
					// of the other three listed types go to their own branches, and elements of
					// any other type are skipped without output.
					if(property.GetType() == typeof(ECT))
					{
						pathSerializer = IDE.YB("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						pathSerializer.JB(writer, property);
					}
					if(property.GetType() == typeof(TCT))
					{
						extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedFieldUriSerializer.JB(writer, (TCT)(object)(property));
					}
					if(property.GetType() == typeof(JCT))
					{
						fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						fieldUriSerializer.JB(writer, (JCT)(object)(property));
					}
					if(property.GetType() == typeof(DCT))
					{
						indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						indexedFieldUriSerializer.JB(writer, (DCT)(object)(property));
					}
				}
				// Closes AdditionalProperties before the optional wrapper is closed, keeping the
				// nesting balanced.
				writer.WriteEndElement();
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a folder change: an optional folder identifier, then an Updates list in which each
	/// entry is written as a delete, append or set element according to its exact runtime type.
	/// </summary>
	internal class FZE : UTE<IVW>
	{
		private LJE folderIdSerializer;
		private CJE distinguishedFolderIdSerializer;
		private LZE deleteFieldSerializer;
		private YZE appendFieldSerializer;
		private GZE setFieldSerializer;
		public FZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static FZE YB(string elementName, string xmlNamespace)
		{
			FZE serializer = HO.Q<FZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new FZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, IVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// With a null D, no folder identifier element is written, and the Updates list, if
			// present, follows the wrapper start directly.
			if(value.D != null)
			{
				// D is matched against exactly BCT or RCT; any other runtime type writes no
				// identifier and no error.
				if(value.D.GetType() == typeof(BCT))
				{
					folderIdSerializer = LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdSerializer.JB(writer, (BCT)(object)(value.D));
				}
				if(value.D.GetType() == typeof(RCT))
				{
					distinguishedFolderIdSerializer = CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					distinguishedFolderIdSerializer.JB(writer, (RCT)(object)(value.D));
				}
			}
			if(value.J != null)
			{
				// Written whenever J is non-null, even if the list is empty; its prefix is the
				// literal "t".
				writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Entries keep their list order. For example, a list holding an SVW and then an
				// RVW yields DeleteFolderField followed by SetFolderField.
				foreach (MVW update in value.J)
				{
					if(update.GetType() == typeof(SVW))
					{
						deleteFieldSerializer = LZE.YB("DeleteFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
						deleteFieldSerializer.JB(writer, (SVW)(object)(update));
					}
					if(update.GetType() == typeof(BVW))
					{
						appendFieldSerializer = YZE.YB("AppendToFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
						appendFieldSerializer.JB(writer, (BVW)(object)(update));
					}
					// SetFolderField entries go through GZE from this file, which adds the JZE
					// base part and one folder element.
					if(update.GetType() == typeof(RVW))
					{
						setFieldSerializer = GZE.YB("SetFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
						setFieldSerializer.JB(writer, (RVW)(object)(update));
					}
				}
				writer.WriteEndElement();
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the MZE base part followed by InitialName and FinalName, both unconditionally.
	/// </summary>
	internal class BZE : UTE<ZVW>
	{
		private MZE baseSerializer;
		public BZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The MZE base serializer is shared by the next five classes, each fetching it with a
			// null element name.
			baseSerializer = MZE.YB(null, xmlNamespace);
		}
		public static BZE YB(string elementName, string xmlNamespace)
		{
			BZE serializer = HO.Q<BZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new BZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, ZVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			// Unlike HZE, these calls pass ZTE.J as the last argument; the other MZE-based classes
			// below do the same.
			ValueWriter.J(writer, value.L, "InitialName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.C, "FinalName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the MZE base part followed by StartDate and then EndDate, with no flags or null
	/// checks of its own.
	/// </summary>
	internal class SZE : UTE<AVW>
	{
		private MZE baseSerializer;
		public SZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = MZE.YB(null, xmlNamespace);
		}
		public static SZE YB(string elementName, string xmlNamespace)
		{
			SZE serializer = HO.Q<SZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new SZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, AVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.Q, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.M, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the MZE base part and an always-present BasePoint. A Condition element follows only
	/// when B is non-null.
	/// </summary>
	internal class RZE : UTE<OVW>
	{
		private MZE baseSerializer;
		private IBE conditionSerializer;
		public RZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = MZE.YB(null, xmlNamespace);
		}
		public static RZE YB(string elementName, string xmlNamespace)
		{
			RZE serializer = HO.Q<RZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new RZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, OVW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, (System.Enum)(value.N), "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			// A null B leaves BasePoint as the last child; the condition is written by IBE under
			// the fixed name "Condition".
			if(value.B != null)
			{
				conditionSerializer = IBE.YB("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
				conditionSerializer.JB(writer, value.B);
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the MZE base part followed by Numerator and then Denominator, both unconditional.
	/// </summary>
	internal class PZE : UTE<KEW>
	{
		private MZE baseSerializer;
		public PZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = MZE.YB(null, xmlNamespace);
		}
		public static PZE YB(string elementName, string xmlNamespace)
		{
			PZE serializer = HO.Q<PZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new PZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, KEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.I, "Numerator", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.U, "Denominator", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the MZE base part, then Offset, then BasePoint. This is the reverse of RZE, where
	/// BasePoint comes right after the base part.
	/// </summary>
	internal class NZE : UTE<VEW>
	{
		private MZE baseSerializer;
		public NZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = MZE.YB(null, xmlNamespace);
		}
		public static NZE YB(string elementName, string xmlNamespace)
		{
			NZE serializer = HO.Q<NZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new NZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, VEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.O, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, (System.Enum)(value.N), "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes CreateAction, an optional IsAssociated, optional ParentFolderId and ItemId elements,
	/// and Data, in that order. There is no base serializer.
	/// </summary>
	internal class XZE : UTE<EEW>
	{
		private LJE parentFolderIdSerializer;
		private LWE itemIdSerializer;
		public XZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static XZE YB(string elementName, string xmlNamespace)
		{
			XZE serializer = HO.Q<XZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new XZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, EEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, (System.Enum)(value.C), "CreateAction", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			// IsAssociated depends on the boolean M, not on the value Q, so a false Q is still
			// written whenever M is true.
			if(value.M)
			{
				ValueWriter.J(writer, value.Q, "IsAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			// The two identifier elements are each skipped when null, so a value with both null
			// writes only CreateAction, the optional IsAssociated and Data.
			if(value.D != null)
			{
				parentFolderIdSerializer = LJE.YB("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				parentFolderIdSerializer.JB(writer, value.D);
			}
			if(value.J != null)
			{
				itemIdSerializer = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.JB(writer, value.J);
			}
			// Data passes ZTE.D while the earlier calls in this method pass ZTE.J.
			ValueWriter.J(writer, value.L, "Data", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes BaseShape and an optional AdditionalProperties list, handling them the same way HZE
	/// does but without the body and image settings.
	/// </summary>
	internal class IZE : UTE<TEW>
	{
		private ADE indexedFieldUriSerializer;
		private IDE pathSerializer;
		private UDE extendedFieldUriSerializer;
		private ODE fieldUriSerializer;
		public IZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static IZE YB(string elementName, string xmlNamespace)
		{
			IZE serializer = HO.Q<IZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new IZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, TEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, (System.Enum)(value.D), "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if(value.J != null)
			{
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ECT property in value.J)
				{
					// DCT is tested first here but last in HZE. Because each test needs an exact
					// type match, at most one branch fires per element, so the order of the tests
					// does not change the output.
					if(property.GetType() == typeof(DCT))
					{
						indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						indexedFieldUriSerializer.JB(writer, (DCT)(object)(property));
					}
					if(property.GetType() == typeof(ECT))
					{
						pathSerializer = IDE.YB("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						pathSerializer.JB(writer, property);
					}
					if(property.GetType() == typeof(TCT))
					{
						extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedFieldUriSerializer.JB(writer, (TCT)(object)(property));
					}
					if(property.GetType() == typeof(JCT))
					{
						fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						fieldUriSerializer.JB(writer, (JCT)(object)(property));
					}
				}
				// Closes AdditionalProperties; elements of unlisted types inside it were skipped.
				writer.WriteEndElement();
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part followed by Timeout. From here on, the fixed child names use the
	/// messages namespace instead of the types namespace.
	/// </summary>
	internal class ZZE : UTE<DEW>
	{
		private UZE baseSerializer;
		public ZZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The UZE base serializer is used by every remaining class in this file.
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static ZZE YB(string elementName, string xmlNamespace)
		{
			ZZE serializer = HO.Q<ZZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new ZZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, DEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.D, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part, then GlobalObjectId unconditionally, then a StateDefinition
	/// element when L is non-null.
	/// </summary>
	internal class AZE : UTE<JEW>
	{
		private UZE baseSerializer;
		private NIE stateDefinitionSerializer;
		public AZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static AZE YB(string elementName, string xmlNamespace)
		{
			AZE serializer = HO.Q<AZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new AZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, JEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.J, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(value.L != null)
			{
				// StateDefinition is placed in the messages namespace, like the other children of
				// this class.
				stateDefinitionSerializer = NIE.YB("StateDefinition", "http://schemas.microsoft.com/exchange/services/2006/messages");
				stateDefinitionSerializer.JB(writer, value.L);
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Adds nothing beyond the wrapper and the UZE base part.
	/// </summary>
	internal class OZE : UTE<YEW>
	{
		private UZE baseSerializer;
		public OZE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static OZE YB(string elementName, string xmlNamespace)
		{
			OZE serializer = HO.Q<OZE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new OZE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, YEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part, an optional PinInfo element when C is non-null, then
	/// UserUMMailboxPolicyGuid unconditionally.
	/// </summary>
	internal class KAE : UTE<LEW>
	{
		private UZE baseSerializer;
		private RWE pinInfoSerializer;
		public KAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static KAE YB(string elementName, string xmlNamespace)
		{
			KAE serializer = HO.Q<KAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new KAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, LEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if(value.C != null)
			{
				pinInfoSerializer = RWE.YB("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pinInfoSerializer.JB(writer, value.C);
			}
			// Written after PinInfo, so when C is null this element directly follows the base
			// part.
			ValueWriter.J(writer, value.Q, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Has the same body as KAE but takes a GEW. Both classes fetch RWE under the same element name
	/// and namespace.
	/// </summary>
	internal class VAE : UTE<GEW>
	{
		private UZE baseSerializer;
		private RWE pinInfoSerializer;
		public VAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static VAE YB(string elementName, string xmlNamespace)
		{
			VAE serializer = HO.Q<VAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new VAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, GEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if(value.C != null)
			{
				pinInfoSerializer = RWE.YB("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pinInfoSerializer.JB(writer, value.C);
			}
			ValueWriter.J(writer, value.Q, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part followed by KeepProperties, which is always written.
	/// </summary>
	internal class EAE : UTE<CEW>
	{
		private UZE baseSerializer;
		public EAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static EAE YB(string elementName, string xmlNamespace)
		{
			EAE serializer = HO.Q<EAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new EAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, CEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.M, "KeepProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes only the wrapper and the UZE base part.
	/// </summary>
	internal class TAE : UTE<QEW>
	{
		private UZE baseSerializer;
		public TAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static TAE YB(string elementName, string xmlNamespace)
		{
			TAE serializer = HO.Q<TAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new TAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, QEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part, then three values with no gating: two identifiers and the
	/// GroupRecordsBy enum, boxed to System.Enum.
	/// </summary>
	internal class WAE : UTE<HEW>
	{
		private UZE baseSerializer;
		public WAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static WAE YB(string elementName, string xmlNamespace)
		{
			WAE serializer = HO.Q<WAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new WAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, HEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			// The element name literal is used exactly as spelled; changing it changes the element
			// name in the output.
			ValueWriter.J(writer, value.B, "DailPlanGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			ValueWriter.J(writer, value.N, "GatewayGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			ValueWriter.J(writer, (System.Enum)(value.I), "GroupRecordsBy", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part, then four optional values, each gated by its own boolean. Two
	/// always-written values follow: UserLegacyExchangeDN and FilterBy.
	/// </summary>
	internal class DAE : UTE<FEW>
	{
		private UZE baseSerializer;
		public DAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static DAE YB(string elementName, string xmlNamespace)
		{
			DAE serializer = HO.Q<DAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new DAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, FEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			// Flags and values are paired as O with U, VV with KV, TV with EV and DV with WV. For
			// example, if only TV is true, Offset is the sole optional element written before
			// UserLegacyExchangeDN.
			if(value.O)
			{
				ValueWriter.J(writer, value.U, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			if(value.VV)
			{
				ValueWriter.J(writer, value.KV, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			if(value.TV)
			{
				ValueWriter.J(writer, value.EV, "Offset", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			if(value.DV)
			{
				ValueWriter.J(writer, value.WV, "NumberOfRecords", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			ValueWriter.J(writer, value.JV, "UserLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			// FilterBy is written on every call, after the optional elements and the string value.
			ValueWriter.J(writer, (System.Enum)(value.YV), "FilterBy", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part and a CDRData element when LV is non-null; otherwise only the base
	/// part appears inside the wrapper.
	/// </summary>
	internal class JAE : UTE<MEW>
	{
		private UZE baseSerializer;
		private VDE cdrDataSerializer;
		public JAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static JAE YB(string elementName, string xmlNamespace)
		{
			JAE serializer = HO.Q<JAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new JAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, MEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if(value.LV != null)
			{
				cdrDataSerializer = VDE.YB("CDRData", "http://schemas.microsoft.com/exchange/services/2006/messages");
				cdrDataSerializer.JB(writer, value.LV);
			}
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the UZE base part, an optional RecognitionId element when GV is non-null, and then
	/// AudioData unconditionally.
	/// </summary>
	internal class YAE : UTE<BEW>
	{
		private UZE baseSerializer;
		private YDE recognitionIdSerializer;
		public YAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = UZE.YB(null, xmlNamespace);
		}
		public static YAE YB(string elementName, string xmlNamespace)
		{
			YAE serializer = HO.Q<YAE>(xmlNamespace + "/" + elementName);
			if(serializer == null)
			{
				serializer = new YAE(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, BEW value)
		{
			if(ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if(value.GV != null)
			{
				recognitionIdSerializer = YDE.YB("RecognitionId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				recognitionIdSerializer.JB(writer, value.GV);
			}
			// Placed after RecognitionId, so the two elements always appear in this order when
			// both are present.
			ValueWriter.J(writer, value.CV, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			if(ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
