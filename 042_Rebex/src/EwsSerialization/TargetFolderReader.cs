/*
 * Reads a TargetFolder, whose only member filled here is Id. Id can be set from a FolderId, an
 * AddressListId or a DistinguishedFolderId child, each read by its own cached reader. All three
 * write the same member, so the last of them in document order decides the result.
 * NamedTargetFolderReader also uses this reader for everything except the name.
 */
using System;
using System.Xml;

namespace EwsSerialization {
    internal class TargetFolderReader : XmlTypeReader<TargetFolder> {
        private FolderIdReader folderIdReader;
        private AddressListIdReader addressListIdReader;
        private DistinguishedFolderIdReader distinguishedFolderIdReader;

        /// <summary>
        /// Returns the cached reader for this element name, or creates one and adds it to
        /// ReaderCache.
        /// </summary>
        public static TargetFolderReader GetInstance(string elementName) {
            TargetFolderReader instance = ReaderCache.Get<TargetFolderReader>(elementName);
            if (instance == null) {
                instance = new TargetFolderReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public TargetFolderReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Leaves Id unchanged when none of the three id elements appears. Other child names are
        /// ignored.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, TargetFolder folder) {
            if (ReadStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "FolderId":
                        // For <FolderId/> followed by <DistinguishedFolderId/>, Id first holds the
                        // FolderId result and is then replaced, so only the distinguished id
                        // stays.
                        folderIdReader = FolderIdReader.GetInstance("FolderId");
                        folder.Id = folderIdReader.Read(reader.ReadSubtree());
                        EndElement(reader, "FolderId");
                        break;
                    case "AddressListId":
                        addressListIdReader = AddressListIdReader.GetInstance("AddressListId");
                        folder.Id = addressListIdReader.Read(reader.ReadSubtree());
                        EndElement(reader, "AddressListId");
                        break;
                    case "DistinguishedFolderId":
                        distinguishedFolderIdReader = DistinguishedFolderIdReader.GetInstance("DistinguishedFolderId");
                        folder.Id = distinguishedFolderIdReader.Read(reader.ReadSubtree());
                        EndElement(reader, "DistinguishedFolderId");
                        break;
                    }
                }
                // The next node is taken here only when NeedsAdvance is set by the base class.
                if (NeedsAdvance) {
                    Advance(reader);
                }
            } while (IsWithinElement(reader));
        }
    }
}
