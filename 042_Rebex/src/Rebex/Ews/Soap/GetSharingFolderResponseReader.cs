/*
 * Builds a GetSharingFolderResponseMessage. The SharingFolderId child is parsed as a folder id,
 * and everything else is passed to ResponseMessageReader for the common response members.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class GetSharingFolderResponseReader : SoapReader<GetSharingFolderResponseMessage> {
        private ResponseMessageReader responseMessageReader;
        private FolderIdReader folderIdReader;

        public static GetSharingFolderResponseReader Get (string elementName) {
            GetSharingFolderResponseReader reader = SoapReaderRegistry.Find<GetSharingFolderResponseReader>(elementName);
            if (reader == null) {
                reader = new GetSharingFolderResponseReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public GetSharingFolderResponseReader (string elementName) : base(elementName) {
            this.responseMessageReader = ResponseMessageReader.Get(null);
        }

        public override void ReadMembers (XmlReader reader, GetSharingFolderResponseMessage target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "SharingFolderId") {
                        // The FolderIdReader lookup is keyed by the name SharingFolderId rather
                        // than by a generic folder-id element name.
                        this.folderIdReader = FolderIdReader.Get("SharingFolderId");
                        target.SharingFolderId = this.folderIdReader.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "SharingFolderId");
                    } else {
                        // Every element or attribute other than SharingFolderId reaches
                        // ResponseMessageReader with the same reader and target. This way the base
                        // fields and this type's field are filled in a single pass.
                        this.responseMessageReader.ReadMembers(reader, target);
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
