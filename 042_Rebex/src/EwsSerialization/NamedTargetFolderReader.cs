/*
 * Reads a NamedTargetFolder. The Name node is handled here, and every other element or attribute
 * is passed to TargetFolderReader, which fills the inherited folder-id member on the same object.
 */
using System;
using System.Xml;

namespace EwsSerialization {
    internal class NamedTargetFolderReader : XmlTypeReader<NamedTargetFolder> {
        private TargetFolderReader folderReader;

        public static NamedTargetFolderReader GetInstance(string elementName) {
            NamedTargetFolderReader instance = ReaderCache.Get<NamedTargetFolderReader>(elementName);
            if (instance == null) {
                instance = new NamedTargetFolderReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// The shared TargetFolderReader is fetched with a null name, since only its ReadContent is
        /// called, on this reader's current position.
        /// </summary>
        public NamedTargetFolderReader(string elementName) : base(elementName) {
            folderReader = TargetFolderReader.GetInstance(null);
        }

        public override void ReadContent(System.Xml.XmlReader reader, NamedTargetFolder folder) {
            if (ReadStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    // Name is compared by local name only, so a Name element in any namespace is
                    // taken as the folder name.
                    if (reader.LocalName == "Name") {
                        folder.Name = reader.ReadContentAsString();
                    } else {
                        folderReader.ReadContent(reader, folder);
                    }
                }
                if (NeedsAdvance) {
                    Advance(reader);
                }
            } while (IsWithinElement(reader));
        }
    }
}
