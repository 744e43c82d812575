/*
 * Parses XML responses for folder-item sync, folder-hierarchy sync, calendar folders and their
 * permissions into result objects, with one reader class per element. Each reader's parse method
 * walks the nodes of its element and switches on each element's or attribute's local name. Text
 * values go straight into fields of the result, and nested elements go to another reader through
 * ReadSubtree and vynbh. Readers come from GetReader, which asks ldtsy.mchvn for one by name and
 * builds a new one, handing it to ldtsy.pqxye, only when none comes back. Several readers pass
 * unmatched names to a base reader that fills the shared fields of the same result object.
 */
namespace gnyis
{
	/// <summary>
	/// Reads the response element of a folder-item sync into an ovctx: the sync state string, the
	/// last-item flag and the Changes list, with any other element passed to baseReader.
	/// </summary>
	internal class SyncFolderItemsResponseReader : zfvls<ovctx>
	{
		/// <summary>
		/// Built once in the constructor and shared by every sblzi call on this instance; it
		/// receives each element name the switch does not match.
		/// </summary>
		private hydjj baseReader;
		private SyncFolderItemsChangesReader changesReader;
		/// <summary>
		/// Asks ldtsy.mchvn for a reader registered under name; only when that returns null is a
		/// new one built and passed to ldtsy.pqxye, so the constructor runs only on a null lookup.
		/// </summary>
		public static SyncFolderItemsResponseReader GetReader(string name)
		{
			SyncFolderItemsResponseReader instance = ldtsy.mchvn<SyncFolderItemsResponseReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderItemsResponseReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderItemsResponseReader(string name) : base(name)
		{
			// hydjj.tseml is called with null rather than a name; the reader it returns is handed
			// the same result object in the default branch of sblzi.
			baseReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, ovctx result)
		{
			// qlyhz and dspjo run once before the loop, so the do-while starts from whatever node
			// they leave current.
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				// Only element and attribute nodes are dispatched by local name; text, whitespace
				// and end nodes skip the switch and go straight to the rvymr check and kqgdt.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "SyncState":
							// An empty element such as <SyncState/> has no text child, so the
							// field keeps its previous value; otherwise Read moves to the child
							// node and its Value is the state string.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string syncState = reader.Value;
								result.dogjv = syncState;
							}
							break;
						case "IncludesLastItemInRange":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string includesLast = reader.Value;
								// Convert.ToBoolean accepts only "true" or "false" in any letter
								// case, so "True" gives true while "1" throws FormatException;
								// wssdh is set alongside so a parsed false can be told apart from
								// an absent element.
								result.ffduv = System.Convert.ToBoolean(includesLast);
								result.wssdh = true;
							}
							break;
						case "Changes":
							// ReadSubtree gives the changes reader a reader confined to this
							// element and its descendants; its return value replaces mbiip, and
							// fpeku is then called with the element name on the outer reader.
							changesReader = SyncFolderItemsChangesReader.GetReader("Changes");
							result.mbiip = changesReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Changes");
							break;
						default:
							// Every other element name goes to baseReader with the same XmlReader
							// and result, so any fields it sets land on this ovctx.
							baseReader.sblzi(reader, result);
							break;
					}

				}
				// rvymr is a member of this reader, not of the XmlReader; when it is set, dspjo is
				// called on the reader before kqgdt decides whether the loop continues.
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Collects the change entries of a folder-item sync into two parallel arrays on ymntd: the
	/// parsed change objects in yjbgt and their kinds in jgjip.
	/// </summary>
	internal class SyncFolderItemsChangesReader : zfvls<ymntd>
	{
		/// <summary>
		/// These fields hold the most recently fetched child readers; each case fetches again
		/// through GetReader right before use, so an earlier value is never read.
		/// </summary>
		private SyncFolderItemsDeleteReader deleteReader;
		private SyncFolderItemsReadFlagReader readFlagReader;
		private SyncFolderItemsCreateOrUpdateReader itemReader;
		public static SyncFolderItemsChangesReader GetReader(string name)
		{
			SyncFolderItemsChangesReader instance = ldtsy.mchvn<SyncFolderItemsChangesReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderItemsChangesReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderItemsChangesReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, ymntd result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			System.Collections.Generic.List<object> changes;
			// Existing arrays are copied into the lists, so a second call on the same result
			// appends after the entries already there instead of replacing them.
			if (result.yjbgt == null)
			{
				changes = new System.Collections.Generic.List<object>();
			}
			else
			{
				changes = new System.Collections.Generic.List<object>(result.yjbgt);
			}
			System.Collections.Generic.List<ydbpe> changeKinds;
			if (result.jgjip == null)
			{
				changeKinds = new System.Collections.Generic.List<ydbpe>();
			}
			else
			{
				changeKinds = new System.Collections.Generic.List<ydbpe>(result.jgjip);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Delete":
							deleteReader = SyncFolderItemsDeleteReader.GetReader("Delete");
							changes.Add(deleteReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "Delete");
							// The kind is added right after its change object, keeping both lists
							// index-aligned: for Create followed by Delete, changes holds [create
							// result, delete result] and changeKinds holds [vbdff, xslty].
							changeKinds.Add(ydbpe.xslty);
							break;
						case "ReadFlagChange":
							readFlagReader = SyncFolderItemsReadFlagReader.GetReader("ReadFlagChange");
							changes.Add(readFlagReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "ReadFlagChange");
							changeKinds.Add(ydbpe.yulkn);
							break;
						case "Update":
							// Update and Create use the same reader class but are fetched under
							// different names, so each name has its own mchvn lookup; ydbpe.zpowd
							// tags updates and ydbpe.vbdff tags creates.
							itemReader = SyncFolderItemsCreateOrUpdateReader.GetReader("Update");
							changes.Add(itemReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "Update");
							changeKinds.Add(ydbpe.zpowd);
							break;
						case "Create":
							itemReader = SyncFolderItemsCreateOrUpdateReader.GetReader("Create");
							changes.Add(itemReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "Create");
							changeKinds.Add(ydbpe.vbdff);
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			// The arrays are written back only after the loop finishes, so if a child reader
			// throws partway the result keeps its previous arrays.
			result.yjbgt = changes.ToArray();
			result.jgjip = changeKinds.ToArray();
			return;
		}
	}

	/// <summary>
	/// Reads one Create or Update change into kuwqz; whichever item element it finds is parsed by
	/// the matching reader and stored in ubprw.
	/// </summary>
	internal class SyncFolderItemsCreateOrUpdateReader : zfvls<kuwqz>
	{
		/// <summary>
		/// One field per item kind, each refreshed from its own static lookup (pdgfy.ideuv,
		/// igybd.jcsyw and so on) right before it is used.
		/// </summary>
		private pdgfy postItemReader;
		private igybd meetingCancellationReader;
		private ttjuq taskReader;
		private zuclf contactReader;
		private zgasf distributionListReader;
		private ddgab itemReader;
		private fzndd calendarItemReader;
		private wzobo meetingMessageReader;
		private zqzxb meetingRequestReader;
		private rhqje meetingResponseReader;
		private qsbmg messageReader;
		public static SyncFolderItemsCreateOrUpdateReader GetReader(string name)
		{
			SyncFolderItemsCreateOrUpdateReader instance = ldtsy.mchvn<SyncFolderItemsCreateOrUpdateReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderItemsCreateOrUpdateReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderItemsCreateOrUpdateReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, kuwqz result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// All eleven cases write the same field ubprw, so if a change held two item
					// elements the last one parsed is kept; element names outside this list are
					// skipped without error.
					switch (reader.LocalName)
					{
						case "PostItem":
							postItemReader = pdgfy.ideuv("PostItem");
							result.ubprw = postItemReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PostItem");
							break;
						case "MeetingCancellation":
							meetingCancellationReader = igybd.jcsyw("MeetingCancellation");
							result.ubprw = meetingCancellationReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "MeetingCancellation");
							break;
						case "Task":
							taskReader = ttjuq.cnntw("Task");
							result.ubprw = taskReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Task");
							break;
						case "Contact":
							contactReader = zuclf.lvpdu("Contact");
							result.ubprw = contactReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Contact");
							break;
						case "DistributionList":
							distributionListReader = zgasf.tfwyc("DistributionList");
							result.ubprw = distributionListReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "DistributionList");
							break;
						case "Item":
							itemReader = ddgab.mgszp("Item");
							result.ubprw = itemReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Item");
							break;
						case "CalendarItem":
							calendarItemReader = fzndd.glydl("CalendarItem");
							result.ubprw = calendarItemReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "CalendarItem");
							break;
						case "MeetingMessage":
							meetingMessageReader = wzobo.hrbzx("MeetingMessage");
							result.ubprw = meetingMessageReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "MeetingMessage");
							break;
						case "MeetingRequest":
							meetingRequestReader = zqzxb.xprsj("MeetingRequest");
							result.ubprw = meetingRequestReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "MeetingRequest");
							break;
						case "MeetingResponse":
							meetingResponseReader = rhqje.fdtjh("MeetingResponse");
							result.ubprw = meetingResponseReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "MeetingResponse");
							break;
						case "Message":
							messageReader = qsbmg.tottu("Message");
							result.ubprw = messageReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Message");
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Reads a Delete change into fjwlz, keeping only its ItemId; every other element inside it is
	/// passed over.
	/// </summary>
	internal class SyncFolderItemsDeleteReader : zfvls<fjwlz>
	{
		private pdglg itemIdReader;
		public static SyncFolderItemsDeleteReader GetReader(string name)
		{
			SyncFolderItemsDeleteReader instance = ldtsy.mchvn<SyncFolderItemsDeleteReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderItemsDeleteReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderItemsDeleteReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, fjwlz result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// A single if stands in for a switch because ItemId is the only name handled;
					// a repeated ItemId overwrites bkklv.
					if (reader.LocalName == "ItemId")
					{
						itemIdReader = pdglg.gkopz("ItemId");
						result.bkklv = itemIdReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "ItemId");
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Reads a ReadFlagChange entry into auamn: the item id through pdglg and the read state as a
	/// bool.
	/// </summary>
	internal class SyncFolderItemsReadFlagReader : zfvls<auamn>
	{
		private pdglg itemIdReader;
		public static SyncFolderItemsReadFlagReader GetReader(string name)
		{
			SyncFolderItemsReadFlagReader instance = ldtsy.mchvn<SyncFolderItemsReadFlagReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderItemsReadFlagReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderItemsReadFlagReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, auamn result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							itemIdReader = pdglg.gkopz("ItemId");
							result.vlivx = itemIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ItemId");
							break;
						case "IsRead":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string isRead = reader.Value;
								// Unlike the last-item flag in the response readers, ydrfs has no
								// companion presence flag, so a missing or empty IsRead leaves
								// ydrfs at whatever value it had.
								result.ydrfs = System.Convert.ToBoolean(isRead);
							}
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Counterpart of the item-sync response reader for folder-hierarchy sync, filling qmsns: glvhs
	/// gets the sync state, hnvxz with its presence flag hwsni the last-folder marker, and wcofi
	/// the parsed Changes.
	/// </summary>
	internal class SyncFolderHierarchyResponseReader : zfvls<qmsns>
	{
		private hydjj baseReader;
		private SyncFolderHierarchyChangesReader changesReader;
		public static SyncFolderHierarchyResponseReader GetReader(string name)
		{
			SyncFolderHierarchyResponseReader instance = ldtsy.mchvn<SyncFolderHierarchyResponseReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderHierarchyResponseReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderHierarchyResponseReader(string name) : base(name)
		{
			// As in the item-sync reader, the fallback reader is fetched with a null name once per
			// instance.
			baseReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, qmsns result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "SyncState":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string syncState = reader.Value;
								result.glvhs = syncState;
							}
							break;
						case "IncludesLastFolderInRange":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string includesLast = reader.Value;
								result.hnvxz = System.Convert.ToBoolean(includesLast);
								result.hwsni = true;
							}
							break;
						case "Changes":
							changesReader = SyncFolderHierarchyChangesReader.GetReader("Changes");
							result.wcofi = changesReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Changes");
							break;
						default:
							baseReader.sblzi(reader, result);
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Gathers Create, Update and Delete entries of a hierarchy sync into qkedy and their kinds
	/// into ecite, using the same copy, append and write-back steps as the item-sync changes
	/// reader.
	/// </summary>
	internal class SyncFolderHierarchyChangesReader : zfvls<wquir>
	{
		private SyncFolderHierarchyCreateOrUpdateReader folderReader;
		/// <summary>
		/// Delete entries go through akinl, fetched by akinl.ddmjn, while Create and Update share
		/// folderReader.
		/// </summary>
		private akinl deleteReader;
		public static SyncFolderHierarchyChangesReader GetReader(string name)
		{
			SyncFolderHierarchyChangesReader instance = ldtsy.mchvn<SyncFolderHierarchyChangesReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderHierarchyChangesReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderHierarchyChangesReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, wquir result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			// Seeding from qkedy and ecite means repeated calls on one wquir accumulate entries
			// rather than replace them.
			System.Collections.Generic.List<object> changes;
			if (result.qkedy == null)
			{
				changes = new System.Collections.Generic.List<object>();
			}
			else
			{
				changes = new System.Collections.Generic.List<object>(result.qkedy);
			}
			System.Collections.Generic.List<afrsu> changeKinds;
			if (result.ecite == null)
			{
				changeKinds = new System.Collections.Generic.List<afrsu>();
			}
			else
			{
				changeKinds = new System.Collections.Generic.List<afrsu>(result.ecite);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Create":
							folderReader = SyncFolderHierarchyCreateOrUpdateReader.GetReader("Create");
							changes.Add(folderReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "Create");
							// szhzk, fedcz and vrqjl tag Create, Update and Delete; a response
							// with two Update entries ends with [u1, u2] in qkedy and [fedcz,
							// fedcz] in ecite.
							changeKinds.Add(afrsu.szhzk);
							break;
						case "Update":
							folderReader = SyncFolderHierarchyCreateOrUpdateReader.GetReader("Update");
							changes.Add(folderReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "Update");
							changeKinds.Add(afrsu.fedcz);
							break;
						case "Delete":
							deleteReader = akinl.ddmjn("Delete");
							changes.Add(deleteReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "Delete");
							changeKinds.Add(afrsu.vrqjl);
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			result.qkedy = changes.ToArray();
			result.ecite = changeKinds.ToArray();
			return;
		}
	}

	/// <summary>
	/// Reads one folder Create or Update into tiirc; each folder element kind goes to its own
	/// reader and the result lands in efqhr.
	/// </summary>
	internal class SyncFolderHierarchyCreateOrUpdateReader : zfvls<tiirc>
	{
		private phtpi tasksFolderReader;
		private ozgic contactsFolderReader;
		private eoxja searchFolderReader;
		private cvdaa folderReader;
		private CalendarFolderReader calendarFolderReader;
		public static SyncFolderHierarchyCreateOrUpdateReader GetReader(string name)
		{
			SyncFolderHierarchyCreateOrUpdateReader instance = ldtsy.mchvn<SyncFolderHierarchyCreateOrUpdateReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderHierarchyCreateOrUpdateReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SyncFolderHierarchyCreateOrUpdateReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, tiirc result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Five folder kinds share efqhr, so the last folder element read is the one
					// kept; CalendarFolder goes to CalendarFolderReader, whose default branch
					// fills the base folder fields.
					switch (reader.LocalName)
					{
						case "TasksFolder":
							tasksFolderReader = phtpi.hkqhe("TasksFolder");
							result.efqhr = tasksFolderReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "TasksFolder");
							break;
						case "ContactsFolder":
							contactsFolderReader = ozgic.elooc("ContactsFolder");
							result.efqhr = contactsFolderReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ContactsFolder");
							break;
						case "SearchFolder":
							searchFolderReader = eoxja.voqud("SearchFolder");
							result.efqhr = searchFolderReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "SearchFolder");
							break;
						case "Folder":
							folderReader = cvdaa.pkelp("Folder");
							result.efqhr = folderReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Folder");
							break;
						case "CalendarFolder":
							calendarFolderReader = CalendarFolderReader.GetReader("CalendarFolder");
							result.efqhr = calendarFolderReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "CalendarFolder");
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Fills the fields every folder kind shares on an ynnei; it has no sblzi override and is
	/// driven through ReadBaseFolder, as CalendarFolderReader does for names it does not handle
	/// itself.
	/// </summary>
	internal class BaseFolderReader : xirwb
	{
		/// <summary>
		/// folderIdReader is reused for both FolderId and ParentFolderId, fetched under each
		/// element's own name.
		/// </summary>
		private gicny folderIdReader;
		private hwfqm extendedPropertyReader;
		private divwy managedFolderInformationReader;
		private omanq effectiveRightsReader;
		private kgkky retentionTagReader;
		public static BaseFolderReader GetReader(string name)
		{
			BaseFolderReader instance = ldtsy.mchvn<BaseFolderReader>(name);
			if (instance == null)
			{
				instance = new BaseFolderReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public BaseFolderReader(string name) : base(name)
		{
		}

		public void ReadBaseFolder(System.Xml.XmlReader reader, ynnei folder)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			System.Collections.Generic.List<rfldw> extendedProperties;
			// Extended properties start from the folder's current array. CalendarFolderReader
			// calls this method once per unmatched element, and each call copies pyups, may add
			// one entry and writes it back, so entries accumulate across calls.
			if (folder.pyups == null)
			{
				extendedProperties = new System.Collections.Generic.List<rfldw>();
			}
			else
			{
				extendedProperties = new System.Collections.Generic.List<rfldw>(folder.pyups);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "FolderId":
							folderIdReader = gicny.dsfsd("FolderId");
							folder.lluyx = folderIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "FolderId");
							break;
						case "ParentFolderId":
							folderIdReader = gicny.dsfsd("ParentFolderId");
							folder.aqegw = folderIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ParentFolderId");
							break;
						case "FolderClass":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string folderClass = reader.Value;
								folder.jyyap = folderClass;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string displayName = reader.Value;
								folder.yrwwb = displayName;
							}
							break;
						case "TotalCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string totalCount = reader.Value;
								// Convert.ToInt32 turns "42" into 42 and xujmd is set; text that
								// is not an integer throws FormatException, and a value beyond
								// Int32 range such as "3000000000" throws OverflowException.
								folder.dwbgm = System.Convert.ToInt32(totalCount);
								folder.xujmd = true;
							}
							break;
						case "ChildFolderCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string childFolderCount = reader.Value;
								folder.qnckp = System.Convert.ToInt32(childFolderCount);
								folder.vqdxx = true;
							}
							break;
						case "ExtendedProperty":
							extendedPropertyReader = hwfqm.okfpf("ExtendedProperty");
							extendedProperties.Add(extendedPropertyReader.vynbh(reader.ReadSubtree()));
							fpeku(reader, "ExtendedProperty");
							break;
						case "ManagedFolderInformation":
							managedFolderInformationReader = divwy.hettr("ManagedFolderInformation");
							folder.noqds = managedFolderInformationReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ManagedFolderInformation");
							break;
						case "EffectiveRights":
							effectiveRightsReader = omanq.wxxfi("EffectiveRights");
							folder.asats = effectiveRightsReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "EffectiveRights");
							break;
						case "DistinguishedFolderId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string distinguishedFolderId = reader.Value;
								// The distinguished id text is converted by valff.fkcqy before
								// being stored, with zxihr marking that the element was present.
								folder.dyqvs = valff.fkcqy(distinguishedFolderId);
								folder.zxihr = true;
							}
							break;
						case "PolicyTag":
							retentionTagReader = kgkky.yxsym("PolicyTag");
							folder.ypace = retentionTagReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PolicyTag");
							break;
						case "ArchiveTag":
							// PolicyTag and ArchiveTag go through the same kgkky reader, fetched
							// under each name, but land in ypace and vdadt respectively.
							retentionTagReader = kgkky.yxsym("ArchiveTag");
							folder.vdadt = retentionTagReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ArchiveTag");
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			// Written back even when no ExtendedProperty appeared, so a null pyups becomes an
			// empty array after any call.
			folder.pyups = extendedProperties.ToArray();
			return;
		}
	}

	/// <summary>
	/// Reads a CalendarFolder into jczqa: sharing rights and the permission set are handled here,
	/// everything else through BaseFolderReader.
	/// </summary>
	internal class CalendarFolderReader : zfvls<jczqa>
	{
		private BaseFolderReader baseFolderReader;
		private CalendarPermissionSetReader permissionSetReader;
		public static CalendarFolderReader GetReader(string name)
		{
			CalendarFolderReader instance = ldtsy.mchvn<CalendarFolderReader>(name);
			if (instance == null)
			{
				instance = new CalendarFolderReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public CalendarFolderReader(string name) : base(name)
		{
			// BaseFolderReader is requested with a null name, once per CalendarFolderReader
			// instance.
			baseFolderReader = BaseFolderReader.GetReader(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, jczqa result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "SharingEffectiveRights":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string sharingEffectiveRights = reader.Value;
								// awtcn.qculq converts the text to the stored value; gjnja records
								// that SharingEffectiveRights was present.
								result.bckyq = awtcn.qculq(sharingEffectiveRights);
								result.gjnja = true;
							}
							break;
						case "PermissionSet":
							permissionSetReader = CalendarPermissionSetReader.GetReader("PermissionSet");
							result.cbuzq = permissionSetReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PermissionSet");
							break;
						default:
							// jczqa is accepted where ReadBaseFolder expects an ynnei, so the base
							// folder fields are written onto this same result.
							baseFolderReader.ReadBaseFolder(reader, result);
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Reads a calendar PermissionSet into jjjih: the CalendarPermission entries into pvcwl and the
	/// UnknownEntry texts into gemso.
	/// </summary>
	internal class CalendarPermissionSetReader : zfvls<jjjih>
	{
		private CalendarPermissionReader permissionReader;
		public static CalendarPermissionSetReader GetReader(string name)
		{
			CalendarPermissionSetReader instance = ldtsy.mchvn<CalendarPermissionSetReader>(name);
			if (instance == null)
			{
				instance = new CalendarPermissionSetReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public CalendarPermissionSetReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, jjjih result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "CalendarPermissions":
							// Unlike the other readers, this case walks the child elements itself:
							// permissionsReader is confined to CalendarPermissions, ugqqb on it
							// drives the loop, and dspjo is called on it after each node.
							System.Xml.XmlReader permissionsReader = reader.ReadSubtree();
							System.Collections.Generic.List<pjfpj> permissions = new System.Collections.Generic.List<pjfpj>();
							while (ugqqb(permissionsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && permissionsReader.LocalName == "CalendarPermission")
								{
									permissionReader = CalendarPermissionReader.GetReader("CalendarPermission");
									// Each matching entry is parsed from its own nested subtree by
									// CalendarPermissionReader.
									permissions.Add(permissionReader.vynbh(permissionsReader.ReadSubtree()));
									fpeku(reader, "CalendarPermission");
								}
								dspjo(permissionsReader);
							}
							// pvcwl is replaced rather than appended to, so a second
							// CalendarPermissions element discards the entries of the first; an
							// element with no CalendarPermission children yields an empty array.
							result.pvcwl = permissions.ToArray();
							break;
						case "UnknownEntries":
							System.Xml.XmlReader entriesReader = reader.ReadSubtree();
							System.Collections.Generic.List<string> entries = new System.Collections.Generic.List<string>();
							while (ugqqb(entriesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && entriesReader.LocalName == "UnknownEntry")
								{
									// Read moves to the entry's child node and its Value becomes
									// the list item; entries keep document order.
									entriesReader.Read();
									string entry = entriesReader.Value;
									entries.Add(entry);
								}
								dspjo(entriesReader);
							}
							// As with pvcwl, gemso is overwritten with this call's list.
							result.gemso = entries.ToArray();
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Fills the permission fields shared by calendar and ordinary permissions on an lzosh;
	/// CalendarPermissionReader and PermissionReader call ReadBasePermission from their default
	/// branches.
	/// </summary>
	internal class BasePermissionReader : xirwb
	{
		private yvgim userIdReader;
		public static BasePermissionReader GetReader(string name)
		{
			BasePermissionReader instance = ldtsy.mchvn<BasePermissionReader>(name);
			if (instance == null)
			{
				instance = new BasePermissionReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public BasePermissionReader(string name) : base(name)
		{
		}

		public void ReadBasePermission(System.Xml.XmlReader reader, lzosh permission)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						// UserId is parsed by yvgim into szlkd; a later UserId replaces it.
						case "UserId":
							userIdReader = yvgim.mplgp("UserId");
							permission.szlkd = userIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "UserId");
							break;
						case "CanCreateItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string canCreateItems = reader.Value;
								// Each boolean right is parsed with Convert.ToBoolean, so "false"
								// sets bcdws to false and mnqpw to true, while an empty element
								// sets neither field.
								permission.bcdws = System.Convert.ToBoolean(canCreateItems);
								permission.mnqpw = true;
							}
							break;
						case "CanCreateSubFolders":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string canCreateSubFolders = reader.Value;
								permission.glhan = System.Convert.ToBoolean(canCreateSubFolders);
								permission.prpbi = true;
							}
							break;
						case "IsFolderOwner":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string isFolderOwner = reader.Value;
								permission.yqvys = System.Convert.ToBoolean(isFolderOwner);
								permission.wxwus = true;
							}
							break;
						case "IsFolderVisible":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string isFolderVisible = reader.Value;
								permission.iaamc = System.Convert.ToBoolean(isFolderVisible);
								permission.csmeb = true;
							}
							break;
						case "IsFolderContact":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string isFolderContact = reader.Value;
								permission.dersc = System.Convert.ToBoolean(isFolderContact);
								permission.fzhoe = true;
							}
							break;
						case "EditItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string editItems = reader.Value;
								// EditItems and DeleteItems text is converted by dwnrq.cytjj
								// instead of Convert, each with its own presence flag (hzrnz,
								// loutj).
								permission.sytqd = dwnrq.cytjj(editItems);
								permission.hzrnz = true;
							}
							break;
						case "DeleteItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string deleteItems = reader.Value;
								permission.mamps = dwnrq.cytjj(deleteItems);
								permission.loutj = true;
							}
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Reads one CalendarPermission into pjfpj, handling ReadItems and CalendarPermissionLevel
	/// itself and passing other names to BasePermissionReader.
	/// </summary>
	internal class CalendarPermissionReader : zfvls<pjfpj>
	{
		private BasePermissionReader basePermissionReader;
		public static CalendarPermissionReader GetReader(string name)
		{
			CalendarPermissionReader instance = ldtsy.mchvn<CalendarPermissionReader>(name);
			if (instance == null)
			{
				instance = new CalendarPermissionReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public CalendarPermissionReader(string name) : base(name)
		{
			// Fetched once per instance with a null name and kept for all later sblzi calls.
			basePermissionReader = BasePermissionReader.GetReader(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, pjfpj result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "ReadItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string readItems = reader.Value;
								// ReadItems here goes through awtcn.qculq, the same converter used
								// for SharingEffectiveRights, and vlrdc marks it present.
								result.jqltc = awtcn.qculq(readItems);
								result.vlrdc = true;
							}
							break;
						case "CalendarPermissionLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string permissionLevel = reader.Value;
								// CalendarPermissionLevel has no presence flag, so an empty
								// element leaves dzymc unchanged and nothing records whether it
								// was sent.
								result.dzymc = rwiji.emlnr(permissionLevel);
							}
							break;
						default:
							// pjfpj is passed as the lzosh that ReadBasePermission fills, so user
							// and rights fields end up on this result.
							basePermissionReader.ReadBasePermission(reader, result);
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}

	/// <summary>
	/// Same shape as CalendarPermissionReader, but for qnbjv results: ReadItems is converted by
	/// dpscw.xrgol and the level by zrsyc.lxuse.
	/// </summary>
	internal class PermissionReader : zfvls<qnbjv>
	{
		private BasePermissionReader basePermissionReader;
		public static PermissionReader GetReader(string name)
		{
			PermissionReader instance = ldtsy.mchvn<PermissionReader>(name);
			if (instance == null)
			{
				instance = new PermissionReader(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public PermissionReader(string name) : base(name)
		{
			basePermissionReader = BasePermissionReader.GetReader(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, qnbjv result)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						case "ReadItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string readItems = reader.Value;
								// yaeky records that ReadItems was present, as vlrdc does in the
								// calendar variant.
								result.gcfvg = dpscw.xrgol(readItems);
								result.yaeky = true;
							}
							break;
						case "PermissionLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string permissionLevel = reader.Value;
								// As in the calendar reader, efani has no presence flag beside it.
								result.efani = zrsyc.lxuse(permissionLevel);
							}
							break;
						default:
							// Unmatched names go to the shared base reader, the same as in
							// CalendarPermissionReader.
							basePermissionReader.ReadBasePermission(reader, result);
							break;
					}

				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
			return;
		}
	}
}
