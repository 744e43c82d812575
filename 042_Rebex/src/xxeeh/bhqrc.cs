/*
 * Parses a list of search restrictions into an uthfl, adding one parsed entry to obj.lwvgr for
 * each recognized child element. jgwon copies any existing lwvgr array into a list and walks the
 * reader's nodes. For each comparison or logical element (Contains, IsEqualTo, And, Or, Not,
 * Exists and the rest) it fetches the matching child serializer from its static factory, parses
 * that element's subtree with psqsz and then calls jkkwj with the same name. Unknown names go to a
 * fywwz reader, and the list is written back as an array once the loop ends.
 */
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class bhqrc : avfhc
    {
        /// <summary>
        /// Created once in the constructor from fywwz.bcopv(null); every element or attribute whose
        /// name has no case is handed to it together with the object being filled.
        /// </summary>
        private fywwz unknownElementReader;

        /// <summary>
        /// These child serializer fields are overwritten each time their element appears, with the
        /// instance the matching factory returns, so they hold only the most recent one.
        /// </summary>
        private sibxd containsReader;
        private rrkam isEqualToReader;
        private barka isGreaterThanOrEqualToReader;
        private aepyw isLessThanReader;
        private zlxax isLessThanOrEqualToReader;
        private imaat isNotEqualToReader;
        private xexgc notReader;
        private aulmi orReader;
        private jyhtf isGreaterThanReader;
        private csgqw excludesReader;
        private jtuem andReader;
        private ydsor existsReader;

        /// <summary>
        /// A null result from ishkr.iscur is treated as a miss: a new instance is then built with
        /// url as its element name and passed to ishkr.tznpd before it is returned.
        /// </summary>
        public static bhqrc malbo(string url)
        {
            bhqrc serializer = ishkr.iscur<bhqrc>(url);
            if (serializer == null)
            {
                serializer = new bhqrc(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public bhqrc(string elementName) : base(elementName)
        {
            unknownElementReader = fywwz.bcopv(null);
        }

        public void jgwon(XmlReader reader, uthfl obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // Starting from a copy of the existing array keeps entries already in obj.lwvgr and
            // puts new ones after them; e.g. one existing entry plus Contains then IsEqualTo in
            // the input gives three entries in that order. Because obj.lwvgr is replaced only
            // after the loop, an exception while parsing leaves the old array on obj.
            List<xcexb> restrictions;
            if (obj.lwvgr == null)
            {
                restrictions = new List<xcexb>();
            }
            else
            {
                restrictions = new List<xcexb>(obj.lwvgr);
            }
            // The body runs at least once, so the node the reader is on when jgwon starts is
            // examined before tlkha is consulted.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Contains":
                            {
                                containsReader = sibxd.biclm("Contains");
                                // ReadSubtree gives the child serializer a reader limited to this
                                // element and its descendants, so it cannot read past the
                                // element's end; jkkwj then runs on the outer reader with the same
                                // name.
                                restrictions.Add(containsReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "Contains");
                                break;
                            }
                        case "IsEqualTo":
                            {
                                isEqualToReader = rrkam.rmlyl("IsEqualTo");
                                restrictions.Add(isEqualToReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "IsEqualTo");
                                break;
                            }
                        case "IsGreaterThanOrEqualTo":
                            {
                                isGreaterThanOrEqualToReader = barka.stilu("IsGreaterThanOrEqualTo");
                                restrictions.Add(isGreaterThanOrEqualToReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "IsGreaterThanOrEqualTo");
                                break;
                            }
                        case "IsLessThan":
                            {
                                isLessThanReader = aepyw.nsvuz("IsLessThan");
                                restrictions.Add(isLessThanReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "IsLessThan");
                                break;
                            }
                        case "IsLessThanOrEqualTo":
                            {
                                isLessThanOrEqualToReader = zlxax.dkvbi("IsLessThanOrEqualTo");
                                restrictions.Add(isLessThanOrEqualToReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "IsLessThanOrEqualTo");
                                break;
                            }
                        case "IsNotEqualTo":
                            {
                                isNotEqualToReader = imaat.xolgy("IsNotEqualTo");
                                restrictions.Add(isNotEqualToReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "IsNotEqualTo");
                                break;
                            }
                        case "Not":
                            {
                                notReader = xexgc.mxthp("Not");
                                restrictions.Add(notReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "Not");
                                break;
                            }
                        case "Or":
                            {
                                orReader = aulmi.sjfek("Or");
                                restrictions.Add(orReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "Or");
                                break;
                            }
                        // A SearchExpression node adds nothing to the list and, unlike unknown
                        // names, is not passed to unknownElementReader.
                        case "SearchExpression":
                            break;
                        case "IsGreaterThan":
                            {
                                isGreaterThanReader = jyhtf.tkynf("IsGreaterThan");
                                restrictions.Add(isGreaterThanReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "IsGreaterThan");
                                break;
                            }
                        case "Excludes":
                            {
                                excludesReader = csgqw.byaon("Excludes");
                                restrictions.Add(excludesReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "Excludes");
                                break;
                            }
                        case "And":
                            {
                                // And goes to jtuem, which hands its nodes back to a bhqrc, and
                                // Not goes to xexgc, so nested logical elements are parsed by
                                // recursion through these classes.
                                andReader = jtuem.jndst("And");
                                restrictions.Add(andReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "And");
                                break;
                            }
                        case "Exists":
                            {
                                existsReader = ydsor.diijl("Exists");
                                restrictions.Add(existsReader.psqsz(reader.ReadSubtree()));
                                jkkwj(reader, "Exists");
                                break;
                            }
                        default:
                            // Unrecognized names are passed with obj to unknownElementReader
                            // instead of being rejected here.
                            unknownElementReader.rxxfo(reader, obj);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            }
            while (tlkha(reader));

            // The array is built once at the end, so obj.lwvgr holds every entry in document
            // order, or an empty array if obj.lwvgr was null and no restriction was found.
            obj.lwvgr = restrictions.ToArray();
        }
    }
}
