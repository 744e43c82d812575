/*
 * Fills a dtcyt request from XML. FolderShape and SyncFolderId are parsed by child readers into
 * ibzlo and ehqgo. SyncState text is stored as is in sskxm, and other names are forwarded to the
 * udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class SyncFolderHierarchyRequestReader : loqhh<dtcyt>
	{
		public static SyncFolderHierarchyRequestReader GetOrCreate(string name)
		{
			SyncFolderHierarchyRequestReader instance = nddso.peips<SyncFolderHierarchyRequestReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderHierarchyRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public SyncFolderHierarchyRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, dtcyt request)
		{
			if (this.qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string text = reader.LocalName;
					if (text == "FolderShape")
					{
						this.folderShapeReader = gqjdg.lasvo("FolderShape");
						request.ibzlo = this.folderShapeReader.vccpr(reader.ReadSubtree());
						uugem(reader, "FolderShape");
					}
					else if (text == "SyncFolderId")
					{
						// This is the same xbsck reader type that the folder-items reader uses for
						// its SyncFolderId.
						this.syncFolderIdReader = xbsck.hjvdj("SyncFolderId");
						request.ehqgo = this.syncFolderIdReader.vccpr(reader.ReadSubtree());
						uugem(reader, "SyncFolderId");
					}
					else if (text == "SyncState")
					{
						// An empty SyncState element leaves sskxm untouched, so it keeps whatever
						// value the request already held.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text2 = reader.Value;
							request.sskxm = text2;
						}
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private udmmu baseReader;

		private gqjdg folderShapeReader;

		private xbsck syncFolderIdReader;
	}
}
