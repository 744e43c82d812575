/*
 * Parses an element into a ypedm. A field reference in any of three URI forms is parsed into kihct
 * by its own serializer, a Bitmask child is parsed by bbcxg into zkslu, and other names go to a
 * fywwz reader. Each serializer is obtained from a static factory that reuses or registers an
 * instance with ishkr, as byaon does for this class.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class csgqw : qcrqy<ypedm>
    {
        /// <summary>
        /// Built once per instance; every unmatched element or attribute is handed to it along with
        /// obj.
        /// </summary>
        private fywwz unknownElementReader;

        private xflkp indexedFieldUriReader;
        private tppih extendedFieldUriReader;
        private bsyrr fieldUriReader;
        private bbcxg bitmaskReader;

        public static csgqw byaon(string url)
        {
            csgqw serializer = ishkr.iscur<csgqw>(url);
            if (serializer == null)
            {
                serializer = new csgqw(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public csgqw(string elementName) : base(elementName)
        {
            unknownElementReader = fywwz.bcopv(null);
        }

        public override void mtkvd(XmlReader reader, ypedm obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The body runs at least once, so the starting node is checked before tlkha decides
            // whether to continue.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // FieldURI, IndexedFieldURI and ExtendedFieldURI all write kihct, so when
                        // several appear the one read last is kept; e.g. IndexedFieldURI followed
                        // by FieldURI leaves the FieldURI result.
                        case "IndexedFieldURI":
                            {
                                indexedFieldUriReader = xflkp.txamu("IndexedFieldURI");
                                // ReadSubtree confines the child serializer to this element and
                                // its descendants; jkkwj is called afterwards on the outer reader
                                // with the same name.
                                obj.kihct = indexedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IndexedFieldURI");
                                break;
                            }
                        case "ExtendedFieldURI":
                            {
                                extendedFieldUriReader = tppih.mjdta("ExtendedFieldURI");
                                obj.kihct = extendedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "ExtendedFieldURI");
                                break;
                            }
                        case "FieldURI":
                            {
                                fieldUriReader = bsyrr.nmzrw("FieldURI");
                                obj.kihct = fieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "FieldURI");
                                break;
                            }
                        case "Bitmask":
                            {
                                // bbcxg is fetched under the name Bitmask; it copies only a Value
                                // node into its result and ignores other names.
                                bitmaskReader = bbcxg.hdvht("Bitmask");
                                obj.zkslu = bitmaskReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Bitmask");
                                break;
                            }
                        default:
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
