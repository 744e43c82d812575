/*
 * Reads one dictionary entry into a jttmw. The DictionaryKey and DictionaryValue children are each
 * parsed by a DictionaryObjectReader fetched under that element's name, and the results are stored
 * in wzvhe and lvodm. Other node names are ignored. GetInstance returns the reader kyvmi.pzgoh
 * gives for the name, or builds one and registers it through kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class DictionaryEntryReader : wmkpm<jttmw> {
        /// <summary>
        /// Holds whichever DictionaryObjectReader was fetched last. The key and the value each
        /// fetch their own reader by name just before use.
        /// </summary>
        private DictionaryObjectReader objectReader;

        public static DictionaryEntryReader GetInstance(string elementName) {
            DictionaryEntryReader cached = kyvmi.pzgoh<DictionaryEntryReader>(elementName);
            DictionaryEntryReader result = cached;
            if ( result == null ) {
                result = new DictionaryEntryReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public DictionaryEntryReader(string elementName) : base(elementName) {
        }

        public override void acrsd(System.Xml.XmlReader reader, jttmw target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        case "DictionaryKey":
                            objectReader = DictionaryObjectReader.GetInstance("DictionaryKey");
                            target.wzvhe = objectReader.weocm(reader.ReadSubtree());
                            // fwmup is called with the same element name right after its subtree
                            // has been consumed, and before the loop checks yqwke.
                            fwmup(reader, "DictionaryKey");
                            break;
                        case "DictionaryValue":
                            objectReader = DictionaryObjectReader.GetInstance("DictionaryValue");
                            target.lvodm = objectReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "DictionaryValue");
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
