/*
 * Parses one user-configuration dictionary entry into a key and a value. Both share the
 * dictionary-object shape and are read by DictionaryObjectReader instances fetched under the names
 * DictionaryKey and DictionaryValue. Child elements with other names are ignored.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class DictionaryEntryReader : SoapReader<UserConfigurationDictionaryEntry> {
        private DictionaryObjectReader dictionaryObjectReader;

        public static DictionaryEntryReader Get (string elementName) {
            DictionaryEntryReader reader = SoapReaderRegistry.Find<DictionaryEntryReader>(elementName);
            if (reader == null) {
                reader = new DictionaryEntryReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public DictionaryEntryReader (string elementName) : base(elementName) {
        }

        public override void ReadMembers (XmlReader reader, UserConfigurationDictionaryEntry target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DictionaryKey":
                            // The field holds whichever DictionaryObjectReader was fetched last.
                            // The key and value lookups use different names, so each can resolve
                            // to its own registered instance.
                            this.dictionaryObjectReader = DictionaryObjectReader.Get("DictionaryKey");
                            target.DictionaryKey = this.dictionaryObjectReader.Deserialize(reader.ReadSubtree());
                            this.FinishElement(reader, "DictionaryKey");
                            break;
                        case "DictionaryValue":
                            this.dictionaryObjectReader = DictionaryObjectReader.Get("DictionaryValue");
                            // If an entry lacks DictionaryKey or DictionaryValue, the matching
                            // property keeps whatever the target held before.
                            target.DictionaryValue = this.dictionaryObjectReader.Deserialize(reader.ReadSubtree());
                            this.FinishElement(reader, "DictionaryValue");
                            break;
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
