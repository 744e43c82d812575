/*
 * Parses a negated restriction into an ioecm. Whichever comparison or logical element it finds is
 * parsed over its subtree by the matching serializer and stored in the single field xswon. It
 * recognizes the same names as bhqrc, including a nested Not handled through its own factory
 * mxthp, and And and Or, which lead back into list parsing. Unmatched names go to a fywwz reader,
 * and SearchExpression is passed over.
 */
using System.Xml;

namespace xxeeh
{
    internal class xexgc : qcrqy<ioecm>
    {
        /// <summary>
        /// Created once in the constructor and given every element or attribute that has no case,
        /// with obj.
        /// </summary>
        private fywwz unknownElementReader;

        private zlxax isLessThanOrEqualToReader;
        private barka isGreaterThanOrEqualToReader;
        private jtuem andReader;
        private sibxd containsReader;
        private csgqw excludesReader;
        private ydsor existsReader;
        private rrkam isEqualToReader;
        private jyhtf isGreaterThanReader;
        private aulmi orReader;
        private aepyw isLessThanReader;
        /// <summary>
        /// notReader has this class's own type, which lets a Not inside a Not be parsed by another
        /// xexgc fetched under the name Not.
        /// </summary>
        private xexgc notReader;
        private imaat isNotEqualToReader;

        /// <summary>
        /// A null result from ishkr.iscur means a miss; a new instance named by url is then built
        /// and registered with ishkr.tznpd.
        /// </summary>
        public static xexgc mxthp(string url)
        {
            xexgc serializer = ishkr.iscur<xexgc>(url);
            if (serializer == null)
            {
                serializer = new xexgc(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public xexgc(string elementName) : base(elementName)
        {
            unknownElementReader = fywwz.bcopv(null);
        }

        /// <summary>
        /// Unlike bhqrc, which appends, every case here assigns obj.xswon, so only the last
        /// recognized child survives; e.g. a Not holding IsEqualTo and then Exists ends with the
        /// Exists result in xswon.
        /// </summary>
        public override void mtkvd(XmlReader reader, ioecm obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The body runs at least once, so the node under the reader at entry is examined
            // before tlkha is consulted.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IsLessThanOrEqualTo":
                            {
                                isLessThanOrEqualToReader = zlxax.dkvbi("IsLessThanOrEqualTo");
                                // ReadSubtree gives the child serializer only this element and its
                                // descendants; jkkwj is then called on the outer reader with the
                                // same element name.
                                obj.xswon = isLessThanOrEqualToReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IsLessThanOrEqualTo");
                                break;
                            }
                        case "IsGreaterThanOrEqualTo":
                            {
                                isGreaterThanOrEqualToReader = barka.stilu("IsGreaterThanOrEqualTo");
                                obj.xswon = isGreaterThanOrEqualToReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IsGreaterThanOrEqualTo");
                                break;
                            }
                        case "And":
                            {
                                // And is parsed by jtuem, which hands its nodes to a bhqrc, so a
                                // whole list of restrictions can sit under a Not.
                                andReader = jtuem.jndst("And");
                                obj.xswon = andReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "And");
                                break;
                            }
                        case "Contains":
                            {
                                containsReader = sibxd.biclm("Contains");
                                obj.xswon = containsReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Contains");
                                break;
                            }
                        case "Excludes":
                            {
                                excludesReader = csgqw.byaon("Excludes");
                                obj.xswon = excludesReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Excludes");
                                break;
                            }
                        case "Exists":
                            {
                                existsReader = ydsor.diijl("Exists");
                                obj.xswon = existsReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Exists");
                                break;
                            }
                        case "IsEqualTo":
                            {
                                isEqualToReader = rrkam.rmlyl("IsEqualTo");
                                obj.xswon = isEqualToReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IsEqualTo");
                                break;
                            }
                        case "IsGreaterThan":
                            {
                                isGreaterThanReader = jyhtf.tkynf("IsGreaterThan");
                                obj.xswon = isGreaterThanReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IsGreaterThan");
                                break;
                            }
                        case "Or":
                            {
                                orReader = aulmi.sjfek("Or");
                                obj.xswon = orReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Or");
                                break;
                            }
                        case "IsLessThan":
                            {
                                isLessThanReader = aepyw.nsvuz("IsLessThan");
                                obj.xswon = isLessThanReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IsLessThan");
                                break;
                            }
                        // SearchExpression leaves xswon unchanged and is not sent to
                        // unknownElementReader.
                        case "SearchExpression":
                            break;
                        case "Not":
                            {
                                // mxthp is this class's own factory, so nested Not elements
                                // recurse through xexgc, with no depth limit in this code.
                                notReader = mxthp("Not");
                                obj.xswon = notReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Not");
                                break;
                            }
                        case "IsNotEqualTo":
                            {
                                isNotEqualToReader = imaat.xolgy("IsNotEqualTo");
                                obj.xswon = isNotEqualToReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IsNotEqualTo");
                                break;
                            }
                        default:
                            // Any other name is passed with obj to unknownElementReader.
                            unknownElementReader.rxxfo(reader, obj);
                            break;
                    }
                }
                if (nkzhl)
                    mpjoc(reader);
            }
            while (tlkha(reader));
        }
    }
}
