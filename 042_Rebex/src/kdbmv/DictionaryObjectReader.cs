/*
 * Reads a dictionary object into a kmdts. The Type child is converted by gugta.jyoky into dicck,
 * and the text of every Value child is appended to the string array sgiwt. Values are gathered in
 * a list seeded from the existing sgiwt, and the list is written back as one array after the loop.
 * GetInstance returns what kyvmi.pzgoh finds for the name, or a new reader registered with
 * kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class DictionaryObjectReader : wmkpm<kmdts> {
        public static DictionaryObjectReader GetInstance(string elementName) {
            DictionaryObjectReader cached = kyvmi.pzgoh<DictionaryObjectReader>(elementName);
            DictionaryObjectReader result = cached;
            if ( result == null ) {
                result = new DictionaryObjectReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public DictionaryObjectReader(string elementName) : base(elementName) {
        }

        public override void acrsd(System.Xml.XmlReader reader, kmdts target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            System.Collections.Generic.List<string> values;
            // Because the list is seeded from sgiwt, a target that already holds values keeps them
            // and the new values follow. A null sgiwt starts the list empty.
            if ( target.sgiwt == null ) {
                values = new System.Collections.Generic.List<string>();
            }
            else {
                values = new System.Collections.Generic.List<string>(target.sgiwt);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        case "Type":
                            // A self-closing <Type/> leaves dicck unchanged. With <Type></Type>,
                            // Read moves to the end tag, whose Value is an empty string, so jyoky
                            // receives "".
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string typeText = reader.Value;
                                target.dicck = gugta.jyoky(typeText);
                            }
                            break;
                        case "Value":
                            // Unlike Type, an empty Value element still adds an entry: an empty
                            // string, without moving the reader.
                            string valueText = string.Empty;
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                valueText = reader.Value;
                            }
                            values.Add(valueText);
                            break;
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
            // This assignment runs even when no Value element was seen, so a null sgiwt becomes a
            // zero-length array.
            target.sgiwt = values.ToArray();
        }
    }
}
