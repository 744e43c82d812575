/*
 * Reads a delegate response into a ydkae. A ResponseMessages element becomes an array of huppz
 * items, each parsed by DelegateUserResponseReader, and every other element or attribute node goes
 * to a zhxsz reader built once in the constructor. Unlike the wmkpm-based readers, it derives from
 * vfxam and exposes ReadDelegateResponse rather than overriding acrsd. GetInstance returns the
 * instance kyvmi.pzgoh finds for the name, or a new one registered through kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class DelegateResponseReader : vfxam {
        private zhxsz responseReader;
        /// <summary>
        /// Reassigned from DelegateUserResponseReader.GetInstance for each message item, so it
        /// holds only the reader fetched most recently.
        /// </summary>
        private DelegateUserResponseReader delegateUserResponseReader;

        public static DelegateResponseReader GetInstance(string elementName) {
            DelegateResponseReader cached = kyvmi.pzgoh<DelegateResponseReader>(elementName);
            DelegateResponseReader result = cached;
            if ( result == null ) {
                result = new DelegateResponseReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public DelegateResponseReader(string elementName) : base(elementName) {
            responseReader = zhxsz.jhuyf(null);
        }

        public void ReadDelegateResponse(System.Xml.XmlReader reader, ydkae target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    int match;
                    if ( reader.LocalName == "ResponseMessages" ) {
                        match = 0;
                    }
                    else {
                        match = 1;
                    }
                    if ( match == 0 ) {
                        // The ResponseMessages subtree is walked with its own reader. Children
                        // other than DelegateUserResponseMessageType are passed over without
                        // adding anything to the list.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        var messages = new System.Collections.Generic.List<huppz>();
                        while ( biwiw(subtree) ) {
                            if ( reader.NodeType == System.Xml.XmlNodeType.Element ) {
                                int itemMatch;
                                if ( subtree.LocalName == "DelegateUserResponseMessageType" ) {
                                    itemMatch = 0;
                                }
                                else {
                                    itemMatch = 1;
                                }
                                if ( itemMatch == 0 ) {
                                    delegateUserResponseReader = DelegateUserResponseReader.GetInstance("DelegateUserResponseMessageType");
                                    messages.Add(delegateUserResponseReader.weocm(subtree.ReadSubtree()));
                                    fwmup(reader, "DelegateUserResponseMessageType");
                                }
                            }
                            yvdwq(subtree);
                        }
                        // The array replaces any earlier jgkxr. A ResponseMessages element with no
                        // matching children yields an empty array, not null.
                        target.jgkxr = messages.ToArray();
                    }
                    else {
                        // Every node other than ResponseMessages is filled into the same ydkae
                        // target by the zhxsz reader.
                        responseReader.acrsd(reader, target);
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }
}
