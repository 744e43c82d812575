/*
 * Reads an XML element into a tsgyq by handing every element or attribute node it meets to one
 * zhxsz reader, with no element names of its own to match. GetInstance returns the reader that
 * kyvmi.pzgoh supplies for the element name, or builds one and passes it to kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class BasicResponseReader : wmkpm<tsgyq> {
        private zhxsz responseReader;

        public static BasicResponseReader GetInstance(string elementName) {
            BasicResponseReader cached = kyvmi.pzgoh<BasicResponseReader>(elementName);
            BasicResponseReader result = cached;
            if ( result == null ) {
                result = new BasicResponseReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public BasicResponseReader(string elementName) : base(elementName) {
            responseReader = zhxsz.jhuyf(null);
        }

        /// <summary>
        /// jxunj decides whether yvdwq runs once before the loop. The do-while then visits at least
        /// one node and repeats while mnarx returns true, calling yvdwq after a node whenever yqwke
        /// is set.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, tsgyq target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        default:
                            responseReader.acrsd(reader, target);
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
