/*
 * Turns XML elements into result objects, with one reader class per element shape. Every class
 * gets its instance through a static SB: it reuses whatever FO.B returns for the namespace, and
 * only when that is null does it build a new instance and pass it to FO.N. Each JB walks the nodes
 * in a do/while loop and dispatches on LocalName. Simple text values are converted in place, and
 * nested elements go to other reader classes through ReadSubtree. EPV and TPV build on VPV, and
 * LPV and GPV build on YPV, by passing names they do not handle to a base reader fetched with a
 * null namespace.
 */
namespace Rebex.Exchange
{
/// <summary>
/// Reads an Email child, an AttendeeType and an ExcludeConflicts flag into a BKW. Any other child
/// name matches no case and is ignored.
/// </summary>
internal class ORV: RO<BKW>
{
	/// <summary>
	/// Holds the last reader fetched for Email. It is reassigned just before each use, so no
	/// earlier value is relied on.
	/// </summary>
	private ARV emailSerializer;

	public ORV(string nameSpace): base(nameSpace)
	{
	}

	/// <summary>
	/// Asks FO.B for an instance keyed by this namespace. Only when that returns null is a new one
	/// built and handed to FO.N, so repeated calls with the same namespace may return the same
	/// object.
	/// </summary>
	public static ORV SB(string nameSpace)
	{
		ORV instance = FO.B<ORV>(nameSpace);
		if (instance == null)
		{
			instance = new ORV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	/// <summary>
	/// Fills result in place rather than returning a new object. Because the loop is do/while, the
	/// node that is current after the optional GB call is always examined before FB is consulted.
	/// </summary>
	public override void JB(System.Xml.XmlReader source, BKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			// Attribute nodes are matched by the same names as elements, so an attribute called
			// AttendeeType takes the same branch as the element.
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string text;
				string str;
				switch (source.LocalName)
				{
				case "Email":
					this.emailSerializer = global::Rebex.Exchange.ARV.SB("Email");
					// ReadSubtree gives ARV a reader limited to the Email element and its
					// descendants, so ARV cannot read past the Email end tag. The object ARV
					// returns is stored in D unchanged.
					result.D = this.emailSerializer.JB(source.ReadSubtree());
					QB(source, "Email");
					break;
				case "AttendeeType":
					// For an empty element such as <AttendeeType/>, nothing is read and J keeps
					// its prior value. Otherwise Read moves onto the first child node: for
					// <AttendeeType>x</AttendeeType>, Value is "x" and is passed to LEE.D.
					if (!source.IsEmptyElement)
					{
						source.Read();
						text = source.Value;
						result.J = global::Rebex.Exchange.LEE.D(text);
					}
					break;
				case "ExcludeConflicts":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// Convert.ToBoolean accepts True or False in any letter case and throws
						// FormatException for other text such as 1. C is set only on this path,
						// alongside L.
						result.L = System.Convert.ToBoolean(str);
						result.C = true;
					}
					break;
				}
			}
			// GB is called here only when YB is true; otherwise control goes straight to the FB
			// test that decides whether the loop repeats.
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads lists of folder ids, a list of event types and a SubscribeToAllFolders flag into an SKW.
/// </summary>
internal class KPV: RO<SKW>
{
	/// <summary>
	/// Both folder id reader fields are reassigned from their SB lookups inside the FolderIds loop,
	/// right before each use.
	/// </summary>
	private DEV distinguishedFolderIdSerializer;

	private TEV folderIdSerializer;

	public KPV(string nameSpace): base(nameSpace)
	{
	}

	public static KPV SB(string nameSpace)
	{
		KPV instance = FO.B<KPV>(nameSpace);
		if (instance == null)
		{
			instance = new KPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, SKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				switch (source.LocalName)
				{
				case "FolderIds":
				{
					// The FolderIds children are walked with a separate subtree reader, and HB and
					// GB are given that reader. DistinguishedFolderId and FolderId entries are
					// appended in document order, and other child names are skipped.
					System.Xml.XmlReader reader = source.ReadSubtree();
					System.Collections.Generic.List<MCT> list = new System.Collections.Generic.List<MCT>();
					while (HB(reader))
					{
						if (source.NodeType == System.Xml.XmlNodeType.Element)
						{
							switch (reader.LocalName)
							{
							case "DistinguishedFolderId":
								this.distinguishedFolderIdSerializer = global::Rebex.Exchange.DEV.SB("DistinguishedFolderId");
								// Each child gets its own nested subtree. The cast throws
								// InvalidCastException if the returned object is not an MCT.
								list.Add((MCT)this.distinguishedFolderIdSerializer.JB(reader.ReadSubtree()));
								QB(source, "DistinguishedFolderId");
								break;
							case "FolderId":
								this.folderIdSerializer = global::Rebex.Exchange.TEV.SB("FolderId");
								list.Add((MCT)this.folderIdSerializer.JB(reader.ReadSubtree()));
								QB(source, "FolderId");
								break;
							}
						}
						GB(reader);
					}
					// ToArray runs after the loop no matter how many children matched, so D
					// becomes an empty array, not null, when none were found.
					result.D = list.ToArray();
					break;
				}
				case "EventTypes":
				{
					System.Xml.XmlReader reader = source.ReadSubtree();
					System.Collections.Generic.List<NotificationEventTypeType> list = new System.Collections.Generic.List<NotificationEventTypeType>();
					while (HB(reader))
					{
						if (source.NodeType == System.Xml.XmlNodeType.Element && reader.LocalName == "EventType")
						{
							reader.Read();
							// Each EventType text is mapped by GEE.D and appended in order. A
							// repeated event type stays as a separate entry because a List is
							// used.
							list.Add(global::Rebex.Exchange.GEE.D(reader.Value));
						}
						GB(reader);
					}
					result.J = list.ToArray();
					break;
				}
				case "SubscribeToAllFolders":
					// ReadContentAsBoolean converts by XML Schema rules, which accept true, false,
					// 1 and 0, unlike the Convert.ToBoolean used elsewhere. The C marker is set
					// together with L.
					result.L = source.ReadContentAsBoolean();
					result.C = true;
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Parses folder ids and event types the same way KPV does, but into an RKW, and adds a Watermark
/// string. It derives from MO, so its JB is an ordinary method, and EPV and TPV use it as their
/// base reader.
/// </summary>
internal class VPV: MO
{
	private DEV distinguishedFolderIdSerializer;

	private TEV folderIdSerializer;

	public VPV(string nameSpace): base(nameSpace)
	{
	}

	public static VPV SB(string nameSpace)
	{
		VPV instance = FO.B<VPV>(nameSpace);
		if (instance == null)
		{
			instance = new VPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	/// <summary>
	/// Writes only the fields for names it matches. Fields set earlier by a calling reader are left
	/// as they were.
	/// </summary>
	public void JB(System.Xml.XmlReader source, RKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				switch (source.LocalName)
				{
				case "FolderIds":
				{
					System.Xml.XmlReader reader = source.ReadSubtree();
					System.Collections.Generic.List<MCT> list = new System.Collections.Generic.List<MCT>();
					while (HB(reader))
					{
						if (source.NodeType == System.Xml.XmlNodeType.Element)
						{
							switch (reader.LocalName)
							{
							case "DistinguishedFolderId":
								this.distinguishedFolderIdSerializer = global::Rebex.Exchange.DEV.SB("DistinguishedFolderId");
								list.Add((MCT)this.distinguishedFolderIdSerializer.JB(reader.ReadSubtree()));
								QB(source, "DistinguishedFolderId");
								break;
							case "FolderId":
								this.folderIdSerializer = global::Rebex.Exchange.TEV.SB("FolderId");
								list.Add((MCT)this.folderIdSerializer.JB(reader.ReadSubtree()));
								QB(source, "FolderId");
								break;
							}
						}
						GB(reader);
					}
					result.D = list.ToArray();
					break;
				}
				case "EventTypes":
				{
					System.Xml.XmlReader reader = source.ReadSubtree();
					System.Collections.Generic.List<NotificationEventTypeType> list = new System.Collections.Generic.List<NotificationEventTypeType>();
					while (HB(reader))
					{
						if (source.NodeType == System.Xml.XmlNodeType.Element && reader.LocalName == "EventType")
						{
							reader.Read();
							list.Add(global::Rebex.Exchange.GEE.D(reader.Value));
						}
						GB(reader);
					}
					result.J = list.ToArray();
					break;
				}
				case "Watermark":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// Watermark is stored as raw text with no conversion. An empty element
						// leaves L unchanged.
						result.L = str;
					}
					break;
				case "SubscribeToAllFolders":
					// Here the boolean goes into C and its marker into Q, a different field
					// pairing from KPV's L and C.
					result.C = source.ReadContentAsBoolean();
					result.Q = true;
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads a PKW. Timeout is handled here, and every other element or attribute name is routed to the
/// VPV base reader, which fills the fields inherited from RKW.
/// </summary>
internal class EPV: RO<PKW>
{
	private VPV baseSerializer;

	public EPV(string nameSpace): base(nameSpace)
	{
		// The base reader is looked up with a null namespace, so every EPV and TPV instance asks
		// FO.B for the same null key.
		this.baseSerializer = global::Rebex.Exchange.VPV.SB(null);
	}

	public static EPV SB(string nameSpace)
	{
		EPV instance = FO.B<EPV>(nameSpace);
		if (instance == null)
		{
			instance = new EPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, PKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				if (source.LocalName == "Timeout")
				{
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// Convert.ToInt32 parses with the current culture. It throws
						// FormatException for non-numeric text and OverflowException beyond the
						// int range, e.g. 3000000000.
						result.M = System.Convert.ToInt32(str);
					}
				}
				else
				{
					// This call compiles only because PKW is assignable to RKW. The base reader
					// runs its own loop on the same source, so this loop resumes from wherever
					// that call leaves the reader.
					this.baseSerializer.JB(source, result);
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads an NKW from StatusFrequency, URL and CallerData. Every other name falls to the default
/// branch and is parsed by the VPV base reader.
/// </summary>
internal class TPV: RO<NKW>
{
	private VPV baseSerializer;

	public TPV(string nameSpace): base(nameSpace)
	{
		this.baseSerializer = global::Rebex.Exchange.VPV.SB(null);
	}

	public static TPV SB(string nameSpace)
	{
		TPV instance = FO.B<TPV>(nameSpace);
		if (instance == null)
		{
			instance = new TPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, NKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				string str3;
				switch (source.LocalName)
				{
				case "StatusFrequency":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// Uses the same integer rules as Timeout in EPV: current-culture parse,
						// with FormatException or OverflowException on bad input.
						result.B = System.Convert.ToInt32(str);
					}
					break;
				case "URL":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						// URL is kept as raw text; nothing here checks its form.
						result.N = str2;
					}
					break;
				case "CallerData":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str3 = source.Value;
						result.I = str3;
					}
					break;
				default:
					// This default branch is how FolderIds, EventTypes, Watermark and
					// SubscribeToAllFolders reach an NKW. The call compiles only because NKW is
					// assignable to RKW.
					this.baseSerializer.JB(source, result);
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads an XKW from Id, TokenType and Scope. TokenType text is mapped by AVE.D and the other two
/// are kept as strings. None of the three has a presence marker.
/// </summary>
internal class WPV: RO<XKW>
{
	public WPV(string nameSpace): base(nameSpace)
	{
	}

	public static WPV SB(string nameSpace)
	{
		WPV instance = FO.B<WPV>(nameSpace);
		if (instance == null)
		{
			instance = new WPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, XKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				string str3;
				switch (source.LocalName)
				{
				case "Id":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						result.D = str;
					}
					break;
				case "TokenType":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						result.J = global::Rebex.Exchange.AVE.D(str2);
					}
					break;
				case "Scope":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str3 = source.Value;
						result.L = str3;
					}
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads an IKW from three optional scalar settings, each paired with a marker, plus an
/// AdditionalProperties list of property paths.
/// </summary>
internal class DPV: RO<IKW>
{
	/// <summary>
	/// The reader fields used inside AdditionalProperties are reassigned from SB right before each
	/// use.
	/// </summary>
	private NVV indexedFieldSerializer;

	private SVV pathSerializer;

	private RVV extendedFieldSerializer;

	private XVV fieldSerializer;

	public DPV(string nameSpace): base(nameSpace)
	{
	}

	public static DPV SB(string nameSpace)
	{
		DPV instance = FO.B<DPV>(nameSpace);
		if (instance == null)
		{
			instance = new DPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, IKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				System.Xml.XmlReader reader;
				System.Collections.Generic.List<ECT> list;
				string str3;
				switch (source.LocalName)
				{
				case "IncludeMimeContent":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// D with J, L with C, and Q with M are value/marker pairs. A marker is set
						// only when its element had content, so an empty element sets neither
						// field.
						result.D = System.Convert.ToBoolean(str);
						result.J = true;
					}
					break;
				case "BodyType":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						result.L = global::Rebex.Exchange.CEE.D(str2);
						result.C = true;
					}
					break;
				case "FilterHtmlContent":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str3 = source.Value;
						result.Q = System.Convert.ToBoolean(str3);
						result.M = true;
					}
					break;
				case "AdditionalProperties":
				{
					// Children are collected as ECT in document order, so IndexedFieldURI,
					// ExtendedFieldURI and FieldURI entries are interleaved in B exactly as they
					// appear. Other names are skipped.
					reader = source.ReadSubtree();
					list = new System.Collections.Generic.List<ECT>();
					while (HB(reader))
					{
						if (source.NodeType == System.Xml.XmlNodeType.Element)
						{
							switch (reader.LocalName)
							{
							case "IndexedFieldURI":
								this.indexedFieldSerializer = global::Rebex.Exchange.NVV.SB("IndexedFieldURI");
								list.Add((ECT)this.indexedFieldSerializer.JB(reader.ReadSubtree()));
								QB(source, "IndexedFieldURI");
								break;
							case "ExtendedFieldURI":
								this.extendedFieldSerializer = global::Rebex.Exchange.RVV.SB("ExtendedFieldURI");
								list.Add((ECT)this.extendedFieldSerializer.JB(reader.ReadSubtree()));
								QB(source, "ExtendedFieldURI");
								break;
							case "FieldURI":
								this.fieldSerializer = global::Rebex.Exchange.XVV.SB("FieldURI");
								list.Add((ECT)this.fieldSerializer.JB(reader.ReadSubtree()));
								QB(source, "FieldURI");
								break;
							}
						}
						GB(reader);
					}
					// B is replaced with a new array each time AdditionalProperties appears. It is
					// an empty array when no child matched.
					result.B = list.ToArray();
					break;
				}
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads a UKW from eleven optional child elements. Only GroupType is converted, by QEE.D, and
/// paired with the M marker; the other ten are stored as raw text.
/// </summary>
internal class JPV: RO<UKW>
{
	public JPV(string nameSpace): base(nameSpace)
	{
	}

	public static JPV SB(string nameSpace)
	{
		JPV instance = FO.B<JPV>(nameSpace);
		if (instance == null)
		{
			instance = new JPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, UKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				string str3;
				string str4;
				string str5;
				string str6;
				string str7;
				string str8;
				string str9;
				string str10;
				string str11;
				switch (source.LocalName)
				{
				case "MailboxType":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// A repeated element overwrites the earlier value, because each case
						// simply assigns to its field.
						result.D = str;
					}
					break;
				case "Alias":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						result.J = str2;
					}
					break;
				case "DisplayName":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str3 = source.Value;
						result.L = str3;
					}
					break;
				case "SmtpAddress":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str4 = source.Value;
						result.C = str4;
					}
					break;
				case "GroupType":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str5 = source.Value;
						result.Q = global::Rebex.Exchange.QEE.D(str5);
						result.M = true;
					}
					break;
				case "Description":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str6 = source.Value;
						result.B = str6;
					}
					break;
				case "Photo":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str7 = source.Value;
						// Photo is stored as the element's text unchanged; no decoding is done
						// here.
						result.N = str7;
					}
					break;
				case "SharePointUrl":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str8 = source.Value;
						result.I = str8;
					}
					break;
				case "InboxUrl":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str9 = source.Value;
						result.U = str9;
					}
					break;
				case "CalendarUrl":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str10 = source.Value;
						result.O = str10;
					}
					break;
				case "DomainController":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str11 = source.Value;
						// An empty element, or one that never appears, leaves its field at
						// whatever value result already held.
						result.KV = str11;
					}
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads ExternalDirectoryObjectId and LegacyDn as plain strings into a ZKW. LPV and GPV use it as
/// their base reader.
/// </summary>
internal class YPV: RO<ZKW>
{
	public YPV(string nameSpace): base(nameSpace)
	{
	}

	public static YPV SB(string nameSpace)
	{
		YPV instance = FO.B<YPV>(nameSpace);
		if (instance == null)
		{
			instance = new YPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, ZKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				switch (source.LocalName)
				{
				case "ExternalDirectoryObjectId":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						result.D = str;
					}
					break;
				case "LegacyDn":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						result.J = str2;
					}
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Adds no names of its own. Every element or attribute goes to the YPV base reader, so an AKW
/// receives exactly the ZKW fields; AKW must be assignable to ZKW for this to compile.
/// </summary>
internal class LPV: RO<AKW>
{
	private YPV baseSerializer;

	public LPV(string nameSpace): base(nameSpace)
	{
		this.baseSerializer = global::Rebex.Exchange.YPV.SB(null);
	}

	public static LPV SB(string nameSpace)
	{
		LPV instance = FO.B<LPV>(nameSpace);
		if (instance == null)
		{
			instance = new LPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, AKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				// Delegation happens on every element or attribute node. Because YPV's loop
				// advances the same reader, this outer loop sees the reader only after each such
				// pass returns.
				this.baseSerializer.JB(source, result);
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Uses the same delegation to YPV as LPV, but for an OKW. The distinct result type lets CPV keep
/// its Group and User results apart.
/// </summary>
internal class GPV: RO<OKW>
{
	private YPV baseSerializer;

	public GPV(string nameSpace): base(nameSpace)
	{
		this.baseSerializer = global::Rebex.Exchange.YPV.SB(null);
	}

	public static GPV SB(string nameSpace)
	{
		GPV instance = FO.B<GPV>(nameSpace);
		if (instance == null)
		{
			instance = new GPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, OKW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				this.baseSerializer.JB(source, result);
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads a KVW from nested Group and User elements, two flags, a join time and a JoinedBy string.
/// </summary>
internal class CPV: RO<KVW>
{
	private GPV groupSerializer;

	private LPV userSerializer;

	public CPV(string nameSpace): base(nameSpace)
	{
	}

	public static CPV SB(string nameSpace)
	{
		CPV instance = FO.B<CPV>(nameSpace);
		if (instance == null)
		{
			instance = new CPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, KVW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				string str3;
				string str4;
				switch (source.LocalName)
				{
				case "Group":
					this.groupSerializer = global::Rebex.Exchange.GPV.SB("Group");
					// ReadSubtree limits GPV to the Group element, and the object it returns goes
					// into D unchanged. User is handled the same way with LPV into J.
					result.D = this.groupSerializer.JB(source.ReadSubtree());
					QB(source, "Group");
					break;
				case "User":
					this.userSerializer = global::Rebex.Exchange.LPV.SB("User");
					result.J = this.userSerializer.JB(source.ReadSubtree());
					QB(source, "User");
					break;
				case "IsMember":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// L with C, Q with M, and B with N are value/marker pairs, each marker set
						// only when its element had content.
						result.L = System.Convert.ToBoolean(str);
						result.C = true;
					}
					break;
				case "JoinDate":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						// Convert.ToDateTime parses with the current culture, so the accepted
						// formats depend on the thread's culture settings. Text it cannot parse
						// throws FormatException.
						result.Q = System.Convert.ToDateTime(str2);
						result.M = true;
					}
					break;
				case "IsPin":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str3 = source.Value;
						result.B = System.Convert.ToBoolean(str3);
						result.N = true;
					}
					break;
				case "JoinedBy":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str4 = source.Value;
						result.I = str4;
					}
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads a VVW from a BaseShape, mapped by HEE.D with no marker, and an AdditionalProperties list
/// built the same way as DPV's.
/// </summary>
internal class QPV: RO<VVW>
{
	private XVV fieldSerializer;

	private RVV extendedFieldSerializer;

	private SVV pathSerializer;

	private NVV indexedFieldSerializer;

	public QPV(string nameSpace): base(nameSpace)
	{
	}

	public static QPV SB(string nameSpace)
	{
		QPV instance = FO.B<QPV>(nameSpace);
		if (instance == null)
		{
			instance = new QPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, VVW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				System.Xml.XmlReader reader;
				System.Collections.Generic.List<ECT> list;
				switch (source.LocalName)
				{
				case "BaseShape":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						result.D = global::Rebex.Exchange.HEE.D(str);
					}
					break;
				case "AdditionalProperties":
				{
					reader = source.ReadSubtree();
					list = new System.Collections.Generic.List<ECT>();
					while (HB(reader))
					{
						if (source.NodeType == System.Xml.XmlNodeType.Element)
						{
							switch (reader.LocalName)
							{
							case "FieldURI":
								this.fieldSerializer = global::Rebex.Exchange.XVV.SB("FieldURI");
								list.Add((ECT)this.fieldSerializer.JB(reader.ReadSubtree()));
								QB(source, "FieldURI");
								break;
							case "ExtendedFieldURI":
								this.extendedFieldSerializer = global::Rebex.Exchange.RVV.SB("ExtendedFieldURI");
								list.Add((ECT)this.extendedFieldSerializer.JB(reader.ReadSubtree()));
								QB(source, "ExtendedFieldURI");
								break;
							case "IndexedFieldURI":
								this.indexedFieldSerializer = global::Rebex.Exchange.NVV.SB("IndexedFieldURI");
								list.Add((ECT)this.indexedFieldSerializer.JB(reader.ReadSubtree()));
								QB(source, "IndexedFieldURI");
								break;
							}
						}
						GB(reader);
					}
					// J is replaced with a new array each time AdditionalProperties appears, so a
					// second occurrence discards the first list.
					result.J = list.ToArray();
					break;
				}
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
/// <summary>
/// Reads an EVW from an enum-mapped Action, nested conversation and folder ids, a Flag, a
/// Categories list of strings, and several value/marker pairs.
/// </summary>
internal class HPV: RO<EVW>
{
	private TKV conversationIdSerializer;

	/// <summary>
	/// This one field serves both ContextFolderId and DestinationFolderId. Each case calls BLV.SB
	/// with its own element name and overwrites the field before using it.
	/// </summary>
	private BLV folderIdSerializer;

	private BJV flagSerializer;

	public HPV(string nameSpace): base(nameSpace)
	{
	}

	public static HPV SB(string nameSpace)
	{
		HPV instance = FO.B<HPV>(nameSpace);
		if (instance == null)
		{
			instance = new HPV(nameSpace);
			FO.N(instance);
		}
		return instance;
	}

	public override void JB(System.Xml.XmlReader source, EVW result)
	{
		if (LB(source))
		{
			GB(source);
		}
		do
		{
			if (source.NodeType == System.Xml.XmlNodeType.Element || source.NodeType == System.Xml.XmlNodeType.Attribute)
			{
				string str;
				string str2;
				System.Xml.XmlReader reader;
				System.Collections.Generic.List<string> list;
				switch (source.LocalName)
				{
				case "Action":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str = source.Value;
						// Action has no marker, so if the element is absent or empty, D keeps
						// whatever value it already held.
						result.D = global::Rebex.Exchange.FEE.D(str);
					}
					break;
				case "ConversationId":
					this.conversationIdSerializer = global::Rebex.Exchange.TKV.SB("ConversationId");
					result.J = this.conversationIdSerializer.JB(source.ReadSubtree());
					QB(source, "ConversationId");
					break;
				case "ContextFolderId":
					this.folderIdSerializer = global::Rebex.Exchange.BLV.SB("ContextFolderId");
					result.L = this.folderIdSerializer.JB(source.ReadSubtree());
					QB(source, "ContextFolderId");
					break;
				case "ConversationLastSyncTime":
					if (!source.IsEmptyElement)
					{
						source.Read();
						str2 = source.Value;
						result.C = System.Convert.ToDateTime(str2);
						// Uses the same culture-dependent parse as JoinDate in CPV: the value goes
						// into C and the marker into Q.
						result.Q = true;
					}
					break;
				case "ProcessRightAway":
					if (!source.IsEmptyElement)
					{
						source.Read();
						// The pairs continue as M/B, U/O, KV/VV, EV/TV, WV/DV and LV/GV, each
						// marker set only together with its value. RetentionPolicyTagId has no
						// marker.
						result.M = System.Convert.ToBoolean(source.Value);
						result.B = true;
					}
					break;
				case "DestinationFolderId":
					this.folderIdSerializer = global::Rebex.Exchange.BLV.SB("DestinationFolderId");
					result.N = this.folderIdSerializer.JB(source.ReadSubtree());
					QB(source, "DestinationFolderId");
					break;
				case "Categories":
				{
					reader = source.ReadSubtree();
					list = new System.Collections.Generic.List<string>();
					while (HB(reader))
					{
						// Only children named String contribute. Each adds its text in order, and
						// duplicates stay as separate entries in I.
						if (source.NodeType == System.Xml.XmlNodeType.Element && reader.LocalName == "String")
						{
							reader.Read();
							list.Add(reader.Value);
						}
						GB(reader);
					}
					result.I = list.ToArray();
					break;
				}
				case "EnableAlwaysDelete":
					if (!source.IsEmptyElement)
					{
						source.Read();
						result.U = System.Convert.ToBoolean(source.Value);
						result.O = true;
					}
					break;
				case "IsRead":
					if (!source.IsEmptyElement)
					{
						source.Read();
						result.KV = System.Convert.ToBoolean(source.Value);
						result.VV = true;
					}
					break;
				case "DeleteType":
					if (!source.IsEmptyElement)
					{
						source.Read();
						// The DeleteType text is mapped by MEE.D, and RetentionPolicyType below by
						// BEE.D. Both store only the mapped result.
						result.EV = global::Rebex.Exchange.MEE.D(source.Value);
						result.TV = true;
					}
					break;
				case "RetentionPolicyType":
					if (!source.IsEmptyElement)
					{
						source.Read();
						result.WV = global::Rebex.Exchange.BEE.D(source.Value);
						result.DV = true;
					}
					break;
				case "RetentionPolicyTagId":
					if (!source.IsEmptyElement)
					{
						source.Read();
						result.JV = source.Value;
					}
					break;
				case "Flag":
					this.flagSerializer = global::Rebex.Exchange.BJV.SB("Flag");
					// Flag is handed to BJV through a subtree reader, the same way the id elements
					// are, and the returned object is kept in YV.
					result.YV = this.flagSerializer.JB(source.ReadSubtree());
					QB(source, "Flag");
					break;
				case "SuppressReadReceipts":
					if (!source.IsEmptyElement)
					{
						source.Read();
						result.LV = System.Convert.ToBoolean(source.Value);
						result.GV = true;
					}
					break;
				}
			}
			if (YB)
			{
				GB(source);
			}
		}
		while (FB(source));
	}
}
}
