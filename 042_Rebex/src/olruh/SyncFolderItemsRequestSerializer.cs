/*
 * Reads a uzktn request. ItemShape is parsed by vwrno into eipsh, and SyncFolderId by bcmml into
 * pluzb. SyncState is kept as text in ocvve. The ItemId children of Ignore are parsed by hcwhs
 * into the pxsct array yczdc. MaxChangesReturned is parsed as an Int32 into bdvfv. SyncScope is
 * converted by csrxa.xkvkp into vcxvh, and icvmr is marked. Other elements and attributes go to
 * the qlqmm serializer made in the constructor. GetSerializer reuses the instance ydzdb.hoeuw
 * finds for the element name, and builds and registers one only when the lookup returns null.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class SyncFolderItemsRequestSerializer : zbjej<uzktn>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// The three helper fields are each refetched whenever their element appears.
        /// </summary>
        private vwrno itemShapeSerializer;
        private bcmml syncFolderIdSerializer;
        private hcwhs itemIdSerializer;

        public static SyncFolderItemsRequestSerializer GetSerializer(string elementName)
        {
            SyncFolderItemsRequestSerializer serializer = ydzdb.hoeuw<SyncFolderItemsRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SyncFolderItemsRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public SyncFolderItemsRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, uzktn request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case "ItemShape":
                            itemShapeSerializer = vwrno.prnnx("ItemShape");
                            // yfujs gets only the ItemShape subtree, and its result replaces
                            // eipsh.
                            request.eipsh = itemShapeSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "ItemShape");
                            break;
                        case "SyncFolderId":
                            syncFolderIdSerializer = bcmml.oqrcv("SyncFolderId");
                            // Parsed in the same way as ItemShape, but stored in pluzb.
                            request.pluzb = syncFolderIdSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "SyncFolderId");
                            break;
                        case "SyncState":
                            // An empty element leaves ocvve unchanged. Otherwise the sync state
                            // text is stored without interpretation.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string syncState = reader.Value;
                                request.ocvve = syncState;
                            }
                            break;
                        case "Ignore":
                            {
                                // Ignore is read through a subtree reader. Each ItemId child gets
                                // a nested subtree so that its serializer parses exactly one id.
                                XmlReader subtree = reader.ReadSubtree();
                                List<pxsct> itemIds = new List<pxsct>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
                                    {
                                        itemIdSerializer = hcwhs.exnik("ItemId");
                                        // Ids are added in document order, and duplicates are
                                        // kept.
                                        itemIds.Add(itemIdSerializer.yfujs(subtree.ReadSubtree()));
                                        thsfv(reader, "ItemId");
                                    }
                                    egilg(subtree);
                                }
                                // Always assigned, giving an empty yczdc when Ignore contains no
                                // ItemId.
                                request.yczdc = itemIds.ToArray();
                            }
                            break;
                        case "MaxChangesReturned":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string maxChanges = reader.Value;
                                // Convert.ToInt32 turns 100 into 100. Non-numeric text throws
                                // FormatException, and values outside the Int32 range throw
                                // OverflowException. An empty element skips this and keeps bdvfv.
                                request.bdvfv = System.Convert.ToInt32(maxChanges);
                            }
                            break;
                        case "SyncScope":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string syncScope = reader.Value;
                                // csrxa.xkvkp converts the raw text, and its result is stored in
                                // vcxvh.
                                request.vcxvh = csrxa.xkvkp(syncScope);
                                // icvmr is set only inside the non-empty branch, so an empty
                                // <SyncScope/> leaves both vcxvh and icvmr untouched.
                                request.icvmr = true;
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
