/*
 * Turns XML into object graphs, with one reader class per element shape. Each reader's WE walks
 * sibling nodes, matches element or attribute local names, and writes parsed values into fields of
 * a target object. Leaf text is read by stepping into the element and taking Value, then converted
 * with Convert.ToBoolean, Convert.ToInt32 or a static D converter, and most such fields set a
 * companion flag once parsed. Nested elements are handed, over ReadSubtree, to another reader
 * obtained through its static UE with the element name, and the returned object is stored. Names a
 * reader does not match go to a base reader built in its constructor, giving chains such as HCC to
 * ZCC to QCC and MCC to XCC to FCC, and And, Or and Not hand their children back to the same
 * expression readers, so restrictions nest recursively.
 */
using System.Collections.Generic;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Reads permission entries into a YKY: ReadItems and PermissionLevel are handled here, and
	/// every other element, including one with a null local name, is passed to the GCC base reader
	/// with the same target.
	/// </summary>
	internal class NCC : BE<YKY>
	{
		/// <summary>
		/// Fallback reader for names this class does not match; it receives the same reader
		/// position and the same target.
		/// </summary>
		GCC baseReader;
		public NCC ( string name ) : base ( name )
		{
			// The base reader is fetched with a null name, so constructing an NCC also runs
			// GCC.UE.
			baseReader = GCC . UE ( null ) ;
		}

		/// <summary>
		/// Returns what ZE.R yields for name when that is non-null; otherwise it constructs a
		/// reader, passes it to ZE.Q and returns the new one. Every other UE in this file follows
		/// the same steps for its own type.
		/// </summary>
		public static NCC UE ( string name )
		{
			NCC instance = ZE . R < NCC > ( name ) ;
			if ( instance == null )
			{
				instance = new NCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		/// <summary>
		/// Fills target from the nodes starting at the reader's current position. The OE/AE call
		/// before the loop and the YE/AE call after each node make up the stepping pattern shared
		/// by every reader here, and the loop repeats while RE returns true.
		/// </summary>
		public override void WE ( XmlReader reader , YKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				// Only element and attribute nodes are matched by name; text, whitespace and end
				// tags fall straight through to the stepping calls below.
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string readItems;string permissionLevel;string localName;
					if ( ( localName = reader.LocalName ) != null )
					{
						if ( localName == "ReadItems" )
						{
							// An empty element such as <ReadItems/> has no text node, so M and its
							// DC flag are both left as they were; otherwise Read moves onto the
							// text node, and its Value is converted by FVC.D.
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								readItems = reader.Value ;
								target . M = FVC . D ( readItems ) ;
								// DC is set only on this path, so it marks that M came from the
								// XML rather than from whatever the target held before.
								target.DC = true ;
							}

						}
						else
						if ( localName == "PermissionLevel" )
						{
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								permissionLevel = reader.Value ;
								// PermissionLevel sets YC through XVC.D without any companion
								// flag, unlike ReadItems.
								target . YC = XVC . D ( permissionLevel ) ;
							}

						}
						else
						{
							baseReader . WE ( reader , target ) ;
						}
					}
					else
					{
						baseReader . WE ( reader , target ) ;
					}
				}
				// This YE check runs after every node, matched or not, and before RE is called for
				// the loop condition.
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads a flat set of folder-management fields into an OKY with no base reader; a local name
	/// outside the switch is ignored and only the stepping calls move past it.
	/// </summary>
	internal class ECC : BE<OKY>
	{
		public ECC ( string name ) : base ( name )
		{
		}

		public static ECC UE ( string name )
		{
			ECC instance = ZE . R < ECC > ( name ) ;
			if ( instance == null )
			{
				instance = new ECC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , OKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string canDelete;string canRenameOrMove;string mustDisplayComment;string hasQuota;string isManagedFoldersRoot;
					switch ( reader.LocalName )
					{
						// Booleans go through Convert.ToBoolean, which accepts "true" or "false"
						// in any letter case and throws FormatException on other text such as "1";
						// for <CanDelete>true</CanDelete>, D becomes true and then C is set.
						case "CanDelete" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								canDelete = reader.Value ;
								target . D = System.Convert.ToBoolean ( canDelete ) ;
								target.C = true ;
							}


							break;
						case "CanRenameOrMove" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								canRenameOrMove = reader.Value ;
								target . O = System.Convert.ToBoolean ( canRenameOrMove ) ;
								target.A = true ;
							}


							break;
						case "MustDisplayComment" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								mustDisplayComment = reader.Value ;
								target . T = System.Convert.ToBoolean ( mustDisplayComment ) ;
								target.J = true ;
							}


							break;
						case "HasQuota" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								hasQuota = reader.Value ;
								target . R = System.Convert.ToBoolean ( hasQuota ) ;
								target.Q = true ;
							}


							break;
						case "IsManagedFoldersRoot" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								isManagedFoldersRoot = reader.Value ;
								target . U = System.Convert.ToBoolean ( isManagedFoldersRoot ) ;
								target.L = true ;
							}


							break;
						// ManagedFolderId, Comment and HomePage are copied as raw strings and have
						// no companion flag.
						case "ManagedFolderId" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								string managedFolderId = reader.Value ;
								target . N = managedFolderId ;
							}


							break;
						case "Comment" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								string comment = reader.Value ;
								target . V = comment ;
							}


							break;
						// Convert.ToInt32 parses decimal text: "1024" gives Z = 1024 and then I =
						// true, while a value above 2147483647 throws OverflowException before
						// either field is written.
						case "StorageQuota" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								string storageQuota = reader.Value ;
								target . Z = System.Convert.ToInt32 ( storageQuota ) ;
								target.I = true ;
							}


							break;
						case "FolderSize" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								string folderSize = reader.Value ;
								// FolderSize follows the same Int32 path; its value goes to B and
								// its flag is M.
								target . B = System.Convert.ToInt32 ( folderSize ) ;
								target.M = true ;
							}


							break;
						
						case "HomePage" :
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								string homePage = reader.Value ;
								// On this OKY target DC holds a string, not a flag as on the YKY
								// and AKY targets.
								target . DC = homePage ;
							}


							break;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads an AKY: SharingEffectiveRights and PermissionSet are handled here, and every other
	/// name goes to the QCC base reader.
	/// </summary>
	internal class SCC : BE<AKY>
	{
		QCC baseReader;
		/// <summary>
		/// Holds the last PermissionSet reader fetched; it is fetched again through VCC.UE each
		/// time the element appears.
		/// </summary>
		VCC permissionSetReader;
		public SCC ( string name ) : base ( name )
		{
			// SCC and ZCC both take QCC.UE(null) as their fallback.
			baseReader = QCC . UE ( null ) ;
		}

		public static SCC UE ( string name )
		{
			SCC instance = ZE . R < SCC > ( name ) ;
			if ( instance == null )
			{
				instance = new SCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , AKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string effectiveRights;string localName;
					if ( ( localName = reader.LocalName ) != null )
					{
						if ( localName == "SharingEffectiveRights" )
						{
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								effectiveRights = reader.Value ;
								// Uses the same FVC.D conversion and DC flag that NCC applies to
								// ReadItems, here under a different element name.
								target . M = FVC . D ( effectiveRights ) ;
								target.DC = true ;
							}

						}
						else
						if ( localName == "PermissionSet" )
						{
							// The nested reader gets a ReadSubtree view bounded by the
							// PermissionSet element and returns the object stored in WC; TE is
							// then called on the outer reader with the element name.
							permissionSetReader = VCC . UE ( "PermissionSet" ) ;
							target . WC = permissionSetReader.WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "PermissionSet" ) ;

						}
						else
						{
							baseReader . WE ( reader , target ) ;
						}
					}
					else
					{
						baseReader . WE ( reader , target ) ;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads a TKY with two list-valued fields, Permissions and UnknownEntries; it has no base
	/// reader, so other names are skipped.
	/// </summary>
	internal class VCC : BE<TKY>
	{
		NCC permissionReader;
		public VCC ( string name ) : base ( name )
		{
		}

		public static VCC UE ( string name )
		{
			VCC instance = ZE . R < VCC > ( name ) ;
			if ( instance == null )
			{
				instance = new VCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , TKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					XmlReader permissionsReader;List<YKY> permissions;XmlReader entriesReader;List<string> entries;string entry;string localName;
					if ( ( localName = reader.LocalName ) != null )
					{
						if ( localName == "Permissions" )
						{
							// Children of Permissions are walked on a subtree reader while JE
							// returns true; each Permission child is parsed by NCC over its own
							// subtree and appended in document order. An empty Permissions element
							// still replaces D with a zero-length array.
							permissionsReader = reader . ReadSubtree ( ) ;
							permissions = new System.Collections.Generic.List<YKY> ( ) ;
							while ( JE ( permissionsReader ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									string childName = permissionsReader.LocalName ;
									if ( childName != null && childName == "Permission" )
									{
										permissionReader = NCC . UE ( "Permission" ) ;
										permissions.Add ( permissionReader.WE ( permissionsReader . ReadSubtree ( ) ) ) ;
										TE ( reader , "Permission" ) ;
									}
								}
								// AE is applied to the subtree reader after every child, whether
								// or not the child matched.
								AE ( permissionsReader ) ;
							}
							target . D = permissions . ToArray ( ) ;

						}
						else
						if ( localName == "UnknownEntries" )
						{
							// For each UnknownEntry child, Read steps onto its text node and the
							// Value is appended in document order; C is replaced with the array
							// even when no child matched.
							entriesReader = reader . ReadSubtree ( ) ;
							entries = new System.Collections.Generic.List<string> ( ) ;
							while ( JE ( entriesReader ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									string entryName;
									if ( ( entryName = entriesReader.LocalName ) != null )
									{
										if ( entryName == "UnknownEntry" )
										{
											entriesReader.Read ( ) ;
											entry = entriesReader.Value ;
											entries.Add ( entry ) ;
										}
									}
								}
								AE ( entriesReader ) ;
							}
							target . C = entries . ToArray ( ) ;
						}
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads a JKY: PermissionSet and UnreadCount are handled here, and all other names fall
	/// through to the QCC base reader, the same one SCC uses.
	/// </summary>
	internal class ZCC : BE<JKY>
	{
		QCC baseReader;
		VCC permissionSetReader;
		public ZCC ( string name ) : base ( name )
		{
			baseReader = QCC . UE ( null ) ;
		}

		public static ZCC UE ( string name )
		{
			ZCC instance = ZE . R < ZCC > ( name ) ;
			if ( instance == null )
			{
				instance = new ZCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , JKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			// Same loop as the other readers, with RE called directly in the while condition.
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string unreadCount;string localName;
					if ( ( localName = reader.LocalName ) != null )
					{
						if ( localName == "PermissionSet" )
						{
							permissionSetReader = VCC . UE ( "PermissionSet" ) ;
							target . WC = permissionSetReader.WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "PermissionSet" ) ;

						}
						else
						if ( localName == "UnreadCount" )
						{
							// UnreadCount "5" gives YC = 5 and then OC = true; an empty element
							// leaves both unchanged, and non-numeric text throws FormatException.
							if ( ! reader . IsEmptyElement )
							{
								reader . Read ( ) ;
								unreadCount = reader.Value ;
								target . YC = System.Convert.ToInt32 ( unreadCount ) ;
								target.OC = true ;
							}

						}
						else
						{
							baseReader . WE ( reader , target ) ;
						}
					}
					else
					{
						baseReader . WE ( reader , target ) ;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
			}
			while ( RE ( reader ) ) ;
		}
	}

	/// <summary>
	/// Reads an RKY by sending every element or attribute node to the ZCC reader; it matches no
	/// names of its own.
	/// </summary>
	internal class HCC : BE<RKY>
	{
		ZCC baseReader;
		public HCC ( string name ) : base ( name )
		{
			baseReader = ZCC . UE ( null ) ;
		}

		public static HCC UE ( string name )
		{
			HCC instance = ZE . R < HCC > ( name ) ;
			if ( instance == null )
			{
				instance = new HCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , RKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					// The cast to JKY lets ZCC fill PermissionSet, UnreadCount and the QCC-handled
					// fields on this same object.
					baseReader . WE ( reader , (JKY)target ) ;
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
			}
			while ( RE ( reader ) ) ;
		}
	}

	/// <summary>
	/// Reads a QKY: only SearchParameters is handled here, parsed by ICC into AC, and everything
	/// else is passed, cast to JKY, to the ZCC reader.
	/// </summary>
	internal class PCC : BE<QKY>
	{
		ZCC baseReader;
		ICC searchParametersReader;
		public PCC ( string name ) : base ( name )
		{
			baseReader = ZCC . UE ( null ) ;
		}

		public static PCC UE ( string name )
		{
			PCC instance = ZE . R < PCC > ( name ) ;
			if ( instance == null )
			{
				instance = new PCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , QKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = ( reader.LocalName ) ;
					if ( localName != null && localName == "SearchParameters" )
					{
						searchParametersReader = ICC . UE ( "SearchParameters" ) ;
						target . AC = searchParametersReader.WE ( reader . ReadSubtree ( ) ) ;
						TE ( reader , "SearchParameters" ) ;

					}
					else
					{
						// A QKY therefore also picks up everything ZCC reads, including
						// PermissionSet and UnreadCount.
						baseReader . WE ( reader , (JKY)target ) ;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads a KKY from Restriction, BaseFolderIds and Traversal; it has no base reader, so other
	/// names are skipped.
	/// </summary>
	internal class ICC : BE<KKY>
	{
		BCC restrictionReader;
		GZ distinguishedFolderIdReader;
		KZ folderIdReader;
		public ICC ( string name ) : base ( name )
		{
		}

		public static ICC UE ( string name )
		{
			ICC instance = ZE . R < ICC > ( name ) ;
			if ( instance == null )
			{
				instance = new ICC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , KKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					XmlReader folderIdsReader;List<XDY> folderIds;string traversal;string localName;
					if ( ( localName = reader.LocalName ) != null )
					{
						if ( localName == "Restriction" )
						{
							restrictionReader = BCC . UE ( "Restriction" ) ;
							// The restriction tree is parsed by BCC over the Restriction subtree,
							// and its result replaces D.
							target . D = restrictionReader.WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "Restriction" ) ;

						}
						else
						if ( localName == "BaseFolderIds" )
						{
							// BaseFolderIds may mix DistinguishedFolderId and FolderId children.
							// Each is parsed by its own reader, cast to XDY and appended, so C
							// keeps the order the ids appeared in; children with any other name
							// are passed over, and an empty container yields a zero-length array.
							folderIdsReader = reader . ReadSubtree ( ) ;
							folderIds = new System.Collections.Generic.List<XDY> ( ) ;
							while ( JE ( folderIdsReader ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									string childName;
									if ( ( childName = folderIdsReader.LocalName ) != null )
									{
										if ( childName == "DistinguishedFolderId" )
										{
											distinguishedFolderIdReader = GZ . UE ( "DistinguishedFolderId" ) ;
											folderIds.Add ( ( XDY ) distinguishedFolderIdReader.WE ( folderIdsReader . ReadSubtree ( ) ) ) ;
											TE ( reader , "DistinguishedFolderId" ) ;
										}
										else
										{
											if ( childName == "FolderId" )
											{
												folderIdReader = KZ . UE ( "FolderId" ) ;
												folderIds.Add ( ( XDY ) folderIdReader.WE ( folderIdsReader . ReadSubtree ( ) ) ) ;
												TE ( reader , "FolderId" ) ;
											}
										}
									}
								}
								AE ( folderIdsReader ) ;
							}
							target . C = folderIds . ToArray ( ) ;

						}
						else
						if ( localName == "Traversal" )
						{
							// Traversal is read with ReadContentAsString on the current node
							// rather than with the Read-then-Value pattern, converted by CZC.D
							// into O, and A marks it as set.
							traversal = reader . ReadContentAsString ( ) ;
							target . O = CZC . D ( traversal ) ;
							target.A = true ;
						}
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads a UKY whose D holds a single expression; each recognized child element is parsed by
	/// its own reader over ReadSubtree and assigned to D.
	/// </summary>
	internal class BCC : BE<UKY>
	{
		NWC orReader;
		JWC isEqualToReader;
		WWC notReader;
		GWC isGreaterThanReader;
		FCC searchExpressionReader;
		UWC isGreaterThanOrEqualToReader;
		LWC isNotEqualToReader;
		MCC andReader;
		DWC containsReader;
		YWC excludesReader;
		AWC existsReader;
		KWC isLessThanReader;
		QWC isLessThanOrEqualToReader;
		public BCC ( string name ) : base ( name )
		{
		}

		public static BCC UE ( string name )
		{
			BCC instance = ZE . R < BCC > ( name ) ;
			if ( instance == null )
			{
				instance = new BCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , UKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string localName;
					if ((localName = reader.LocalName) != null)
					{
						// Every case writes D, so when several expression elements are siblings
						// only the last one read stays: an IsEqualTo followed by an Exists leaves
						// D holding the Exists result. Unlisted names are ignored because there is
						// no default case.
						switch (localName)
						{
							case "Or":
								orReader = NWC . UE ( "Or" ) ;
								target . D = orReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Or" ) ;


								break;
							case "IsEqualTo":
								isEqualToReader = JWC . UE ( "IsEqualTo" ) ;
								target . D = isEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsEqualTo" ) ;


								break;
							case "Not":
								notReader = WWC . UE ( "Not" ) ;
								target . D = notReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Not" ) ;


								break;
							case "IsGreaterThan":
								isGreaterThanReader = GWC . UE ( "IsGreaterThan" ) ;
								target . D = isGreaterThanReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsGreaterThan" ) ;


								break;
							case "IsGreaterThanOrEqualTo":
								isGreaterThanOrEqualToReader = UWC . UE ( "IsGreaterThanOrEqualTo" ) ;
								target . D = isGreaterThanOrEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsGreaterThanOrEqualTo" ) ;


								break;
							case "IsNotEqualTo":
								isNotEqualToReader = LWC . UE ( "IsNotEqualTo" ) ;
								target . D = isNotEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsNotEqualTo" ) ;


								break;
							case "And":
								andReader = MCC . UE ( "And" ) ;
								target . D = andReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "And" ) ;


								break;
							case "Contains":
								containsReader = DWC . UE ( "Contains" ) ;
								target . D = containsReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Contains" ) ;


								break;
							case "Excludes":
								excludesReader = YWC . UE ( "Excludes" ) ;
								target . D = excludesReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Excludes" ) ;


								break;
							case "Exists":
								existsReader = AWC . UE ( "Exists" ) ;
								target . D = existsReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Exists" ) ;


								break;
							case "IsLessThan":
								isLessThanReader = KWC . UE ( "IsLessThan" ) ;
								target . D = isLessThanReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsLessThan" ) ;


								break;
							case "IsLessThanOrEqualTo":
								isLessThanOrEqualToReader = QWC . UE ( "IsLessThanOrEqualTo" ) ;
								target . D = isLessThanOrEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsLessThanOrEqualTo" ) ;

								break;
						}
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Fallback reader for the expression readers; its WE takes a GKY but matches no names, so it
	/// only runs the shared stepping calls and writes nothing to the target, and names delegated to
	/// it are not stored.
	/// </summary>
	internal class FCC : HE
	{
		public FCC ( string name ) : base ( name )
		{
		}

		public static FCC UE ( string name )
		{
			FCC instance = ZE . R < FCC > ( name ) ;
			if ( instance == null )
			{
				instance = new FCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public void WE ( XmlReader reader , GKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			do
			{
				if ( YE )
				{
					AE ( reader ) ;
				}
			}
			while ( RE ( reader ) ) ;
		}
	}

	/// <summary>
	/// Collects child expressions into an LKY's D array; MCC uses it as its base reader, and names
	/// outside its switch go to FCC.
	/// </summary>
	internal class XCC : HE
	{
		FCC baseReader;
		YWC excludesReader;
		LWC isNotEqualToReader;
		QWC isLessThanOrEqualToReader;
		JWC isEqualToReader;
		GWC isGreaterThanReader;
		WWC notReader;
		NWC orReader;
		FCC searchExpressionReader;
		UWC isGreaterThanOrEqualToReader;
		KWC isLessThanReader;
		MCC andReader;
		DWC containsReader;
		AWC existsReader;
		public XCC ( string name ) : base ( name )
		{
			baseReader = FCC . UE ( null ) ;
		}

		public static XCC UE ( string name )
		{
			XCC instance = ZE . R < XCC > ( name ) ;
			if ( instance == null )
			{
				instance = new XCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public void WE ( XmlReader reader , LKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			List<GKY> expressions;
			// Existing entries in target.D are kept and new ones appended: a target already
			// holding one expression that then meets an IsEqualTo and a Contains ends with three
			// entries, in that order.
			if ( target.D == null )
			{
				expressions = new System.Collections.Generic.List<GKY> ( ) ;
			}
			else
			{
				expressions = new System.Collections.Generic.List<GKY> ( target.D );
			}

			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string localName;
					if ((localName = reader.LocalName) != null)
					{
						switch (localName)
						{
							// SearchExpression is matched and skipped, so it never reaches the FCC
							// base reader.
							case "SearchExpression":
								break;
							case "Excludes":
								excludesReader = YWC . UE ( "Excludes" ) ;
								expressions.Add ( ( GKY ) excludesReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "Excludes" ) ;


								break;
							case "IsNotEqualTo":
								isNotEqualToReader = LWC . UE ( "IsNotEqualTo" ) ;
								expressions.Add ( ( GKY ) isNotEqualToReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "IsNotEqualTo" ) ;


								break;
							case "IsLessThanOrEqualTo":
								isLessThanOrEqualToReader = QWC . UE ( "IsLessThanOrEqualTo" ) ;
								expressions.Add ( ( GKY ) isLessThanOrEqualToReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "IsLessThanOrEqualTo" ) ;


								break;
							case "IsEqualTo":
								isEqualToReader = JWC . UE ( "IsEqualTo" ) ;
								expressions.Add ( ( GKY ) isEqualToReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "IsEqualTo" ) ;


								break;
							case "IsGreaterThan":
								isGreaterThanReader = GWC . UE ( "IsGreaterThan" ) ;
								expressions.Add ( ( GKY ) isGreaterThanReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "IsGreaterThan" ) ;


								break;
							case "Not":
								notReader = WWC . UE ( "Not" ) ;
								expressions.Add ( ( GKY ) notReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "Not" ) ;


								break;
							case "Or":
								orReader = NWC . UE ( "Or" ) ;
								expressions.Add ( ( GKY ) orReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "Or" ) ;


								break;
							case "IsGreaterThanOrEqualTo":
								isGreaterThanOrEqualToReader = UWC . UE ( "IsGreaterThanOrEqualTo" ) ;
								expressions.Add ( ( GKY ) isGreaterThanOrEqualToReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "IsGreaterThanOrEqualTo" ) ;


								break;
							case "IsLessThan":
								isLessThanReader = KWC . UE ( "IsLessThan" ) ;
								expressions.Add ( ( GKY ) isLessThanReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "IsLessThan" ) ;


								break;
							case "And":
								andReader = MCC . UE ( "And" ) ;
								expressions.Add ( ( GKY ) andReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "And" ) ;


								break;
							case "Contains":
								containsReader = DWC . UE ( "Contains" ) ;
								expressions.Add ( ( GKY ) containsReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "Contains" ) ;


								break;
							case "Exists":
								existsReader = AWC . UE ( "Exists" ) ;
								expressions.Add ( ( GKY ) existsReader.WE ( reader . ReadSubtree ( ) ) ) ;
								TE ( reader , "Exists" ) ;

								break;
							default:
								baseReader . WE ( reader , target ) ;
								break;
						}
					}
					else
					{
						baseReader . WE ( reader , target ) ;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
			// D is replaced only after the loop finishes, so if a nested reader throws, target.D
			// keeps the value it had before the call.
			target . D = expressions . ToArray ( ) ;
		}
	}

	/// <summary>
	/// Reads an NKY by passing each element or attribute node, with the same target, to the XCC
	/// reader, so the children of an And element become entries of its D array.
	/// </summary>
	internal class MCC : BE<NKY>
	{
		XCC baseReader;
		public MCC ( string name ) : base ( name )
		{
			baseReader = XCC . UE ( null ) ;
		}

		public static MCC UE ( string name )
		{
			MCC instance = ZE . R < MCC > ( name ) ;
			if ( instance == null )
			{
				instance = new MCC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , NKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					baseReader . WE ( reader , target ) ;
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads an EKY: one of three field-URI elements into C, a Constant into O, and two enumerated
	/// options with flags; other names go to FCC.
	/// </summary>
	internal class DWC : BE<EKY>
	{
		FCC baseReader;
		XV extendedFieldUriReader;
		DZ indexedFieldUriReader;
		CZ fieldUriReader;
		CWC constantReader;
		public DWC ( string name ) : base ( name )
		{
			// DWC, WWC and XCC each fetch FCC with a null name as their fallback.
			baseReader = FCC . UE ( null ) ;
		}

		public static DWC UE ( string name )
		{
			DWC instance = ZE . R < DWC > ( name ) ;
			if ( instance == null )
			{
				instance = new DWC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , EKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					// The three field-URI cases all write C, so the last of them in the XML wins.
					switch ( reader.LocalName )
					{
						case "ExtendedFieldURI":
							extendedFieldUriReader = XV . UE ( "ExtendedFieldURI" ) ;
							target . C = extendedFieldUriReader . WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "ExtendedFieldURI" ) ;

							break;
						case "IndexedFieldURI":
							indexedFieldUriReader = DZ . UE ( "IndexedFieldURI" ) ;
							target . C = indexedFieldUriReader . WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "IndexedFieldURI" ) ;

							break;
						case "FieldURI":
							fieldUriReader = CZ . UE ( "FieldURI" ) ;
							target . C = fieldUriReader . WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "FieldURI" ) ;

							break;
						case "Constant":
							// The Constant subtree is parsed by CWC, which takes its Value.
							constantReader = CWC . UE ( "Constant" ) ;
							target . O = constantReader . WE ( reader . ReadSubtree ( ) ) ;
							TE ( reader , "Constant" ) ;


							break;
						case "ContainmentMode":
							// ContainmentMode and ContainmentComparison are read with
							// ReadContentAsString and converted by MVC.D and DZC.D; T and R are
							// set only after their conversions, so if a conversion throws, its
							// flag is not set.
							string containmentMode = reader . ReadContentAsString ( ) ;
							target . A = MVC . D ( containmentMode ) ;
							target.T = true ;

							break;
						case "ContainmentComparison":
							string containmentComparison = reader . ReadContentAsString ( ) ;
							target . J = DZC . D ( containmentComparison ) ;
							target.R = true ;


							break;
						default:
							baseReader . WE ( reader , target ) ;
							break;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
			}
			while ( RE ( reader ) ) ;
		}
	}

	/// <summary>
	/// Reads an SKY, taking D from a node named Value through ReadContentAsString; other names are
	/// skipped.
	/// </summary>
	internal class CWC : BE<SKY>
	{
		public CWC ( string name ) : base ( name )
		{
		}

		public static CWC UE ( string name )
		{
			CWC instance = ZE . R < CWC > ( name ) ;
			if ( instance == null )
			{
				instance = new CWC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , SKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string localName;
					if ((localName = reader.LocalName) != null)
					{
						if ( localName == "Value" )
						{
							target . D = reader . ReadContentAsString ( ) ;
						}
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}

	/// <summary>
	/// Reads a VKY holding one negated expression in C; like BCC it keeps only the last expression
	/// child, and unlisted names go to the FCC base reader.
	/// </summary>
	internal class WWC : BE<VKY>
	{
		FCC baseReader;
		JWC isEqualToReader;
		NWC orReader;
		FCC searchExpressionReader;
		DWC containsReader;
		MCC andReader;
		GWC isGreaterThanReader;
		WWC notReader;
		YWC excludesReader;
		AWC existsReader;
		UWC isGreaterThanOrEqualToReader;
		KWC isLessThanReader;
		QWC isLessThanOrEqualToReader;
		LWC isNotEqualToReader;
		public WWC ( string name ) : base ( name )
		{
			baseReader = FCC . UE ( null ) ;
		}

		public static WWC UE ( string name )
		{
			WWC instance = ZE . R < WWC > ( name ) ;
			if ( instance == null )
			{
				instance = new WWC ( name ) ;
				ZE . Q ( instance ) ;
			}
			return instance ;
		}

		public override void WE ( XmlReader reader , VKY target )
		{
			if ( OE ( reader ) )
			{
				AE ( reader ) ;
			}
			bool more;
			do
			{
				if ( reader.NodeType == XmlNodeType.Element ||
				    reader.NodeType == XmlNodeType.Attribute )
				{
					string localName;
					if ((localName = reader.LocalName) != null)
					{
						switch (localName)
						{
							// SearchExpression is consumed here instead of reaching the base
							// reader.
							case "SearchExpression":
								break;
							case "IsEqualTo":
								isEqualToReader = JWC . UE ( "IsEqualTo" ) ;
								target . C = isEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsEqualTo" ) ;


								break;
							case "Or":
								orReader = NWC . UE ( "Or" ) ;
								target . C = orReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Or" ) ;


								break;
							case "Contains":
								containsReader = DWC . UE ( "Contains" ) ;
								target . C = containsReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Contains" ) ;


								break;
							case "And":
								andReader = MCC . UE ( "And" ) ;
								target . C = andReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "And" ) ;


								break;
							case "IsGreaterThan":
								isGreaterThanReader = GWC . UE ( "IsGreaterThan" ) ;
								target . C = isGreaterThanReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsGreaterThan" ) ;


								break;
							case "Not":
								// Not can nest inside Not: WWC.UE is called here for the inner
								// element, and its result lands in this target's C.
								notReader = WWC . UE ( "Not" ) ;
								target . C = notReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Not" ) ;


								break;
							case "Excludes":
								excludesReader = YWC . UE ( "Excludes" ) ;
								target . C = excludesReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Excludes" ) ;


								break;
							case "Exists":
								existsReader = AWC . UE ( "Exists" ) ;
								target . C = existsReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "Exists" ) ;


								break;
							case "IsGreaterThanOrEqualTo":
								isGreaterThanOrEqualToReader = UWC . UE ( "IsGreaterThanOrEqualTo" ) ;
								target . C = isGreaterThanOrEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsGreaterThanOrEqualTo" ) ;


								break;
							case "IsLessThan":
								isLessThanReader = KWC . UE ( "IsLessThan" ) ;
								target . C = isLessThanReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsLessThan" ) ;


								break;
							case "IsLessThanOrEqualTo":
								isLessThanOrEqualToReader = QWC . UE ( "IsLessThanOrEqualTo" ) ;
								target . C = isLessThanOrEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsLessThanOrEqualTo" ) ;


								break;
							case "IsNotEqualTo":
								isNotEqualToReader = LWC . UE ( "IsNotEqualTo" ) ;
								target . C = isNotEqualToReader.WE ( reader . ReadSubtree ( ) ) ;
								TE ( reader , "IsNotEqualTo" ) ;

								break;
							default:
								baseReader . WE ( reader , target ) ;
								break;
						}
					}
					else
					{
						baseReader . WE ( reader , target ) ;
					}
				}
				if ( YE )
				{
					AE ( reader ) ;
				}
				more = RE ( reader ) ;
			}
			while ( more ) ;
		}
	}
}
