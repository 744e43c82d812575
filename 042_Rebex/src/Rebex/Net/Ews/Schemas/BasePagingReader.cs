/*
 * Reads the MaxEntriesReturned limit of a paged view into a BasePagingType. It steps through the
 * nodes under the current position and ignores every other name. Create hands out one cached
 * reader per element name.
 */
namespace Rebex.Net.Ews.Schemas {
    using System.Xml;

    /// <summary>
    /// Reads the paging limit shared by the paged views.
    /// </summary>
    internal class BasePagingReader : ElementReaderBase {
        public static BasePagingReader Create(string elementName) {
            BasePagingReader reader = ReaderCache.Get<BasePagingReader>(elementName);
            if (reader == null) {
                reader = new BasePagingReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        public BasePagingReader(string elementName) : base(elementName) {
        }

        public void ReadContent(XmlReader reader, BasePagingType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            // This is a do-while, so the body runs once before HasNext is first checked. Only
            // element and attribute nodes are examined.
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "MaxEntriesReturned") {
                        target.MaxEntriesReturned = reader.ReadContentAsInt();
                        // The Specified flag separates an explicit limit, including 0, from one
                        // that was never sent.
                        target.MaxEntriesReturnedSpecified = true;
                    }
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }
}
