/*
 * Parses a qeija. A field reference in one of three URI forms goes to hutxi, and a Constant child
 * parsed by dsjcz goes to hlexk. ContainmentMode and ContainmentComparison text is converted by
 * uiuuc.tawow and jbrxa.fftzq into bmplu and pocfq, and each conversion also sets a companion
 * flag. Unmatched names go to a fywwz reader, and instances come from the ishkr-backed factory
 * biclm.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class sibxd : qcrqy<qeija>
    {
        private fywwz unknownElementReader;

        private bsyrr fieldUriReader;
        private tppih extendedFieldUriReader;
        private xflkp indexedFieldUriReader;
        /// <summary>
        /// Holds the dsjcz most recently fetched under the name Constant; it is replaced each time
        /// a Constant element is read.
        /// </summary>
        private dsjcz constantReader;

        public static sibxd biclm(string url)
        {
            sibxd serializer = ishkr.iscur<sibxd>(url);
            if (serializer == null)
            {
                serializer = new sibxd(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public sibxd(string elementName) : base(elementName)
        {
            unknownElementReader = fywwz.bcopv(null);
        }

        public override void mtkvd(XmlReader reader, qeija obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The body runs once before tlkha is first consulted, so the starting node is always
            // examined.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // FieldURI, ExtendedFieldURI and IndexedFieldURI all write hutxi, so if
                        // two appear the later one wins.
                        case "FieldURI":
                            {
                                fieldUriReader = bsyrr.nmzrw("FieldURI");
                                obj.hutxi = fieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "FieldURI");
                                break;
                            }
                        case "ExtendedFieldURI":
                            {
                                extendedFieldUriReader = tppih.mjdta("ExtendedFieldURI");
                                obj.hutxi = extendedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "ExtendedFieldURI");
                                break;
                            }
                        case "IndexedFieldURI":
                            {
                                indexedFieldUriReader = xflkp.txamu("IndexedFieldURI");
                                obj.hutxi = indexedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IndexedFieldURI");
                                break;
                            }
                        case "Constant":
                            {
                                constantReader = dsjcz.iyyxv("Constant");
                                // dsjcz copies only a Value node of the Constant element, into
                                // tfnsr of its result.
                                obj.hlexk = constantReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "Constant");
                                break;
                            }
                        case "ContainmentMode":
                            {
                                // Unlike the child elements, these values are read in place as
                                // text, with no subtree reader and no jkkwj call; for an attribute
                                // node this is the attribute's value.
                                string val = reader.ReadContentAsString();
                                obj.bmplu = uiuuc.tawow(val);
                                // The flag records that ContainmentMode was read; it is set after
                                // the conversion, so if tawow throws it keeps its previous value.
                                obj.jiwqk = true;
                                break;
                            }
                        case "ContainmentComparison":
                            {
                                string val = reader.ReadContentAsString();
                                obj.pocfq = jbrxa.fftzq(val);
                                // Same order for ContainmentComparison: bbfmo becomes true only
                                // once fftzq has returned.
                                obj.bbfmo = true;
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
