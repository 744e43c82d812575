/*
 * Reads a UserConfiguration element into its object. The name and item id go to their own readers,
 * and the Dictionary list is collected entry by entry through DictionaryEntryReader. XmlData and
 * BinaryData are decoded from base64 text into byte arrays. Children may appear in any order,
 * because each iteration dispatches on the current local name, and unlisted names are passed over.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class UserConfigurationReader : SoapReader<UserConfiguration> {
        private UserConfigurationNameReader userConfigurationNameReader;
        private ItemIdReader itemIdReader;
        private DictionaryEntryReader dictionaryEntryReader;

        public static UserConfigurationReader Get (string elementName) {
            UserConfigurationReader reader = SoapReaderRegistry.Find<UserConfigurationReader>(elementName);
            if (reader == null) {
                reader = new UserConfigurationReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public UserConfigurationReader (string elementName) : base(elementName) {
        }

        public override void ReadMembers (XmlReader reader, UserConfiguration target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "UserConfigurationName":
                            this.userConfigurationNameReader = UserConfigurationNameReader.Get("UserConfigurationName");
                            target.UserConfigurationName = this.userConfigurationNameReader.Deserialize(reader.ReadSubtree());
                            this.FinishElement(reader, "UserConfigurationName");
                            break;
                        case "ItemId":
                            this.itemIdReader = ItemIdReader.Get("ItemId");
                            target.ItemId = this.itemIdReader.Deserialize(reader.ReadSubtree());
                            this.FinishElement(reader, "ItemId");
                            break;
                        case "Dictionary":
                            // The subtree reader keeps the inner loop inside the Dictionary
                            // element. Each DictionaryEntry child yields one entry holding a key
                            // object and a value object.
                            XmlReader subtree = reader.ReadSubtree();
                            List<UserConfigurationDictionaryEntry> entries = new List<UserConfigurationDictionaryEntry>();
                            while (this.MoveToNextInSubtree(subtree)) {
                                // Children with other names are skipped by the MoveNext at the
                                // bottom of the inner loop.
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "DictionaryEntry") {
                                    this.dictionaryEntryReader = DictionaryEntryReader.Get("DictionaryEntry");
                                    entries.Add(this.dictionaryEntryReader.Deserialize(subtree.ReadSubtree()));
                                    this.FinishElement(reader, "DictionaryEntry");
                                }
                                this.MoveNext(subtree);
                            }
                            // An empty Dictionary yields a zero-length array rather than null, and
                            // a repeated Dictionary element replaces the earlier array.
                            target.Dictionary = entries.ToArray();
                            break;
                        case "XmlData":
                            // An empty XmlData element leaves XmlData as it was, instead of
                            // setting a zero-length array.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                // Convert.FromBase64String decodes the text, so "AQID" becomes the
                                // bytes 1, 2, 3. Malformed base64 throws FormatException, which
                                // leaves ReadMembers with the target only partly filled.
                                target.XmlData = Convert.FromBase64String(reader.Value);
                            }
                            break;
                        case "BinaryData":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                // Decoded the same way as XmlData; the two cases differ only in
                                // which property receives the bytes.
                                target.BinaryData = Convert.FromBase64String(reader.Value);
                            }
                            break;
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
