/*
 * Reads a distribution-list expansion element into an mfmdj object. Each Mailbox child is parsed
 * by an lpvij reader into a bzdec and collected into a list. Five paging values are copied into
 * integer or boolean fields, and each value has a flag that is set when that value appears.
 * GetReader hands out one instance per element name through kyvmi. acrsd walks the element with
 * the inherited members jxunj, yvdwq, yqwke and mnarx.
 */
namespace kdbmv {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    
    internal class DLExpansionReader : wmkpm<mfmdj> {
        
        /// <summary>
        /// Holds the lpvij reader fetched for the latest Mailbox child. It is reassigned on every
        /// Mailbox element.
        /// </summary>
        private lpvij mailboxReader;
        
        /// <summary>
        /// Reuses the instance kyvmi.pzgoh returns for this element name. Only when that is null is
        /// a new reader built and passed to kyvmi.dzxae before it is returned.
        /// </summary>
        public static DLExpansionReader GetReader(string elementName) {
            DLExpansionReader reader = kyvmi.pzgoh<DLExpansionReader>(elementName);
            if (reader == null) {
                reader = new DLExpansionReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public DLExpansionReader(string elementName) : 
                base(elementName) {
        }
        
        public override void acrsd(XmlReader reader, mfmdj expansion) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            List<bzdec> mailboxes;
            // Existing ebpii entries are copied first, so the mailboxes parsed now are appended
            // after them. For example, an expansion already holding 2 entries that reads 3 Mailbox
            // elements ends with 5, in document order.
            if (expansion.ebpii == null) {
                mailboxes = new List<bzdec>();
            }
            else {
                mailboxes = new List<bzdec>(expansion.ebpii);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Mailbox":
                            mailboxReader = lpvij.wavix("Mailbox");
                            // ReadSubtree gives the nested reader only this Mailbox element. fwmup
                            // then runs with the outer reader and the element name.
                            mailboxes.Add(mailboxReader.weocm(reader.ReadSubtree()));
                            fwmup(reader, "Mailbox");
                            break;
                        case "IndexedPagingOffset":
                            expansion.ngokw = reader.ReadContentAsInt();
                            // The flag is set only when a value is read. A present 0 therefore
                            // sets it, while an absent value leaves both the field and the flag as
                            // they were.
                            expansion.tmsjm = true;
                            break;
                        case "NumeratorOffset":
                            expansion.xkajy = reader.ReadContentAsInt();
                            expansion.gilfo = true;
                            break;
                        case "AbsoluteDenominator":
                            expansion.xlqxa = reader.ReadContentAsInt();
                            expansion.xgldb = true;
                            break;
                        case "IncludesLastItemInRange":
                            expansion.veygm = reader.ReadContentAsBoolean();
                            expansion.mqgxs = true;
                            break;
                        case "TotalItemsInView":
                            expansion.lfqih = reader.ReadContentAsInt();
                            expansion.cjkre = true;
                            break;
                    }
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
            // The array replaces ebpii only after the loop ends. If a child reader throws, ebpii
            // keeps its previous array, although scalar fields set earlier stay changed.
            expansion.ebpii = mailboxes.ToArray();
        }
    }
}
