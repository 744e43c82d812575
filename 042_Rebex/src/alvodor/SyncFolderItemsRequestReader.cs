/*
 * Fills an izsss request from XML. ItemShape and SyncFolderId go through child readers, and
 * SyncState is stored as raw text. Ignore collects its ItemId children into an ioliu array.
 * MaxChangesReturned is parsed as an Int32. SyncScope is converted by jlpnd.zlnid, with znpqn
 * marking that it was read. Unknown names go to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class SyncFolderItemsRequestReader : loqhh<izsss>
	{
		public static SyncFolderItemsRequestReader GetOrCreate(string name)
		{
			SyncFolderItemsRequestReader instance = nddso.peips<SyncFolderItemsRequestReader>(name);
			if (instance == null)
			{
				instance = new SyncFolderItemsRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public SyncFolderItemsRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, izsss request)
		{
			if (this.qqgqu(reader))
			{
				uzcoh(reader);
			}
			// Each pass handles the node the reader is on, and then ovvrv decides whether the loop
			// continues.
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "ItemShape")
					{
						this.itemShapeReader = lpkcn.whwvd("ItemShape");
						request.pupnu = this.itemShapeReader.vccpr(reader.ReadSubtree());
						uugem(reader, "ItemShape");
					}
					else if (localName == "SyncFolderId")
					{
						this.syncFolderIdReader = xbsck.hjvdj("SyncFolderId");
						request.cmeys = this.syncFolderIdReader.vccpr(reader.ReadSubtree());
						uugem(reader, "SyncFolderId");
					}
					else if (localName == "SyncState")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							request.dteae = text;
						}
					}
					else if (localName == "Ignore")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<ioliu> items = new global::System.Collections.Generic.List<ioliu>();
						// Only ItemId children count, in document order. hqrqz is an empty array
						// when Ignore has none.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "ItemId")
							{
								this.itemIdReader = eeeik.vkrdm("ItemId");
								items.Add(this.itemIdReader.vccpr(subtree.ReadSubtree()));
								uugem(reader, "ItemId");
							}
							uzcoh(subtree);
						}
						request.hqrqz = items.ToArray();
					}
					else if (localName == "MaxChangesReturned")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// "512" gives 512. Non-numeric or out-of-range text throws from
							// Convert.ToInt32, and an empty element leaves ahdyq as it was.
							request.ahdyq = global::System.Convert.ToInt32(value);
						}
					}
					else if (localName == "SyncScope")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							request.lvipw = jlpnd.zlnid(value2);
							// znpqn becomes true only after a non-empty SyncScope has been
							// converted. An empty or absent element leaves both fields unchanged.
							request.znpqn = true;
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

		private lpkcn itemShapeReader;

		private xbsck syncFolderIdReader;

		private eeeik itemIdReader;
	}
}
