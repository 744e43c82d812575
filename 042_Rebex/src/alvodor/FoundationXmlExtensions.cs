/*
 * Turns folder-related XML read from an XmlReader into objects, one reader class per object shape,
 * each switching on the local name of every element or attribute node it visits. Every class has a
 * static accessor that asks nddso.peips for an instance registered under the given name, and on a
 * null result constructs one and registers it with nddso.qovip. Nested elements go to another
 * reader through vccpr on a ReadSubtree of the current node, followed by uugem with the element
 * name. Derived shapes handle their own elements and send the rest, with the same target object,
 * to a base reader (cbcip.ldrjm, zojag.oufdw or ktcnu.uyzam), so one object is filled by a chain
 * of readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Shared folder element handling used by several folder readers; it exposes ldrjm rather than
	/// overriding uyzam, so it is only reached from other readers' default branches.
	/// </summary>
	class cbcip : hzbur
	{
		/// <summary>
		/// Like the four fields below, reassigned each time its element is met, so it only holds
		/// the sub-reader used most recently.
		/// </summary>
		nnaxe folderIdReader;
		kgncg extendedPropertyReader;
		lavvz managedFolderInformationReader;
		xwlgh effectiveRightsReader;
		rhkur retentionTagReader;
		/// <summary>
		/// Returns the registered cbcip for dname, creating and registering it on the first call;
		/// the folder readers below call it with null and keep the result.
		/// </summary>
		static public cbcip qcyvn(string dname)
		{
			cbcip ret = nddso.peips<cbcip>(dname);
			if (ret == null)
			{
				ret = (new cbcip(dname));
				nddso.qovip(ret);
			}
			return ret;
		}

		public cbcip(string dname) : base(dname)
		{
		}

		/// <summary>
		/// Fills the common folder properties of __newObject from the current node onward;
		/// unmatched names are ignored, so derived readers' own elements pass through without
		/// effect.
		/// </summary>
		public void ldrjm(XmlReader reader, ukggp __newObject)
		{
			// Same entry step and do-while shape as every reader here; the body runs at least
			// once, so the node the reader sits on at entry is examined before ovvrv is consulted.
			if (qqgqu(reader)) uzcoh(reader);
			// The list starts from the object's existing tziet, so extended properties already
			// read are kept; e.g. a first call on [] adds p1 and stores [p1], a later call copies
			// [p1], adds p2 and stores [p1, p2].
			List<smwix> extendedProperties;
			if (__newObject.tziet == null) extendedProperties = new List<smwix>();
			else extendedProperties = new List<smwix>(__newObject.tziet);
			do
			{
				// Attribute nodes are dispatched by LocalName just like elements, so an attribute
				// with one of these names takes the same path.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderId":
							folderIdReader = nnaxe.qzfuq("FolderId");
							// ReadSubtree hands the sub-reader only this element and its
							// descendants; uugem is then called with the same element name.
							__newObject.zpzpe = folderIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "FolderId");
							break;
						case "ParentFolderId":
							// The same nnaxe reader type serves FolderId and ParentFolderId,
							// fetched under different registration names and stored in different
							// fields.
							folderIdReader = nnaxe.qzfuq("ParentFolderId");
							__newObject.ncodg = folderIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ParentFolderId");
							break;
						case "FolderClass":
							// An empty element such as <FolderClass/> has no text child, so the
							// property keeps its previous value.
							if (reader.IsEmptyElement) break;
							// Read steps onto the child node, whose Value is the element's text.
							reader.Read();
							string folderClass = reader.Value;
							__newObject.nxlcv = folderClass;
							break;
						case "DisplayName":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string displayName = reader.Value;
							__newObject.peusp = displayName;
							break;
						case "TotalCount":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string totalCount = reader.Value;
							// Convert.ToInt32 throws FormatException on non-numeric text and
							// OverflowException past the Int32 range; "42" gives 42, and dmzqz is
							// set with it.
							__newObject.bhfid = Convert.ToInt32(totalCount);
							__newObject.dmzqz = true;
							break;
						case "ChildFolderCount":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string childFolderCount = reader.Value;
							__newObject.vkozn = Convert.ToInt32(childFolderCount);
							__newObject.fkwcl = true;
							break;
						case "ExtendedProperty":
							extendedPropertyReader = kgncg.esluz("ExtendedProperty");
							// Each ExtendedProperty element appends one result, so repeated
							// elements all end up in tziet.
							extendedProperties.Add(extendedPropertyReader.vccpr(reader.ReadSubtree()));
							uugem(reader, "ExtendedProperty");
							break;
						case "ManagedFolderInformation":
							managedFolderInformationReader = lavvz.bktyy("ManagedFolderInformation");
							__newObject.sipjx = managedFolderInformationReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ManagedFolderInformation");
							break;
						case "EffectiveRights":
							effectiveRightsReader = xwlgh.wudnv("EffectiveRights");
							__newObject.gmsry = effectiveRightsReader.vccpr(reader.ReadSubtree());
							uugem(reader, "EffectiveRights");
							break;
						case "DistinguishedFolderId":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string distinguishedFolderId = reader.Value;
							// The text is converted by vcowg.dfdak; giqqx is set together with
							// ptyaf.
							__newObject.ptyaf = vcowg.dfdak(distinguishedFolderId);
							__newObject.giqqx = true;
							break;
						case "PolicyTag":
							retentionTagReader = rhkur.jamjl("PolicyTag");
							__newObject.jrptq = retentionTagReader.vccpr(reader.ReadSubtree());
							uugem(reader, "PolicyTag");
							break;
						case "ArchiveTag":
							// PolicyTag and ArchiveTag share the rhkur reader type but go into
							// separate fields.
							retentionTagReader = rhkur.jamjl("ArchiveTag");
							__newObject.lmriw = retentionTagReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ArchiveTag");
							break;
					}
				}
				// When the ibdvv field is true, uzcoh is applied after each visited node.
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
			// Written back only after the loop ends, so if a conversion throws earlier, properties
			// collected in this call are not stored.
			__newObject.tziet = extendedProperties.ToArray();
		}
	}
	/// <summary>
	/// Reader for ofaex that adds sharing rights and a permission set on top of the cbcip folder
	/// fields; ofaex is passed to ldrjm where a ukggp is expected.
	/// </summary>
	class tqoys : loqhh<ofaex>
	{
		cbcip folderReader;
		iqnrw permissionSetReader;
		static public tqoys ulfcs(string dname)
		{
			tqoys ret = nddso.peips<tqoys>(dname);
			if (ret == null)
			{
				ret = (new tqoys(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public tqoys(string dname) : base(dname)
		{
			// The folder reader is fetched once, by null name, at construction, while the
			// permission set reader is looked up per element.
			folderReader = cbcip.qcyvn(null);
		}

		public override void uyzam(XmlReader reader, ofaex __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						
						case "SharingEffectiveRights":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string sharingEffectiveRights = reader.Value;
							// Converted by naphp.sufan, the same converter nseus uses for
							// ReadItems; dxfzr is set with it.
							__newObject.goxer = naphp.sufan(sharingEffectiveRights);
							__newObject.dxfzr = true;
							break;
						case "PermissionSet":
							permissionSetReader = iqnrw.nopvn("PermissionSet");
							// Permission sets on this shape are read by iqnrw, whereas tchqv uses
							// uptvh.
							__newObject.supac = permissionSetReader.vccpr(reader.ReadSubtree());
							uugem(reader, "PermissionSet");
							break;
						default:
							// Every other name, known or not, is handed to cbcip.ldrjm with the
							// same reader and object, so common folder fields and extended
							// properties land on this object.
							folderReader.ldrjm(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Reads svxvs: a list of calendar permissions and a list of unknown entry strings, each from
	/// its own container element.
	/// </summary>
	class iqnrw : loqhh<svxvs>
	{
		nseus calendarPermissionReader;
		static public iqnrw nopvn(string dname)
		{
			iqnrw ret = nddso.peips<iqnrw>(dname);
			if (ret == null)
			{
				ret = (new iqnrw(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public iqnrw(string dname) : base(dname)
		{
		}

		public override void uyzam(XmlReader reader, svxvs __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CalendarPermissions":
							// The container is walked through a subtree reader advanced by stmtu,
							// and uzcoh is applied to it after each step.
							XmlReader permissionsReader = reader.ReadSubtree();
							List<wofyc> calendarPermissions = new List<wofyc>();
							while (stmtu(permissionsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (permissionsReader.LocalName)
									{
									case "CalendarPermission":

										// Each CalendarPermission child is read by nseus from its
										// own subtree.
										calendarPermissionReader = nseus.hlxtm("CalendarPermission");
										calendarPermissions.Add(calendarPermissionReader.vccpr(permissionsReader.ReadSubtree()));
										uugem(reader, "CalendarPermission");
										break;
									}
								}
								uzcoh(permissionsReader);
							}
							// Replaces xzovd rather than merging with it; a container with no
							// matching children yields an empty array, not null.
							__newObject.xzovd = calendarPermissions.ToArray();
							break;
						case "UnknownEntries":
							// Same walk as CalendarPermissions, but each UnknownEntry contributes
							// its text value as a string.
							XmlReader entriesReader = reader.ReadSubtree();
							List<string> unknownEntries = new List<string>();
							while (stmtu(entriesReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (entriesReader.LocalName)
									{
									case "UnknownEntry":

                                        entriesReader.Read();
                                        string unknownEntry = entriesReader.Value;
										unknownEntries.Add(unknownEntry);
										break;
									}
								}
								uzcoh(entriesReader);
							}
							// Like xzovd, zgahv is replaced on each UnknownEntries container.
							__newObject.zgahv = unknownEntries.ToArray();
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Base permission fields shared by the calendar and plain permission readers, reached through
	/// oufdw from their default branches.
	/// </summary>
	class zojag : hzbur
	{
 		zozyc userIdReader;
		static public zojag iyybw(string dname)
		{
			zojag ret = nddso.peips<zojag>(dname);
			if (ret == null)
			{
				ret = (new zojag(dname));
				nddso.qovip(ret);
			}
			return ret;
		}

		public zojag(string dname) : base(dname)
		{
		}

		/// <summary>
		/// Fills edpbl, which nseus and tzhqv pass in as wofyc and ucmyt objects.
		/// </summary>
		public void oufdw(XmlReader reader, edpbl __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserId":
							userIdReader = zozyc.anyhr("UserId");
							// The user identity is read by zozyc from the element's subtree.
							__newObject.xcqrj = userIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "UserId");
							break;
						case "CanCreateItems":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string canCreateItems = reader.Value;
							// Convert.ToBoolean accepts "true" or "false" in any case with
							// surrounding whitespace, and throws FormatException for other text
							// such as "1"; gydeh is set with the value.
							__newObject.sfgsl = Convert.ToBoolean(canCreateItems);
							__newObject.gydeh = true;
							break;
						case "CanCreateSubFolders":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string canCreateSubFolders = reader.Value;
							__newObject.vluku = Convert.ToBoolean(canCreateSubFolders);
							__newObject.hqzaw = true;
							break;
						case "IsFolderOwner":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isFolderOwner = reader.Value;
							__newObject.pergy = Convert.ToBoolean(isFolderOwner);
							__newObject.rurqr = true;
							break;
						case "IsFolderVisible":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isFolderVisible = reader.Value;
							__newObject.bwnxu = Convert.ToBoolean(isFolderVisible);
							__newObject.ibefy = true;
							break;
						case "IsFolderContact":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isFolderContact = reader.Value;
							__newObject.ejvkc = Convert.ToBoolean(isFolderContact);
							__newObject.qorkc = true;
							break;
						case "EditItems":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string editItems = reader.Value;
							// Edit rights are converted by gyvhm.dxdpv, the same converter as
							// DeleteItems below.
							__newObject.jshph = gyvhm.dxdpv(editItems);
							__newObject.oceos = true;
							break;
						case "DeleteItems":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string deleteItems = reader.Value;
							__newObject.ldklp = gyvhm.dxdpv(deleteItems);
							__newObject.ipcge = true;
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Calendar permission reader: handles ReadItems and CalendarPermissionLevel itself and passes
	/// all other names to zojag.oufdw.
	/// </summary>
	class nseus : loqhh<wofyc>
	{
		zojag basePermissionReader;
		static public nseus hlxtm(string dname)
		{
			nseus ret = nddso.peips<nseus>(dname);
			if (ret == null)
			{
				ret = (new nseus(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public nseus(string dname) : base(dname)
		{
			// Base reader fetched once by null name, mirroring the folder readers' pattern.
			basePermissionReader = zojag.iyybw(null);
		}

		public override void uyzam(XmlReader reader, wofyc __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						
						case "ReadItems":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string readItems = reader.Value;
							// naphp.sufan converts this text; tlmfe is set with it.
							__newObject.kglpj = naphp.sufan(readItems);
							__newObject.tlmfe = true;
							break;
						case "CalendarPermissionLevel":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string permissionLevel = reader.Value;
							// pormq.iugyh converts the level; unlike ReadItems, no companion flag
							// is assigned here.
							__newObject.zfxtt =pormq.iugyh(permissionLevel);
							break;
						default:
							basePermissionReader.oufdw(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Plain permission reader with the same shape as nseus, but using ghtjl.khjaf for ReadItems
	/// and lberp.zukne for PermissionLevel.
	/// </summary>
	class tzhqv : loqhh<ucmyt>
	{
		zojag basePermissionReader;
		static public tzhqv zcfhk(string dname)
		{
			tzhqv ret = nddso.peips<tzhqv>(dname);
			if (ret == null)
			{
				ret = (new tzhqv(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public tzhqv(string dname) : base(dname)
		{
			basePermissionReader = zojag.iyybw(null);
		}

		public override void uyzam(XmlReader reader, ucmyt __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						
						case "ReadItems":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string readItems = reader.Value;
							// glhox is converted by ghtjl.khjaf, the same converter tchqv uses for
							// SharingEffectiveRights; jxmlv is set with it.
							__newObject.glhox = ghtjl.khjaf(readItems);
							__newObject.jxmlv = true;
							break;
						case "PermissionLevel":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string permissionLevel = reader.Value;
							__newObject.dznnb = lberp.zukne(permissionLevel);
							break;
						default:
							basePermissionReader.oufdw(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads the managed folder information block that cbcip stores in sipjx; every value is a
	/// scalar, so no sub-readers are needed.
	/// </summary>
	class lavvz : loqhh<eedkx>
	{
		static public lavvz bktyy(string dname)
		{
			lavvz ret = nddso.peips<lavvz>(dname);
			if (ret == null)
			{
				ret = (new lavvz(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public lavvz(string dname) : base(dname)
		{
		}

		public override void uyzam(XmlReader reader, eedkx __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CanDelete":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string canDelete = reader.Value;
							// Like the other boolean cases here, a value Convert.ToBoolean cannot
							// parse throws FormatException and ends the read.
							__newObject.zidrt = Convert.ToBoolean(canDelete);
							__newObject.zqahs = true;
							break;
						case "CanRenameOrMove":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string canRenameOrMove = reader.Value;
							__newObject.gnkep = Convert.ToBoolean(canRenameOrMove);
							__newObject.fxbfi = true;
							break;
						case "MustDisplayComment":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string mustDisplayComment = reader.Value;
							__newObject.vfejp = Convert.ToBoolean(mustDisplayComment);
							__newObject.jpdmk = true;
							break;
						case "HasQuota":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string hasQuota = reader.Value;
							__newObject.hxdos = Convert.ToBoolean(hasQuota);
							__newObject.rfoso = true;
							break;
						case "IsManagedFoldersRoot":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isManagedFoldersRoot = reader.Value;
							__newObject.vweha = Convert.ToBoolean(isManagedFoldersRoot);
							__newObject.kmijl = true;
							break;
						case "ManagedFolderId":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string managedFolderId = reader.Value;
							// The string fields ManagedFolderId, Comment and HomePage are assigned
							// as read, with no companion flag.
							__newObject.wirzv = managedFolderId;
							break;
						case "Comment":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string comment = reader.Value;
							__newObject.tptht = comment;
							break;
						case "StorageQuota":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string storageQuota = reader.Value;
							// Convert.ToInt32 limits StorageQuota and FolderSize to the Int32
							// range; larger text throws OverflowException.
							__newObject.crnup = Convert.ToInt32(storageQuota);
							__newObject.dtcnn = true;
							break;
						case "FolderSize":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string folderSize = reader.Value;
							__newObject.hwwal = Convert.ToInt32(folderSize);
							__newObject.sffuy = true;
							break;
						case "HomePage":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string homePage = reader.Value;
							__newObject.lvzdc = homePage;
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Counterpart of tqoys for sngof: sharing rights go through ghtjl.khjaf and the permission set
	/// through uptvh; all other names fall to cbcip.ldrjm.
	/// </summary>
	class tchqv : loqhh<sngof>
	{
		cbcip folderReader;
		uptvh permissionSetReader;
		static public tchqv pmkff(string dname)
		{
			tchqv ret = nddso.peips<tchqv>(dname);
			if (ret == null)
			{
				ret = (new tchqv(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public tchqv(string dname) : base(dname)
		{
			folderReader = cbcip.qcyvn(null);
		}

		public override void uyzam(XmlReader reader, sngof __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						
						case "SharingEffectiveRights":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string sharingEffectiveRights = reader.Value;
							// dhkgf is set together with tdlnr.
							__newObject.tdlnr = ghtjl.khjaf(sharingEffectiveRights);
							__newObject.dhkgf = true;
							break;
						case "PermissionSet":
							permissionSetReader = uptvh.umzcs("PermissionSet");
							__newObject.oxvcl = permissionSetReader.vccpr(reader.ReadSubtree());
							uugem(reader, "PermissionSet");
							break;
						default:
							folderReader.ldrjm(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Reads blzjb: a Permissions list parsed by tzhqv plus unknown entry strings, walked the same
	/// way as in iqnrw.
	/// </summary>
	class uptvh : loqhh<blzjb>
	{
		/// <summary>
		/// Unlike the base-reader fields elsewhere, not filled by the constructor; it is looked up
		/// each time a Permission element appears.
		/// </summary>
		tzhqv permissionReader;
		static public uptvh umzcs(string dname)
		{
			uptvh ret = nddso.peips<uptvh>(dname);
			if (ret == null)
			{
				ret = (new uptvh(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public uptvh(string dname) : base(dname)
		{
		}

		public override void uyzam(XmlReader reader, blzjb __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Permissions":
							XmlReader permissionsReader = reader.ReadSubtree();
							List<ucmyt> permissions = new List<ucmyt>();
							while (stmtu(permissionsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (permissionsReader.LocalName)
									{
									case "Permission":

										permissionReader = tzhqv.zcfhk("Permission");
										permissions.Add(permissionReader.vccpr(permissionsReader.ReadSubtree()));
										uugem(reader, "Permission");
										break;
									}
								}
								uzcoh(permissionsReader);
							}
							// myusl is replaced by the list from this container; no matching
							// children give an empty array.
							__newObject.myusl = permissions.ToArray();
							break;
						case "UnknownEntries":
							XmlReader entriesReader = reader.ReadSubtree();
							List<string> unknownEntries = new List<string>();
							while (stmtu(entriesReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (entriesReader.LocalName)
									{
									case "UnknownEntry":

                                        entriesReader.Read();
                                        string unknownEntry = entriesReader.Value;
										unknownEntries.Add(unknownEntry);
										break;
									}
								}
								uzcoh(entriesReader);
							}
							// Unknown entries are collected the same way as in iqnrw and replace
							// ddiov.
							__newObject.ddiov = unknownEntries.ToArray();
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}

	/// <summary>
	/// Reads kacil: its own PermissionSet and UnreadCount, with all other names sent to
	/// cbcip.ldrjm; jzgji and lnsnt build on this reader.
	/// </summary>
	class ktcnu : loqhh<kacil>
	{
		cbcip folderReader;
		uptvh permissionSetReader;
		static public ktcnu wyoea(string dname)
		{
			ktcnu ret = nddso.peips<ktcnu>(dname);
			if (ret == null)
			{
				ret = (new ktcnu(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public ktcnu(string dname) : base(dname)
		{
			folderReader = cbcip.qcyvn(null);
		}

		public override void uyzam(XmlReader reader, kacil __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PermissionSet":
							permissionSetReader = uptvh.umzcs("PermissionSet");
							__newObject.gmsxj = permissionSetReader.vccpr(reader.ReadSubtree());
							uugem(reader, "PermissionSet");
							break;
						case "UnreadCount":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string unreadCount = reader.Value;
							// "5" gives vuigv = 5 and sets qoacg; non-numeric text throws
							// FormatException.
							__newObject.vuigv = Convert.ToInt32(unreadCount);
							__newObject.qoacg = true;
							break;
						default:
							folderReader.ldrjm(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}	
	
	/// <summary>
	/// Adds no element of its own: the switch has only a default branch, so every node goes to
	/// ktcnu.uyzam, with ciczh passed where kacil is expected.
	/// </summary>
	class jzgji : loqhh<ciczh>
	{
		ktcnu folderReader;
		static public jzgji lbowl(string dname)
		{
			jzgji ret = nddso.peips<jzgji>(dname);
			if (ret == null)
			{
				ret = (new jzgji(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public jzgji(string dname) : base(dname)
		{
			folderReader = ktcnu.wyoea(null);
		}

		

		public override void uyzam(XmlReader reader, ciczh __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					
						default:
							folderReader.uyzam(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Three-level chain: SearchParameters is handled here, other names go to ktcnu.uyzam, and what
	/// ktcnu does not match goes on to cbcip.ldrjm.
	/// </summary>
	class lnsnt : loqhh<tzmda>
	{
		ktcnu folderReader;
		uzjmi searchParametersReader;
		static public lnsnt ohrrs(string dname)
		{
			lnsnt ret = nddso.peips<lnsnt>(dname);
			if (ret == null)
			{
				ret = (new lnsnt(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public lnsnt(string dname) : base(dname)
		{
			folderReader = ktcnu.wyoea(null);
		}

		

		public override void uyzam(XmlReader reader, tzmda __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "SearchParameters":
							searchParametersReader = uzjmi.rdtyh("SearchParameters");
							// The search parameters subtree is parsed by uzjmi into fuems.
							__newObject.fuems = searchParametersReader.vccpr(reader.ReadSubtree());
							uugem(reader, "SearchParameters");
							break;
						default:
							folderReader.uyzam(reader, __newObject);
							break;
					}
				}
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
	/// <summary>
	/// Reads eczjg: a restriction, a mixed list of base folder ids, and a traversal value.
	/// </summary>
	class uzjmi : loqhh<eczjg>
	{
		qoozu restrictionReader;
		gwdzf distinguishedFolderIdReader;
		nnaxe folderIdReader;
		static public uzjmi rdtyh(string dname)
		{
			uzjmi ret = nddso.peips<uzjmi>(dname);
			if (ret == null)
			{
				ret = (new uzjmi(dname));
				nddso.qovip(ret);
			}
			return ret;
		}
		public uzjmi(string dname) : base(dname)
		{
		}

		

		public override void uyzam(XmlReader reader, eczjg __newObject)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Restriction":
							restrictionReader = qoozu.kcirc("Restriction");
							// The restriction subtree is parsed by qoozu into vszxr.
							__newObject.vszxr = restrictionReader.vccpr(reader.ReadSubtree());
							uugem(reader, "Restriction");
							break;
						case "BaseFolderIds":
							XmlReader baseFolderIdsReader = reader.ReadSubtree();
							List<ulacp> baseFolderIds = new List<ulacp>();
							while (stmtu(baseFolderIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string itemName = baseFolderIdsReader.LocalName;
									switch (itemName)
									{
										case "DistinguishedFolderId":
											distinguishedFolderIdReader = gwdzf.jicyp("DistinguishedFolderId");
											// Both id kinds are cast to ulacp so they share one
											// array in document order; e.g. a
											// DistinguishedFolderId then a FolderId give a
											// two-element array in that order.
											baseFolderIds.Add((ulacp)distinguishedFolderIdReader.vccpr(baseFolderIdsReader.ReadSubtree()));
											uugem(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdReader = nnaxe.qzfuq("FolderId");
											baseFolderIds.Add((ulacp)folderIdReader.vccpr(baseFolderIdsReader.ReadSubtree()));
											uugem(reader, "FolderId");
											break;
									}
								}
								uzcoh(baseFolderIdsReader);
							}
							// qnwoo is replaced by this list; names other than the two id kinds
							// are skipped.
							__newObject.qnwoo = baseFolderIds.ToArray();
							break;
						case "Traversal":
							// Unlike the other scalar cases, the text is taken with
							// ReadContentAsString instead of Read followed by Value.
							string traversal = reader.ReadContentAsString();
							// Converted by svmdq.uejir; elaax is set together with woqcc.
							__newObject.woqcc = svmdq.uejir(traversal);
							__newObject.elaax = true;
							break;
					}
				}
				// Same per-node ibdvv check and ovvrv loop condition as every reader here.
				if (ibdvv) uzcoh(reader);
			} while (ovvrv(reader));
		}
	}
}
