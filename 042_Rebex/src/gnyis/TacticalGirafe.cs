/*
 * Parses XML into result objects through a family of readers, each walking an XmlReader over one
 * element and copying recognised child values into fields of its result. Each reader class has a
 * static GetInstance that asks ldtsy.mchvn for a reader by name and, when that gives null, builds
 * one and hands it to ldtsy.pqxye. Each reading method follows the same loop: one dspjo step if
 * qlyhz holds, then a do/while that dispatches on element or attribute local names, applies dspjo
 * whenever rvymr is set, and lets kqgdt decide whether to go on. Nested elements go to child
 * readers through ReadSubtree and vynbh, and repeated children are gathered into a list and stored
 * as an array. Unmatched names are either ignored or forwarded to a shared response-message reader
 * or to AttendeeConflictDataReader.
 */
namespace gnyis
{
	/// <summary>
	/// Fills a soutu. The Folders child becomes an array of ynnei built by kind-specific folder
	/// readers, and five paging values are each stored together with a companion flag set to true.
	/// </summary>
	internal class FindFolderParentReader : zfvls<soutu>
	{
		/// <summary>
		/// Child readers are fetched through their static factories each time a matching element
		/// appears, so these fields only hold the most recently used one.
		/// </summary>
		private phtpi tasksFolderReader;

		private bghox calendarFolderReader;

		private ozgic contactsFolderReader;

		private cvdaa folderReader;

		private eoxja searchFolderReader;

		/// <summary>
		/// Asks ldtsy.mchvn for a reader registered under name. Only when that returns null is a
		/// new reader built and passed to ldtsy.pqxye, and either way that reader is returned.
		/// </summary>
		public static FindFolderParentReader GetInstance(string name)
		{
			FindFolderParentReader reader = ldtsy.mchvn<FindFolderParentReader>(name);
			if (reader == null)
			{
				reader = new FindFolderParentReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public FindFolderParentReader(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Walks the nodes of the current element and dispatches each element or attribute by its
		/// local name. Other node types, such as text or end tags, only go through the rvymr and
		/// kqgdt steps.
		/// </summary>
		public override void sblzi(System.Xml.XmlReader r, soutu result)
		{
			// When qlyhz is true for the starting position, dspjo is applied once before the loop,
			// so the first node dispatched is wherever that step leaves r.
			if (qlyhz(r))
			{
				dspjo(r);
			}
			// A do/while is used so the node at the current position is examined before kqgdt is
			// consulted for the first time.
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "Folders":
					{
						// ReadSubtree gives a reader limited to Folders and its descendants, so
						// the inner loop cannot run past the closing Folders tag.
						System.Xml.XmlReader xmlReader = r.ReadSubtree();
						System.Collections.Generic.List<ynnei> list = new System.Collections.Generic.List<ynnei>();
						while (ugqqb(xmlReader))
						{
							if (r.NodeType == System.Xml.XmlNodeType.Element)
							{
								string localName2 = xmlReader.LocalName;
								switch (localName2)
								{
								case "TasksFolder":
									tasksFolderReader = phtpi.hkqhe("TasksFolder");
									// Each folder element gets its own subtree, so the folder
									// reader sees only that element. Results are added in document
									// order: a Folder followed by a CalendarFolder yields a list
									// of two entries in that order.
									list.Add(tasksFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "TasksFolder");
									break;
								case "CalendarFolder":
									calendarFolderReader = bghox.olpav("CalendarFolder");
									list.Add(calendarFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "CalendarFolder");
									break;
								case "ContactsFolder":
									contactsFolderReader = ozgic.elooc("ContactsFolder");
									list.Add(contactsFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "ContactsFolder");
									break;
								case "Folder":
									folderReader = cvdaa.pkelp("Folder");
									list.Add(folderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "Folder");
									break;
								case "SearchFolder":
									searchFolderReader = eoxja.voqud("SearchFolder");
									list.Add(searchFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "SearchFolder");
									break;
								}
							}
							// dspjo advances the subtree reader after every node, matched or not,
							// so child names not listed above are passed over.
							dspjo(xmlReader);
						}
						// Assigned after the loop, so a Folders element with no recognised child
						// still yields a zero-length array, and a second Folders element would
						// replace the first array.
						result.luttq = list.ToArray();
						break;
					}
					case "IndexedPagingOffset":
						// Each paging value is parsed with XmlReader.ReadContentAsInt, and its
						// flag is set beside it so a stored 0 can be told apart from a value never
						// read. An IndexedPagingOffset of 0 gives ufsyj 0 and irzmb true.
						result.ufsyj = r.ReadContentAsInt();
						result.irzmb = true;
						break;
					case "NumeratorOffset":
						result.zsyac = r.ReadContentAsInt();
						result.rukmu = true;
						break;
					case "AbsoluteDenominator":
						result.qxynm = r.ReadContentAsInt();
						result.gejke = true;
						break;
					case "IncludesLastItemInRange":
						// ReadContentAsBoolean follows the XML Schema boolean rules, accepting
						// true, false, 1 and 0.
						result.qsocj = r.ReadContentAsBoolean();
						result.hkxtv = true;
						break;
					case "TotalItemsInView":
						result.iamxj = r.ReadContentAsInt();
						result.lcubk = true;
						break;
					}
				}
				// rvymr is inherited state. When it is set, dspjo is applied to r after the node
				// is handled and before kqgdt decides whether to continue.
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills a yroqq. Folders becomes an array of ynnei in tgarj, and every other element or
	/// attribute is forwarded to responseMessageReader, which reads into the same result object.
	/// </summary>
	internal class FolderInfoResponseMessageReader : zfvls<yroqq>
	{
		private hydjj responseMessageReader;

		private cvdaa folderReader;

		private eoxja searchFolderReader;

		private phtpi tasksFolderReader;

		private ozgic contactsFolderReader;

		private bghox calendarFolderReader;

		public static FolderInfoResponseMessageReader GetInstance(string name)
		{
			FolderInfoResponseMessageReader reader = ldtsy.mchvn<FolderInfoResponseMessageReader>(name);
			if (reader == null)
			{
				reader = new FolderInfoResponseMessageReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public FolderInfoResponseMessageReader(string name)
			: base(name)
		{
			// The fallback reader is built once per instance with a null name, unlike the folder
			// readers, which are fetched per element under the element name.
			responseMessageReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader r, yroqq result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Only Folders is handled locally. Its cases are listed in a different order
					// than in FindFolderParentReader, but dispatch is by name, so the order has no
					// effect.
					if (r.LocalName == "Folders")
					{
						System.Xml.XmlReader xmlReader = r.ReadSubtree();
						System.Collections.Generic.List<ynnei> list = new System.Collections.Generic.List<ynnei>();
						while (ugqqb(xmlReader))
						{
							if (r.NodeType == System.Xml.XmlNodeType.Element)
							{
								string localName = xmlReader.LocalName;
								switch (localName)
								{
								case "Folder":
									folderReader = cvdaa.pkelp("Folder");
									list.Add(folderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "Folder");
									break;
								case "SearchFolder":
									searchFolderReader = eoxja.voqud("SearchFolder");
									list.Add(searchFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "SearchFolder");
									break;
								case "TasksFolder":
									tasksFolderReader = phtpi.hkqhe("TasksFolder");
									list.Add(tasksFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "TasksFolder");
									break;
								case "ContactsFolder":
									contactsFolderReader = ozgic.elooc("ContactsFolder");
									list.Add(contactsFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "ContactsFolder");
									break;
								case "CalendarFolder":
									calendarFolderReader = bghox.olpav("CalendarFolder");
									list.Add(calendarFolderReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "CalendarFolder");
									break;
								}
							}
							dspjo(xmlReader);
						}
						// A Folders element with no recognised child still sets tgarj to a
						// zero-length array.
						result.tgarj = list.ToArray();
					}
					else
					{
						// Forwarding passes the same reader r, so responseMessageReader moves the
						// shared position, and this loop then carries on from wherever it left r.
						responseMessageReader.sblzi(r, result);
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an amsca. ItemId is read through a pdglg reader into rpgbs, Data is decoded from
	/// Base64 into jnvcv, and every other name is forwarded to responseMessageReader.
	/// </summary>
	internal class ExportItemsResponseMessageReader : zfvls<amsca>
	{
		private hydjj responseMessageReader;

		private pdglg itemIdReader;

		public static ExportItemsResponseMessageReader GetInstance(string name)
		{
			ExportItemsResponseMessageReader reader = ldtsy.mchvn<ExportItemsResponseMessageReader>(name);
			if (reader == null)
			{
				reader = new ExportItemsResponseMessageReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public ExportItemsResponseMessageReader(string name)
			: base(name)
		{
			responseMessageReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader r, amsca result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "ItemId":
						itemIdReader = pdglg.gkopz("ItemId");
						result.rpgbs = itemIdReader.vynbh(r.ReadSubtree());
						// The item id reader works on a subtree of ItemId, after which fpeku is
						// called on the outer reader with the same element name.
						fpeku(r, "ItemId");
						break;
					case "Data":
						// A self-closing Data element has no text node, so it is skipped and jnvcv
						// keeps whatever it held before.
						if (r.IsEmptyElement)
						{
							break;
						}
						// One Read moves r onto the child node, and its Value is taken as the
						// whole Base64 text. For example, AQID decodes to the bytes 1, 2, 3, while
						// malformed text makes Convert.FromBase64String throw FormatException. r
						// stays on that child node for the following rvymr and kqgdt steps.
						r.Read();
						string value = r.Value;
						result.jnvcv = System.Convert.FromBase64String(value);
						break;
					default:
						// Unknown names go to the shared response reader on the same XmlReader
						// instead of being dropped.
						responseMessageReader.sblzi(r, result);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills a kfzby in the same way as ExportItemsResponseMessageReader, minus Data: ItemId goes
	/// to wllpu and all other nodes go to responseMessageReader.
	/// </summary>
	internal class UploadItemsResponseMessageReader : zfvls<kfzby>
	{
		private hydjj responseMessageReader;

		private pdglg itemIdReader;

		public static UploadItemsResponseMessageReader GetInstance(string name)
		{
			UploadItemsResponseMessageReader reader = ldtsy.mchvn<UploadItemsResponseMessageReader>(name);
			if (reader == null)
			{
				reader = new UploadItemsResponseMessageReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public UploadItemsResponseMessageReader(string name)
			: base(name)
		{
			responseMessageReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader r, kfzby result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (r.LocalName == "ItemId")
					{
						itemIdReader = pdglg.gkopz("ItemId");
						result.wllpu = itemIdReader.vynbh(r.ReadSubtree());
						fpeku(r, "ItemId");
					}
					else
					{
						responseMessageReader.sblzi(r, result);
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an ozjyk from three children: a nested ResponseMessage, OofSettings, and
	/// AllowExternalOof.
	/// </summary>
	internal class GetUserOofSettingsResponseReader : zfvls<ozjyk>
	{
		private hydjj responseMessageReader;

		private UserOofSettingsReader oofSettingsReader;

		public static GetUserOofSettingsResponseReader GetInstance(string name)
		{
			GetUserOofSettingsResponseReader reader = ldtsy.mchvn<GetUserOofSettingsResponseReader>(name);
			if (reader == null)
			{
				reader = new GetUserOofSettingsResponseReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public GetUserOofSettingsResponseReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, ozjyk result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "ResponseMessage":
						// Here the response-message reader is fetched by element name and produces
						// a separate object in rqznl, whereas the readers above forward into their
						// own result.
						responseMessageReader = hydjj.tseml("ResponseMessage");
						result.rqznl = responseMessageReader.vynbh(r.ReadSubtree());
						fpeku(r, "ResponseMessage");
						break;
					case "OofSettings":
						// OofSettings is delegated to UserOofSettingsReader, defined below, under
						// the name OofSettings.
						oofSettingsReader = UserOofSettingsReader.GetInstance("OofSettings");
						result.fvhmj = oofSettingsReader.vynbh(r.ReadSubtree());
						fpeku(r, "OofSettings");
						break;
					case "AllowExternalOof":
						// Only a non-empty element is converted by bflyx.rohtm and sets sqnid. A
						// self-closing AllowExternalOof leaves both fields as they were.
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							result.ljtbh = bflyx.rohtm(value);
							result.sqnid = true;
						}
						break;
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an alqbz: OofState and ExternalAudience come from element text, Duration from an rrrrv
	/// reader, and the two reply elements from fdswa readers.
	/// </summary>
	internal class UserOofSettingsReader : zfvls<alqbz>
	{
		private rrrrv durationReader;

		/// <summary>
		/// A single field serves both InternalReply and ExternalReply, so after a read it holds
		/// whichever reader was fetched last.
		/// </summary>
		private fdswa replyReader;

		public static UserOofSettingsReader GetInstance(string name)
		{
			UserOofSettingsReader reader = ldtsy.mchvn<UserOofSettingsReader>(name);
			if (reader == null)
			{
				reader = new UserOofSettingsReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public UserOofSettingsReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, alqbz result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "OofState":
						// Text reaches qhxte.aelvm only when the element has content. An empty
						// OofState leaves tfmmk unchanged.
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							result.tfmmk = qhxte.aelvm(value);
						}
						break;
					case "ExternalAudience":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value2 = r.Value;
							result.xdyic = bflyx.rohtm(value2);
						}
						break;
					case "Duration":
						durationReader = rrrrv.hfmye("Duration");
						result.cswdk = durationReader.vynbh(r.ReadSubtree());
						fpeku(r, "Duration");
						break;
					case "InternalReply":
						replyReader = fdswa.aywao("InternalReply");
						result.vdrcg = replyReader.vynbh(r.ReadSubtree());
						fpeku(r, "InternalReply");
						break;
					case "ExternalReply":
						// Same reader type as InternalReply, fetched under a different name and
						// writing bxybt instead of vdrcg.
						replyReader = fdswa.aywao("ExternalReply");
						result.bxybt = replyReader.vynbh(r.ReadSubtree());
						fpeku(r, "ExternalReply");
						break;
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Shared step used by the four attendee conflict-data readers. It derives from xirwb rather
	/// than zfvls and exposes ReadConflictData in place of an sblzi override.
	/// </summary>
	internal class AttendeeConflictDataReader : xirwb
	{
		public static AttendeeConflictDataReader GetInstance(string name)
		{
			AttendeeConflictDataReader reader = ldtsy.mchvn<AttendeeConflictDataReader>(name);
			if (reader == null)
			{
				reader = new AttendeeConflictDataReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public AttendeeConflictDataReader(string name)
			: base(name)
		{
		}

		/// <summary>
		/// The loop assigns no field of result. Its effect is on the position of r, which the
		/// calling reader keeps using after this returns.
		/// </summary>
		public void ReadConflictData(System.Xml.XmlReader r, moblj result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills a gixks with four member counts parsed by Convert.ToInt32. Every other name goes to
	/// the shared conflict reader.
	/// </summary>
	internal class GroupAttendeeConflictDataReader : zfvls<gixks>
	{
		private AttendeeConflictDataReader conflictDataReader;

		public static GroupAttendeeConflictDataReader GetInstance(string name)
		{
			GroupAttendeeConflictDataReader reader = ldtsy.mchvn<GroupAttendeeConflictDataReader>(name);
			if (reader == null)
			{
				reader = new GroupAttendeeConflictDataReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public GroupAttendeeConflictDataReader(string name)
			: base(name)
		{
			// Each of the four conflict-data readers obtains this helper with a null name.
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);
		}

		public override void sblzi(System.Xml.XmlReader r, gixks result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					// Each count is read from the node after the start tag. For NumberOfMembers
					// containing 12, snorl becomes 12, and non-numeric text makes Convert.ToInt32
					// throw FormatException.
					case "NumberOfMembers":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							result.snorl = System.Convert.ToInt32(value);
						}
						break;
					case "NumberOfMembersAvailable":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value2 = r.Value;
							result.drmpg = System.Convert.ToInt32(value2);
						}
						break;
					case "NumberOfMembersWithConflict":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value3 = r.Value;
							result.gaonc = System.Convert.ToInt32(value3);
						}
						break;
					case "NumberOfMembersWithNoData":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value4 = r.Value;
							result.hleay = System.Convert.ToInt32(value4);
						}
						break;
					default:
						// The gixks result is passed where ReadConflictData expects a moblj, and
						// the loop resumes from wherever that call left r.
						conflictDataReader.ReadConflictData(r, result);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an mkwkg. BusyType text goes through tbffv.nifxj into oreyc, and anything else goes to
	/// the shared conflict reader.
	/// </summary>
	internal class IndividualAttendeeConflictDataReader : zfvls<mkwkg>
	{
		private AttendeeConflictDataReader conflictDataReader;

		public static IndividualAttendeeConflictDataReader GetInstance(string name)
		{
			IndividualAttendeeConflictDataReader reader = ldtsy.mchvn<IndividualAttendeeConflictDataReader>(name);
			if (reader == null)
			{
				reader = new IndividualAttendeeConflictDataReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public IndividualAttendeeConflictDataReader(string name)
			: base(name)
		{
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);
		}

		public override void sblzi(System.Xml.XmlReader r, mkwkg result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (r.LocalName == "BusyType")
					{
						// A self-closing BusyType is skipped, leaving oreyc unchanged.
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							result.oreyc = tbffv.nifxj(value);
						}
					}
					else
					{
						conflictDataReader.ReadConflictData(r, result);
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// For nmebm results, every element or attribute is handed to the shared conflict reader, with
	/// no local name matching.
	/// </summary>
	internal class TooBigGroupAttendeeConflictDataReader : zfvls<nmebm>
	{
		private AttendeeConflictDataReader conflictDataReader;

		public static TooBigGroupAttendeeConflictDataReader GetInstance(string name)
		{
			TooBigGroupAttendeeConflictDataReader reader = ldtsy.mchvn<TooBigGroupAttendeeConflictDataReader>(name);
			if (reader == null)
			{
				reader = new TooBigGroupAttendeeConflictDataReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public TooBigGroupAttendeeConflictDataReader(string name)
			: base(name)
		{
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);
		}

		public override void sblzi(System.Xml.XmlReader r, nmebm result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					conflictDataReader.ReadConflictData(r, result);
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Works like TooBigGroupAttendeeConflictDataReader, for frmsw results.
	/// </summary>
	internal class UnknownAttendeeConflictDataReader : zfvls<frmsw>
	{
		private AttendeeConflictDataReader conflictDataReader;

		public static UnknownAttendeeConflictDataReader GetInstance(string name)
		{
			UnknownAttendeeConflictDataReader reader = ldtsy.mchvn<UnknownAttendeeConflictDataReader>(name);
			if (reader == null)
			{
				reader = new UnknownAttendeeConflictDataReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public UnknownAttendeeConflictDataReader(string name)
			: base(name)
		{
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);
		}

		public override void sblzi(System.Xml.XmlReader r, frmsw result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					conflictDataReader.ReadConflictData(r, result);
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills a wlwvu: meeting time, work-time flag and quality come from element text, plus an
	/// array of attendee conflict entries of four kinds.
	/// </summary>
	internal class SuggestionReader : zfvls<wlwvu>
	{
		private GroupAttendeeConflictDataReader groupConflictReader;

		private TooBigGroupAttendeeConflictDataReader tooBigGroupConflictReader;

		private UnknownAttendeeConflictDataReader unknownConflictReader;

		private IndividualAttendeeConflictDataReader individualConflictReader;

		public static SuggestionReader GetInstance(string name)
		{
			SuggestionReader reader = ldtsy.mchvn<SuggestionReader>(name);
			if (reader == null)
			{
				reader = new SuggestionReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public SuggestionReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, wlwvu result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "MeetingTime":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							// Convert.ToDateTime parses with the current culture's rules, so the
							// same text can be read differently on machines with other culture
							// settings. Unparseable text throws FormatException.
							result.cnunj = System.Convert.ToDateTime(value);
						}
						break;
					case "IsWorkTime":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value2 = r.Value;
							// Convert.ToBoolean accepts True or False in any letter case, with
							// surrounding whitespace allowed. Text such as 1 throws
							// FormatException.
							result.rquko = System.Convert.ToBoolean(value2);
						}
						break;
					case "SuggestionQuality":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value3 = r.Value;
							// bdssv.qtzch is the same converter SuggestionDayResultReader applies
							// to DayQuality.
							result.xtuqs = bdssv.qtzch(value3);
						}
						break;
					case "AttendeeConflictDataArray":
					{
						// The four conflict kinds are read by their own readers into one List of
						// moblj, keeping document order. Individual, Group, Individual gives three
						// entries in that order.
						System.Xml.XmlReader xmlReader = r.ReadSubtree();
						System.Collections.Generic.List<moblj> list = new System.Collections.Generic.List<moblj>();
						while (ugqqb(xmlReader))
						{
							if (r.NodeType == System.Xml.XmlNodeType.Element)
							{
								string localName2 = xmlReader.LocalName;
								switch (localName2)
								{
								case "GroupAttendeeConflictData":
									groupConflictReader = GroupAttendeeConflictDataReader.GetInstance("GroupAttendeeConflictData");
									list.Add(groupConflictReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "GroupAttendeeConflictData");
									break;
								case "TooBigGroupAttendeeConflictData":
									tooBigGroupConflictReader = TooBigGroupAttendeeConflictDataReader.GetInstance("TooBigGroupAttendeeConflictData");
									list.Add(tooBigGroupConflictReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "TooBigGroupAttendeeConflictData");
									break;
								case "UnknownAttendeeConflictData":
									unknownConflictReader = UnknownAttendeeConflictDataReader.GetInstance("UnknownAttendeeConflictData");
									list.Add(unknownConflictReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "UnknownAttendeeConflictData");
									break;
								case "IndividualAttendeeConflictData":
									individualConflictReader = IndividualAttendeeConflictDataReader.GetInstance("IndividualAttendeeConflictData");
									list.Add(individualConflictReader.vynbh(xmlReader.ReadSubtree()));
									fpeku(r, "IndividualAttendeeConflictData");
									break;
								}
							}
							// The subtree reader is stepped after every node, so unlisted conflict
							// kinds are passed over.
							dspjo(xmlReader);
						}
						// Set even when no entry matched, which gives a zero-length array.
						result.lbrwh = list.ToArray();
						break;
					}
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an rloev for one day: Date, DayQuality, and a SuggestionArray of Suggestion children.
	/// </summary>
	internal class SuggestionDayResultReader : zfvls<rloev>
	{
		private SuggestionReader suggestionReader;

		public static SuggestionDayResultReader GetInstance(string name)
		{
			SuggestionDayResultReader reader = ldtsy.mchvn<SuggestionDayResultReader>(name);
			if (reader == null)
			{
				reader = new SuggestionDayResultReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public SuggestionDayResultReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, rloev result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "Date":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							result.qemun = System.Convert.ToDateTime(value);
						}
						break;
					case "DayQuality":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value2 = r.Value;
							result.aljuy = bdssv.qtzch(value2);
						}
						break;
					case "SuggestionArray":
					{
						System.Xml.XmlReader xmlReader = r.ReadSubtree();
						System.Collections.Generic.List<wlwvu> list = new System.Collections.Generic.List<wlwvu>();
						while (ugqqb(xmlReader))
						{
							// Only children named Suggestion are read. Each gets a full
							// SuggestionReader pass over its own subtree, so the data nests as
							// day, then suggestion, then conflict entry.
							if (r.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "Suggestion")
							{
								suggestionReader = SuggestionReader.GetInstance("Suggestion");
								list.Add(suggestionReader.vynbh(xmlReader.ReadSubtree()));
								fpeku(r, "Suggestion");
							}
							dspjo(xmlReader);
						}
						// An array with no Suggestion children still gives tspfz a zero-length
						// array.
						result.tspfz = list.ToArray();
						break;
					}
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an fixjn. ResponseMessage is read into bbqbn as its own object, and
	/// SuggestionDayResultArray becomes an rloev array, each entry parsed by
	/// SuggestionDayResultReader, which in turn uses SuggestionReader.
	/// </summary>
	internal class SuggestionsResponseReader : zfvls<fixjn>
	{
		private hydjj responseMessageReader;

		private SuggestionDayResultReader dayResultReader;

		public static SuggestionsResponseReader GetInstance(string name)
		{
			SuggestionsResponseReader reader = ldtsy.mchvn<SuggestionsResponseReader>(name);
			if (reader == null)
			{
				reader = new SuggestionsResponseReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public SuggestionsResponseReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, fixjn result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "ResponseMessage":
						responseMessageReader = hydjj.tseml("ResponseMessage");
						result.bbqbn = responseMessageReader.vynbh(r.ReadSubtree());
						fpeku(r, "ResponseMessage");
						break;
					case "SuggestionDayResultArray":
					{
						System.Xml.XmlReader xmlReader = r.ReadSubtree();
						System.Collections.Generic.List<rloev> list = new System.Collections.Generic.List<rloev>();
						while (ugqqb(xmlReader))
						{
							if (r.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "SuggestionDayResult")
							{
								// The day reader is fetched once per SuggestionDayResult child,
								// and its results are kept in document order in vdmbp.
								dayResultReader = SuggestionDayResultReader.GetInstance("SuggestionDayResult");
								list.Add(dayResultReader.vynbh(xmlReader.ReadSubtree()));
								fpeku(r, "SuggestionDayResult");
							}
							dspjo(xmlReader);
						}
						result.vdmbp = list.ToArray();
						break;
					}
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills an atitr with DayOfWeek kept as raw text and two minute counts stored as ints.
	/// </summary>
	internal class WorkingPeriodReader : zfvls<atitr>
	{
		public static WorkingPeriodReader GetInstance(string name)
		{
			WorkingPeriodReader reader = ldtsy.mchvn<WorkingPeriodReader>(name);
			if (reader == null)
			{
				reader = new WorkingPeriodReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public WorkingPeriodReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, atitr result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "DayOfWeek":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							// DayOfWeek is stored as the string found, with no conversion or
							// check.
							result.tvntx = value;
						}
						break;
					case "StartTimeInMinutes":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value2 = r.Value;
							// A StartTimeInMinutes of 480 becomes the int 480. No check is made
							// against EndTimeInMinutes.
							result.lzhgb = System.Convert.ToInt32(value2);
						}
						break;
					case "EndTimeInMinutes":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value3 = r.Value;
							result.xxmpf = System.Convert.ToInt32(value3);
						}
						break;
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills a bbkay with a time zone from SerializableTimeZoneReader and a list of working periods
	/// from WorkingPeriodReader.
	/// </summary>
	internal class WorkingHoursReader : zfvls<bbkay>
	{
		private SerializableTimeZoneReader timeZoneReader;

		private WorkingPeriodReader workingPeriodReader;

		public static WorkingHoursReader GetInstance(string name)
		{
			WorkingHoursReader reader = ldtsy.mchvn<WorkingHoursReader>(name);
			if (reader == null)
			{
				reader = new WorkingHoursReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public WorkingHoursReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, bbkay result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "TimeZone":
						timeZoneReader = SerializableTimeZoneReader.GetInstance("TimeZone");
						// The time zone reader works on a subtree of TimeZone, and its zudzi
						// result is stored in uvuxq.
						result.uvuxq = timeZoneReader.vynbh(r.ReadSubtree());
						fpeku(r, "TimeZone");
						break;
					case "WorkingPeriodArray":
					{
						System.Xml.XmlReader xmlReader = r.ReadSubtree();
						System.Collections.Generic.List<atitr> list = new System.Collections.Generic.List<atitr>();
						while (ugqqb(xmlReader))
						{
							// Only WorkingPeriod children are kept. Two of them, such as Monday
							// and Tuesday entries, give yfdaw two atitr entries in document order.
							if (r.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "WorkingPeriod")
							{
								workingPeriodReader = WorkingPeriodReader.GetInstance("WorkingPeriod");
								list.Add(workingPeriodReader.vynbh(xmlReader.ReadSubtree()));
								fpeku(r, "WorkingPeriod");
							}
							dspjo(xmlReader);
						}
						result.yfdaw = list.ToArray();
						break;
					}
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
	/// <summary>
	/// Fills a zudzi with Bias as an int and two time changes, StandardTime and DaylightTime, each
	/// read by a bziul reader.
	/// </summary>
	internal class SerializableTimeZoneReader : zfvls<zudzi>
	{
		/// <summary>
		/// Shared by both time-change elements and reassigned for each one through bziul.amabs,
		/// using that element's name.
		/// </summary>
		private bziul timeChangeReader;

		public static SerializableTimeZoneReader GetInstance(string name)
		{
			SerializableTimeZoneReader reader = ldtsy.mchvn<SerializableTimeZoneReader>(name);
			if (reader == null)
			{
				reader = new SerializableTimeZoneReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public SerializableTimeZoneReader(string name)
			: base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader r, zudzi result)
		{
			if (qlyhz(r))
			{
				dspjo(r);
			}
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = r.LocalName;
					switch (localName)
					{
					case "Bias":
						if (!r.IsEmptyElement)
						{
							r.Read();
							string value = r.Value;
							// Bias text such as -60 becomes the int -60, since Convert.ToInt32
							// accepts a leading sign. A self-closing Bias leaves rulrs unchanged.
							result.rulrs = System.Convert.ToInt32(value);
						}
						break;
					case "StandardTime":
						timeChangeReader = bziul.amabs("StandardTime");
						result.pebpe = timeChangeReader.vynbh(r.ReadSubtree());
						fpeku(r, "StandardTime");
						break;
					case "DaylightTime":
						timeChangeReader = bziul.amabs("DaylightTime");
						result.iylld = timeChangeReader.vynbh(r.ReadSubtree());
						fpeku(r, "DaylightTime");
						break;
					}
				}
				if (rvymr)
				{
					dspjo(r);
				}
			}
			while (kqgdt(r));
		}
	}
}
