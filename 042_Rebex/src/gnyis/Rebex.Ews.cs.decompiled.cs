/*
 * Fills request objects from XML by walking an XmlReader. Each class is a zfvls<T> reader for one
 * target type, obtained through a static factory that returns the instance held in ldtsy under a
 * name, or creates and registers one. Its sblzi method loops over the nodes and switches on the
 * local name of each element or attribute. It hands single children to a nested reader over
 * ReadSubtree, gathers repeated children such as folder or item ids into arrays in document order,
 * and passes every other name to a znoru reader through caxkj. Where the loop starts, how it
 * advances and when it ends are left to the inherited qlyhz, dspjo, rvymr and kqgdt members. The
 * last three classes copy only text content into one field.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace gnyis
{
	/// <summary>
	/// Fills a uomdl from an ItemShape child and an ItemIds list whose entries may be any of four
	/// id kinds.
	/// </summary>
	internal class zuekg : zfvls<uomdl>
	{
		/// <summary>
		/// Receives every name this class does not match itself; it is taken from znoru's factory
		/// with a null name in the constructor.
		/// </summary>
		private znoru baseSerializer;

		/// <summary>
		/// Each of these nested-reader fields is reassigned from its factory every time its element
		/// is met, so it holds the reader used last. Instances are shared through ldtsy, so this
		/// state is shared by every caller that asks for the same name.
		/// </summary>
		private ylhhq itemShapeSerializer;

		private uxouf occurrenceItemIdSerializer;

		private ejutp recurringMasterItemIdSerializer;

		private rwonr recurringMasterItemIdRangesSerializer;

		private pdglg itemIdSerializer;

		/// <summary>
		/// Returns the instance registered in ldtsy for this name, creating and registering one
		/// only when the lookup gives null. Later calls with the same name reach that same object.
		/// </summary>
		public static zuekg uyqte(string p0)
		{
			zuekg serializer = ldtsy.mchvn<zuekg>(p0);
			if (serializer == null)
			{
				serializer = new zuekg(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The name goes to the zfvls base; only the fallback reader is set up here, and the nested
		/// readers are fetched lazily while reading.
		/// </summary>
		public zuekg(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, uomdl p1)
		{
			// The inherited qlyhz test decides whether the reader is moved once with dspjo before
			// the loop starts.
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				// Only element and attribute nodes are dispatched by name; text, whitespace and
				// other node kinds go straight to the advance step below.
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "ItemShape":
					{
						itemShapeSerializer = ylhhq.sogzz("ItemShape");
						((uomdl)p1).qkkss = itemShapeSerializer.vynbh(p0.ReadSubtree());
						// fpeku is called on the outer reader with the same element name once the
						// child's subtree has been handed to the nested reader.
						fpeku(p0, "ItemShape");
						break;
					}
					case "ItemIds":
					{
						// ReadSubtree gives a reader bounded to the ItemIds element and its
						// descendants, so the inner loop driven by ugqqb cannot run past that
						// element.
						XmlReader xmlReader = p0.ReadSubtree();
						// Children with names outside the four cases are not added, though dspjo
						// still steps over them. An empty ItemIds yields an empty array, not null.
						List<hgcwl> list = new List<hgcwl>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "OccurrenceItemId":
								{
									occurrenceItemIdSerializer = uxouf.lozry("OccurrenceItemId");
									// The cast through object is checked at run time and throws
									// InvalidCastException if the nested reader's result is not an
									// hgcwl.
									list.Add((hgcwl)(object)occurrenceItemIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "OccurrenceItemId");
									break;
								}
								case "RecurringMasterItemId":
								{
									recurringMasterItemIdSerializer = ejutp.nrtcq("RecurringMasterItemId");
									list.Add((hgcwl)(object)recurringMasterItemIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "RecurringMasterItemId");
									break;
								}
								case "RecurringMasterItemIdRanges":
								{
									recurringMasterItemIdRangesSerializer = rwonr.xvmrr("RecurringMasterItemIdRanges");
									list.Add((hgcwl)(object)recurringMasterItemIdRangesSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "RecurringMasterItemIdRanges");
									break;
								}
								case "ItemId":
								{
									itemIdSerializer = pdglg.gkopz("ItemId");
									list.Add((hgcwl)(object)itemIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "ItemId");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						// Entries keep document order: ItemId, OccurrenceItemId, ItemId gives a
						// three-element array in that order. A second ItemIds element would
						// replace this array, not extend it.
						p1.zfgfi = list.ToArray();
						break;
					}
					default:
						// Any other name, including unknown ones, is passed with the same reader
						// and target to caxkj on the znoru reader.
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				// rvymr is an inherited flag; when it is set, the reader is moved once more with
				// dspjo before the loop test.
				if (rvymr)
				{
					dspjo(p0);
				}
				// The loop has no other exit: it ends only when kqgdt returns false.
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a jfcrg from a ParentFolderId child and a RelativeFolderPath list that mixes five
	/// folder kinds.
	/// </summary>
	internal class iyylp : zfvls<jfcrg>
	{
		private znoru baseSerializer;

		private dbqdo parentFolderIdSerializer;

		private bghox calendarFolderSerializer;

		private cvdaa folderSerializer;

		private phtpi tasksFolderSerializer;

		private ozgic contactsFolderSerializer;

		private eoxja searchFolderSerializer;

		public static iyylp besff(string p0)
		{
			iyylp serializer = ldtsy.mchvn<iyylp>(p0);
			if (serializer == null)
			{
				serializer = new iyylp(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public iyylp(string p0)
			: base(p0)
		{
			// The fallback reader is fetched the same way as in every znoru-backed class here.
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, jfcrg p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "ParentFolderId":
					{
						// The dbqdo reader is also used for ToFolderId in crced and for
						// ParentFolderId in ukaqb, each time under the element's own name.
						parentFolderIdSerializer = dbqdo.cwsev("ParentFolderId");
						((jfcrg)p1).wkozr = parentFolderIdSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "ParentFolderId");
						break;
					}
					case "RelativeFolderPath":
					{
						// The subtree reader keeps the list loop inside RelativeFolderPath.
						XmlReader xmlReader = p0.ReadSubtree();
						List<ynnei> list = new List<ynnei>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "CalendarFolder":
								{
									calendarFolderSerializer = bghox.olpav("CalendarFolder");
									// Every folder kind is cast through object to ynnei, so a
									// result of another type throws InvalidCastException.
									list.Add((ynnei)(object)calendarFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "CalendarFolder");
									break;
								}
								case "Folder":
								{
									folderSerializer = cvdaa.pkelp("Folder");
									list.Add((ynnei)(object)folderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "Folder");
									break;
								}
								case "TasksFolder":
								{
									tasksFolderSerializer = phtpi.hkqhe("TasksFolder");
									list.Add((ynnei)(object)tasksFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "TasksFolder");
									break;
								}
								case "ContactsFolder":
								{
									contactsFolderSerializer = ozgic.elooc("ContactsFolder");
									list.Add((ynnei)(object)contactsFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "ContactsFolder");
									break;
								}
								case "SearchFolder":
								{
									searchFolderSerializer = eoxja.voqud("SearchFolder");
									list.Add((ynnei)(object)searchFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "SearchFolder");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						// All five kinds end up in one ynnei array in document order; unmatched
						// children are dropped.
						p1.avcsw = list.ToArray();
						break;
					}
					default:
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an mmbou from a FolderChanges list that accepts only FolderChange children.
	/// </summary>
	internal class afoqf : zfvls<mmbou>
	{
		private znoru baseSerializer;

		private cnhis folderChangeSerializer;

		public static afoqf dhzdx(string p0)
		{
			afoqf serializer = ldtsy.mchvn<afoqf>(p0);
			if (serializer == null)
			{
				serializer = new afoqf(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public afoqf(string p0)
			: base(p0)
		{
			// Only names other than FolderChanges reach this reader.
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, mmbou p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "FolderChanges")
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<srytm> list = new List<srytm>();
						while (ugqqb(xmlReader))
						{
							// Any child other than FolderChange is stepped over and not stored.
							if (p0.NodeType == XmlNodeType.Element && xmlReader.LocalName == "FolderChange")
							{
								folderChangeSerializer = cnhis.ordun("FolderChange");
								// No cast is needed here, because the single entry kind is added
								// to the list directly.
								list.Add(folderChangeSerializer.vynbh(xmlReader.ReadSubtree()));
								fpeku(p0, "FolderChange");
							}
							dspjo(xmlReader);
						}
						((mmbou)p1).bfkip = list.ToArray();
					}
					else
					{
						baseSerializer.caxkj(p0, p1);
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an aquwd from a ToFolderId child and a FolderIds list of plain or distinguished folder
	/// ids. uhapm and gcarr read their targets entirely through this class.
	/// </summary>
	internal class crced : zfvls<aquwd>
	{
		private znoru baseSerializer;

		private dbqdo toFolderIdSerializer;

		private gicny folderIdSerializer;

		private znldf distinguishedFolderIdSerializer;

		public static crced gasaj(string p0)
		{
			crced serializer = ldtsy.mchvn<crced>(p0);
			if (serializer == null)
			{
				serializer = new crced(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public crced(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, aquwd p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "ToFolderId":
					{
						// The target of the move or copy is a single id, not a list.
						toFolderIdSerializer = dbqdo.cwsev("ToFolderId");
						((aquwd)p1).zkuww = toFolderIdSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "ToFolderId");
						break;
					}
					case "FolderIds":
					{
						XmlReader xmlReader = p0.ReadSubtree();
						// Plain and distinguished ids share one nurgs list, so their relative
						// order in the document is kept.
						List<nurgs> list = new List<nurgs>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "FolderId":
								{
									folderIdSerializer = gicny.dsfsd("FolderId");
									list.Add((nurgs)(object)folderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "FolderId");
									break;
								}
								case "DistinguishedFolderId":
								{
									distinguishedFolderIdSerializer = znldf.byhdd("DistinguishedFolderId");
									list.Add((nurgs)(object)distinguishedFolderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "DistinguishedFolderId");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						((aquwd)p1).zafef = list.ToArray();
						break;
					}
					default:
						// Names other than ToFolderId and FolderIds go to znoru's caxkj.
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Reads an inlsv wholly through crced. The call to crced's sblzi compiles only because an
	/// inlsv converts implicitly to the aquwd that crced expects.
	/// </summary>
	internal class uhapm : zfvls<inlsv>
	{
		private crced baseSerializer;

		public static uhapm uefhk(string p0)
		{
			uhapm serializer = ldtsy.mchvn<uhapm>(p0);
			if (serializer == null)
			{
				serializer = new uhapm(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public uhapm(string p0)
			: base(p0)
		{
			// The crced reader comes from crced's factory with a null name, the same call gcarr
			// makes.
			baseSerializer = crced.gasaj(null);
		}

		public override void sblzi(XmlReader p0, inlsv p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					// Every element or attribute, whatever its name, is handed to crced's sblzi.
					// That method runs its own loop on the same reader before control comes back
					// here for the rvymr and kqgdt steps.
					baseSerializer.sblzi(p0, p1);
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Reads an nfsfx the same way uhapm reads an inlsv, delegating all names to crced; nfsfx must
	/// likewise convert to aquwd.
	/// </summary>
	internal class gcarr : zfvls<nfsfx>
	{
		private crced baseSerializer;

		public static gcarr bhcxj(string p0)
		{
			gcarr serializer = ldtsy.mchvn<gcarr>(p0);
			if (serializer == null)
			{
				serializer = new gcarr(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public gcarr(string p0)
			: base(p0)
		{
			baseSerializer = crced.gasaj(null);
		}

		public override void sblzi(XmlReader p0, nfsfx p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					// No name is matched here, so this class adds nothing beyond what crced reads.
					baseSerializer.sblzi(p0, p1);
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an olgyx from a FolderIds list plus a DeleteType and a DeleteSubFolders value.
	/// </summary>
	internal class majgw : zfvls<olgyx>
	{
		private znoru baseSerializer;

		private gicny folderIdSerializer;

		private znldf distinguishedFolderIdSerializer;

		public static majgw sawee(string p0)
		{
			majgw serializer = ldtsy.mchvn<majgw>(p0);
			if (serializer == null)
			{
				serializer = new majgw(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public majgw(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, olgyx p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "FolderIds":
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<nurgs> list = new List<nurgs>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "FolderId":
								{
									folderIdSerializer = gicny.dsfsd("FolderId");
									list.Add((nurgs)(object)folderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "FolderId");
									break;
								}
								case "DistinguishedFolderId":
								{
									distinguishedFolderIdSerializer = znldf.byhdd("DistinguishedFolderId");
									list.Add((nurgs)(object)distinguishedFolderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "DistinguishedFolderId");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						p1.pfavv = list.ToArray();
						break;
					}
					case "DeleteType":
					{
						// ReadContentAsString returns the content at the current node; on an
						// attribute node, which the node test above admits, that is the attribute
						// value.
						string value = p0.ReadContentAsString();
						// cmtta.uedvg converts the text before it is stored in gcaoc.
						p1.gcaoc = cmtta.uedvg(value);
						break;
					}
					case "DeleteSubFolders":
					{
						// ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and 0
						// and throws FormatException on any other text.
						p1.rqlfd = p0.ReadContentAsBoolean();
						break;
					}
					default:
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a jcdwk like majgw but without DeleteSubFolders. The id cases appear in the other
	/// order, which does not matter because list order follows the document.
	/// </summary>
	internal class nzeql : zfvls<jcdwk>
	{
		private znoru baseSerializer;

		private znldf distinguishedFolderIdSerializer;

		private gicny folderIdSerializer;

		public static nzeql rptil(string p0)
		{
			nzeql serializer = ldtsy.mchvn<nzeql>(p0);
			if (serializer == null)
			{
				serializer = new nzeql(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public nzeql(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, jcdwk p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "FolderIds":
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<nurgs> list = new List<nurgs>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "DistinguishedFolderId":
								{
									distinguishedFolderIdSerializer = znldf.byhdd("DistinguishedFolderId");
									list.Add((nurgs)(object)distinguishedFolderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "DistinguishedFolderId");
									break;
								}
								case "FolderId":
								{
									folderIdSerializer = gicny.dsfsd("FolderId");
									list.Add((nurgs)(object)folderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "FolderId");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						p1.urgug = list.ToArray();
						break;
					}
					case "DeleteType":
					{
						string value = p0.ReadContentAsString();
						// The same cmtta.uedvg conversion as in majgw, stored in zxnei.
						p1.zxnei = cmtta.uedvg(value);
						break;
					}
					default:
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an elzfk with a folder shape, one paging view, a restriction, parent folder ids and a
	/// traversal value.
	/// </summary>
	internal class eknak : zfvls<elzfk>
	{
		private znoru baseSerializer;

		private jvwpr folderShapeSerializer;

		private qeuia fractionalPageViewSerializer;

		private wktdq indexedPageViewSerializer;

		private mdsia restrictionSerializer;

		private gicny folderIdSerializer;

		private znldf distinguishedFolderIdSerializer;

		public static eknak mcrgx(string p0)
		{
			eknak serializer = ldtsy.mchvn<eknak>(p0);
			if (serializer == null)
			{
				serializer = new eknak(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public eknak(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, elzfk p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "FolderShape":
					{
						folderShapeSerializer = jvwpr.eylhj("FolderShape");
						((elzfk)p1).urgpb = folderShapeSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "FolderShape");
						break;
					}
					// FractionalPageFolderView and IndexedPageFolderView both write erhld, so if
					// both appear, the one later in the document is kept.
					case "FractionalPageFolderView":
					{
						fractionalPageViewSerializer = qeuia.bebsd("FractionalPageFolderView");
						((elzfk)p1).erhld = fractionalPageViewSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "FractionalPageFolderView");
						break;
					}
					case "IndexedPageFolderView":
					{
						indexedPageViewSerializer = wktdq.pucrk("IndexedPageFolderView");
						((elzfk)p1).erhld = indexedPageViewSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "IndexedPageFolderView");
						break;
					}
					case "Restriction":
					{
						// The restriction subtree is parsed whole by the mdsia reader and stored
						// in lnuwe.
						restrictionSerializer = mdsia.cvqmt("Restriction");
						((elzfk)p1).lnuwe = restrictionSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "Restriction");
						break;
					}
					// Parent ids are gathered like the FolderIds lists elsewhere, as plain or
					// distinguished ids in document order.
					case "ParentFolderIds":
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<nurgs> list = new List<nurgs>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "FolderId":
								{
									folderIdSerializer = gicny.dsfsd("FolderId");
									list.Add((nurgs)(object)folderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "FolderId");
									break;
								}
								case "DistinguishedFolderId":
								{
									distinguishedFolderIdSerializer = znldf.byhdd("DistinguishedFolderId");
									list.Add((nurgs)(object)distinguishedFolderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "DistinguishedFolderId");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						((elzfk)p1).etwol = list.ToArray();
						break;
					}
					case "Traversal":
					{
						// The Traversal text is converted by dtaig.sndcu before it is stored in
						// bkked.
						string value = p0.ReadContentAsString();
						((elzfk)p1).bkked = dtaig.sndcu(value);
						break;
					}
					default:
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a dtlwk from a ParentFolderId and a Folders list holding the same five folder kinds as
	/// iyylp's RelativeFolderPath, listed in a different case order.
	/// </summary>
	internal class ukaqb : zfvls<dtlwk>
	{
		private znoru baseSerializer;

		private dbqdo parentFolderIdSerializer;

		private cvdaa folderSerializer;

		private ozgic contactsFolderSerializer;

		private bghox calendarFolderSerializer;

		private eoxja searchFolderSerializer;

		private phtpi tasksFolderSerializer;

		public static ukaqb aejwz(string p0)
		{
			ukaqb serializer = ldtsy.mchvn<ukaqb>(p0);
			if (serializer == null)
			{
				serializer = new ukaqb(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public ukaqb(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, dtlwk p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "ParentFolderId":
					{
						parentFolderIdSerializer = dbqdo.cwsev("ParentFolderId");
						((dtlwk)p1).rvxie = parentFolderIdSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "ParentFolderId");
						break;
					}
					case "Folders":
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<ynnei> list = new List<ynnei>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "Folder":
								{
									folderSerializer = cvdaa.pkelp("Folder");
									list.Add((ynnei)(object)folderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "Folder");
									break;
								}
								case "ContactsFolder":
								{
									contactsFolderSerializer = ozgic.elooc("ContactsFolder");
									list.Add((ynnei)(object)contactsFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "ContactsFolder");
									break;
								}
								case "CalendarFolder":
								{
									calendarFolderSerializer = bghox.olpav("CalendarFolder");
									list.Add((ynnei)(object)calendarFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "CalendarFolder");
									break;
								}
								case "SearchFolder":
								{
									searchFolderSerializer = eoxja.voqud("SearchFolder");
									list.Add((ynnei)(object)searchFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "SearchFolder");
									break;
								}
								case "TasksFolder":
								{
									tasksFolderSerializer = phtpi.hkqhe("TasksFolder");
									list.Add((ynnei)(object)tasksFolderSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "TasksFolder");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						((dtlwk)p1).ewlhg = list.ToArray();
						break;
					}
					default:
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an fbhtc from an ItemIds list. Unlike zuekg, only plain ItemId children are kept, so
	/// occurrence or recurring-master ids under this element are skipped.
	/// </summary>
	internal class yqpfg : zfvls<fbhtc>
	{
		private znoru baseSerializer;

		private pdglg itemIdSerializer;

		public static yqpfg iuvmy(string p0)
		{
			yqpfg serializer = ldtsy.mchvn<yqpfg>(p0);
			if (serializer == null)
			{
				serializer = new yqpfg(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public yqpfg(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, fbhtc p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "ItemIds")
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<mnrru> list = new List<mnrru>();
						while (ugqqb(xmlReader))
						{
							// Children with any other name fall through to dspjo without being
							// stored.
							if (p0.NodeType == XmlNodeType.Element && xmlReader.LocalName == "ItemId")
							{
								itemIdSerializer = pdglg.gkopz("ItemId");
								list.Add(itemIdSerializer.vynbh(xmlReader.ReadSubtree()));
								fpeku(p0, "ItemId");
							}
							dspjo(xmlReader);
						}
						((fbhtc)p1).egyrh = list.ToArray();
					}
					else
					{
						baseSerializer.caxkj(p0, p1);
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a pxafb from an Items list whose Item children are read by lccvv.
	/// </summary>
	internal class nglnu : zfvls<pxafb>
	{
		private znoru baseSerializer;

		private lccvv itemSerializer;

		public static nglnu qgacc(string p0)
		{
			nglnu serializer = ldtsy.mchvn<nglnu>(p0);
			if (serializer == null)
			{
				serializer = new nglnu(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public nglnu(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, pxafb p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "Items")
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<kmuaz> list = new List<kmuaz>();
						while (ugqqb(xmlReader))
						{
							// Only children named Item are read; every other child is stepped
							// over.
							if (p0.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Item")
							{
								itemSerializer = lccvv.pagxf("Item");
								list.Add(itemSerializer.vynbh(xmlReader.ReadSubtree()));
								fpeku(p0, "Item");
							}
							dspjo(xmlReader);
						}
						((pxafb)p1).ovxps = list.ToArray();
					}
					else
					{
						baseSerializer.caxkj(p0, p1);
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an xeoxy from a FolderShape child and a FolderIds list.
	/// </summary>
	internal class zkkqe : zfvls<xeoxy>
	{
		private znoru baseSerializer;

		private jvwpr folderShapeSerializer;

		private znldf distinguishedFolderIdSerializer;

		private gicny folderIdSerializer;

		public static zkkqe cqsqs(string p0)
		{
			zkkqe serializer = ldtsy.mchvn<zkkqe>(p0);
			if (serializer == null)
			{
				serializer = new zkkqe(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public zkkqe(string p0)
			: base(p0)
		{
			baseSerializer = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader p0, xeoxy p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "FolderShape":
					{
						// FolderShape uses the same jvwpr reader kind as in eknak.
						folderShapeSerializer = jvwpr.eylhj("FolderShape");
						((xeoxy)p1).ichun = folderShapeSerializer.vynbh(p0.ReadSubtree());
						fpeku(p0, "FolderShape");
						break;
					}
					case "FolderIds":
					{
						XmlReader xmlReader = p0.ReadSubtree();
						List<nurgs> list = new List<nurgs>();
						while (ugqqb(xmlReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								switch (xmlReader.LocalName)
								{
								case "DistinguishedFolderId":
								{
									distinguishedFolderIdSerializer = znldf.byhdd("DistinguishedFolderId");
									list.Add((nurgs)(object)distinguishedFolderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "DistinguishedFolderId");
									break;
								}
								case "FolderId":
								{
									folderIdSerializer = gicny.dsfsd("FolderId");
									list.Add((nurgs)(object)folderIdSerializer.vynbh(xmlReader.ReadSubtree()));
									fpeku(p0, "FolderId");
									break;
								}
								}
							}
							dspjo(xmlReader);
						}
						((xeoxy)p1).bpglf = list.ToArray();
						break;
					}
					default:
						baseSerializer.caxkj(p0, p1);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Copies text content into ebwhp. There is no znoru fallback, so elements and attributes are
	/// ignored.
	/// </summary>
	internal class qqdic : zfvls<bbbso>
	{
		public static qqdic tdjen(string p0)
		{
			qqdic serializer = ldtsy.mchvn<qqdic>(p0);
			if (serializer == null)
			{
				serializer = new qqdic(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// No nested or fallback readers are needed, so the constructor only passes the name on.
		/// </summary>
		public qqdic(string p0)
			: base(p0)
		{
		}

		public override void sblzi(XmlReader p0, bbbso p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				// Each Text node overwrites ebwhp, so if the content arrives as several text
				// nodes, only the last piece remains. Whitespace and CDATA nodes have other node
				// types and are not copied, and with no text node the field keeps its earlier
				// value.
				if (p0.NodeType == XmlNodeType.Text)
				{
					p1.ebwhp = p0.Value;
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Copies text content into yhrlg by the same last-text-node-wins rule as qqdic.
	/// </summary>
	internal class phtgr : zfvls<lcmfv>
	{
		public static phtgr rrnsx(string p0)
		{
			phtgr serializer = ldtsy.mchvn<phtgr>(p0);
			if (serializer == null)
			{
				serializer = new phtgr(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public phtgr(string p0)
			: base(p0)
		{
		}

		public override void sblzi(XmlReader p0, lcmfv p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Text)
				{
					// Only Text nodes are stored; any child elements are passed over by the
					// advance step.
					p1.yhrlg = p0.Value;
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
	/// <summary>
	/// Copies text content into hptac by the same rule as qqdic and phtgr.
	/// </summary>
	internal class iwist : zfvls<nueil>
	{
		public static iwist solpu(string p0)
		{
			iwist serializer = ldtsy.mchvn<iwist>(p0);
			if (serializer == null)
			{
				serializer = new iwist(p0);
				ldtsy.pqxye(serializer);
			}
			return serializer;
		}

		public iwist(string p0)
			: base(p0)
		{
		}

		public override void sblzi(XmlReader p0, nueil p1)
		{
			if (qlyhz(p0))
			{
				dspjo(p0);
			}
			while (true)
			{
				if (p0.NodeType == XmlNodeType.Text)
				{
					// A value is stored only when a Text node is reached, so an empty element
					// leaves hptac unchanged.
					p1.hptac = p0.Value;
				}
				if (rvymr)
				{
					dspjo(p0);
				}
				if (!kqgdt(p0))
				{
					break;
				}
			}
		}
	}
}
