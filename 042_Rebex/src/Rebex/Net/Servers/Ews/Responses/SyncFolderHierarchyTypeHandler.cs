/*
 * Builds a SyncFolderHierarchyType from XML. FolderShape and SyncFolderId are delegated to shared
 * nested handlers, SyncState is copied as text, and unrecognised elements go to a NullParser.
 * ReadXml visits the element's children in a loop, and Create hands out a single instance per
 * element name kept in SharedDictionary.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class SyncFolderHierarchyTypeHandler : ResponseHandler<SyncFolderHierarchyType>
    {
        private NullParser _empty;
        private FolderResponseShapeTypeHandler _folderShapeHandler;
        private TargetFolderIdTypeHandler _syncFolderIdHandler;

        public static SyncFolderHierarchyTypeHandler Create(string elementName)
        {
            SyncFolderHierarchyTypeHandler result = SharedDictionary.Get<SyncFolderHierarchyTypeHandler>(elementName);

            if (result == null)
            {
                result = new SyncFolderHierarchyTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public SyncFolderHierarchyTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, SyncFolderHierarchyType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "FolderShape":
                            // The nested handlers are fetched by element name and each parses a
                            // subtree confined to its element; ReadClosingTag afterwards moves the
                            // outer reader to the matching end tag before the loop advances.
                            _folderShapeHandler = FolderResponseShapeTypeHandler.Create("FolderShape");
                            state.FolderShape = _folderShapeHandler.Parse(reader.ReadSubtree());
                            ReadClosingTag(reader, "FolderShape");
                            break;

                        case "SyncFolderId":
                            _syncFolderIdHandler = TargetFolderIdTypeHandler.Create("SyncFolderId");
                            state.SyncFolderId = _syncFolderIdHandler.Parse(reader.ReadSubtree());
                            ReadClosingTag(reader, "SyncFolderId");
                            break;

                        case "SyncState":
                            // A self-closing SyncState leaves the property as it was; otherwise
                            // the text after Read is stored verbatim, without decoding or
                            // validation.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.SyncState = reader.Value;
                            }
                            break;

                        default:
                            _empty.PerformParsing(reader, state);
                            break;
                    }
                }
                if (ShouldAdvance)
                    ReadNode(reader);
            }
            while (HasMoreNodes(reader));
        }
    }
}
