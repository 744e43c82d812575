/*
 * Reads a vzflp request. FolderShape is parsed by thssm into rcgpz, and SyncFolderId is parsed by
 * bcmml into qlyml. The SyncState text is kept verbatim in vaufk. Every other element or attribute
 * is handed to the qlqmm serializer built in the constructor. GetSerializer returns the instance
 * ydzdb.hoeuw finds for the element name, and builds and registers one through ydzdb.rfvip only
 * when that lookup gives null. wkzpt calls egilg when dhxbx holds, then reads one node per pass of
 * a do-while that clyfc controls.
 */
using System.Xml;
namespace olruh
{
    internal class SyncFolderHierarchyRequestSerializer : zbjej<vzflp>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Both helper fields are replaced by a fresh lookup each time their element is met.
        /// </summary>
        private thssm folderShapeSerializer;
        private bcmml syncFolderIdSerializer;

        public static SyncFolderHierarchyRequestSerializer GetSerializer(string elementName)
        {
            SyncFolderHierarchyRequestSerializer serializer = ydzdb.hoeuw<SyncFolderHierarchyRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SyncFolderHierarchyRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public SyncFolderHierarchyRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, vzflp request)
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
                        case "FolderShape":
                            folderShapeSerializer = thssm.cuuek("FolderShape");
                            // yfujs reads only the FolderShape subtree, and thsfv is then called
                            // with the same name.
                            request.rcgpz = folderShapeSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "FolderShape");
                            break;
                        case "SyncFolderId":
                            syncFolderIdSerializer = bcmml.oqrcv("SyncFolderId");
                            // Stored in qlyml, and a repeated SyncFolderId overwrites it.
                            request.qlyml = syncFolderIdSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "SyncFolderId");
                            break;
                        case "SyncState":
                            // An empty <SyncState/> leaves vaufk unchanged. Otherwise the text is
                            // stored as an opaque string.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string syncState = reader.Value;
                                request.vaufk = syncState;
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
