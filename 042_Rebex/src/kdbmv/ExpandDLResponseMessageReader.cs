/*
 * Reads a response element into an xkdvh message. A DLExpansion child is delegated to
 * DLExpansionReader, whose result replaces cqfqq. Five paging values are stored, each with its own
 * presence flag. Every other element or attribute goes to a zhxsz reader created once in the
 * constructor, which receives the same message. The loop has the same shape as DLExpansionReader:
 * jxunj, yvdwq, yqwke and mnarx decide where reading starts, advances and stops.
 */
namespace kdbmv {
    using System;
    using System.Xml;
    
    internal class ExpandDLResponseMessageReader : wmkpm<xkdvh> {
        
        private zhxsz baseReader;

        /// <summary>
        /// Reassigned from DLExpansionReader.GetReader each time a DLExpansion element is met, so
        /// it holds the last reader used.
        /// </summary>
        private DLExpansionReader dlExpansionReader;

        public static ExpandDLResponseMessageReader GetReader(string elementName) {
            ExpandDLResponseMessageReader reader = kyvmi.pzgoh<ExpandDLResponseMessageReader>(elementName);
            if (reader == null) {
                reader = new ExpandDLResponseMessageReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }
        
        public ExpandDLResponseMessageReader(string elementName) : 
                base(elementName) {
            // jhuyf is called with null here. The resulting reader is kept for the life of this
            // instance and handles every name the switch does not list.
            baseReader = zhxsz.jhuyf(null);
        }
        
        public override void acrsd(XmlReader reader, xkdvh message) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DLExpansion":
                            dlExpansionReader = DLExpansionReader.GetReader("DLExpansion");
                            // Unlike the mailbox list inside DLExpansionReader, cqfqq is
                            // overwritten, so a second DLExpansion element replaces the first
                            // result.
                            message.cqfqq = dlExpansionReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "DLExpansion");
                            break;
                        case "IndexedPagingOffset":
                            // qnbef is set only when IndexedPagingOffset is read, so an absent
                            // value leaves xpadv and the flag untouched, and a present 0 still
                            // sets the flag.
                            message.xpadv = reader.ReadContentAsInt();
                            message.qnbef = true;
                            break;
                        case "NumeratorOffset":
                            message.odfea = reader.ReadContentAsInt();
                            message.xpokg = true;
                            break;
                        case "AbsoluteDenominator":
                            message.wgtsg = reader.ReadContentAsInt();
                            message.oyafb = true;
                            break;
                        case "IncludesLastItemInRange":
                            message.dcsmt = reader.ReadContentAsBoolean();
                            message.pjeix = true;
                            break;
                        case "TotalItemsInView":
                            message.rjcpu = reader.ReadContentAsInt();
                            message.ujvmg = true;
                            break;
                        default:
                            // Unknown names reach the base reader while the outer reader is still
                            // on that node.
                            baseReader.acrsd(reader, message);
                            break;
                    }
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
