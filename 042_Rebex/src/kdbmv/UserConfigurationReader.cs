/*
 * Reads a user configuration into a wbwbz, one child element at a time. UserConfigurationName and
 * ItemId go to the hqpkl and czfdu readers, and a Dictionary becomes an array of jttmw entries
 * parsed by DictionaryEntryReader. XmlData and BinaryData hold Base64 text, which is decoded to
 * byte arrays. Each sub-reader is fetched by element name right before use, and its result is
 * written to one field of the target. Names the switch does not list are ignored. GetInstance
 * returns the reader kyvmi.pzgoh gives for the name, or a new one registered with kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class UserConfigurationReader : wmkpm<wbwbz> {
        private hqpkl nameReader;

        private czfdu itemIdReader;

        /// <summary>
        /// Reassigned for each DictionaryEntry, so after a read it holds the last reader fetched.
        /// </summary>
        private DictionaryEntryReader entryReader;

        public static UserConfigurationReader GetInstance(string elementName) {
            UserConfigurationReader cached = kyvmi.pzgoh<UserConfigurationReader>(elementName);
            UserConfigurationReader result = cached;
            if ( result == null ) {
                result = new UserConfigurationReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public UserConfigurationReader(string elementName) : base(elementName) {
        }

        public override void acrsd(System.Xml.XmlReader reader, wbwbz target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        case "UserConfigurationName":
                            nameReader = hqpkl.bcelk("UserConfigurationName");
                            target.fexzp = nameReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "UserConfigurationName");
                            break;
                        case "ItemId":
                            itemIdReader = czfdu.aflis("ItemId");
                            target.jvknv = itemIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ItemId");
                            break;
                        case "Dictionary": {
                            // Children of Dictionary other than DictionaryEntry are stepped over.
                            // The entries that are kept stay in document order.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var entries = new System.Collections.Generic.List<jttmw>();
                            while ( biwiw(subtree) ) {
                                if ( reader.NodeType == System.Xml.XmlNodeType.Element ) {
                                    int match;
                                    if ( subtree.LocalName == "DictionaryEntry" ) {
                                        match = 0;
                                    }
                                    else {
                                        match = 1;
                                    }
                                    if ( match == 0 ) {
                                        entryReader = DictionaryEntryReader.GetInstance("DictionaryEntry");
                                        entries.Add(entryReader.weocm(subtree.ReadSubtree()));
                                        fwmup(reader, "DictionaryEntry");
                                    }
                                }
                                yvdwq(subtree);
                            }
                            // An empty Dictionary gives a zero-length array. Any earlier mjgsh is
                            // replaced rather than extended.
                            target.mjgsh = entries.ToArray();
                            break;
                        }
                        case "XmlData":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string xmlData = reader.Value;
                                // Convert.FromBase64String throws FormatException on text that is
                                // not valid Base64. For example, "AQID" decodes to the bytes 1, 2,
                                // 3, and <XmlData></XmlData> yields an empty array, while
                                // <XmlData/> leaves novyr untouched.
                                target.novyr = System.Convert.FromBase64String(xmlData);
                            }
                            break;
                        case "BinaryData":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string binaryData = reader.Value;
                                // Decoded the same way as XmlData, but stored in yckzr.
                                target.yckzr = System.Convert.FromBase64String(binaryData);
                            }
                            break;
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }
}
