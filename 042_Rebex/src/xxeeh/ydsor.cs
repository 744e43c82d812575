/*
 * Parses an awjoj from an element whose field reference may be given as IndexedFieldURI, FieldURI
 * or ExtendedFieldURI; each form is parsed over the element's subtree by its own serializer into
 * skqja. Other names go to a fywwz reader, and instances come from the ishkr-backed factory diijl.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class ydsor : qcrqy<awjoj>
    {
        /// <summary>
        /// Built once in the constructor; each element or attribute without a case is passed to it
        /// with obj.
        /// </summary>
        private fywwz unknownElementReader;

        private xflkp indexedFieldUriReader;
        private bsyrr fieldUriReader;
        private tppih extendedFieldUriReader;

        /// <summary>
        /// On a null result from ishkr.iscur, a new instance with url as element name is built and
        /// passed to ishkr.tznpd before being returned.
        /// </summary>
        public static ydsor diijl(string url)
        {
            ydsor serializer = ishkr.iscur<ydsor>(url);
            if (serializer == null)
            {
                serializer = new ydsor(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public ydsor(string elementName) : base(elementName)
        {
            unknownElementReader = fywwz.bcopv(null);
        }

        public override void mtkvd(XmlReader reader, awjoj obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The body runs at least once, so the starting node is checked before tlkha decides
            // whether to visit another.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // All three cases write skqja, so if several appear the last one read
                        // wins; e.g. FieldURI then ExtendedFieldURI leaves the ExtendedFieldURI
                        // result.
                        case "IndexedFieldURI":
                            {
                                indexedFieldUriReader = xflkp.txamu("IndexedFieldURI");
                                // ReadSubtree confines the child serializer to this element and
                                // its descendants; jkkwj then runs on the outer reader with the
                                // same name.
                                obj.skqja = indexedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IndexedFieldURI");
                                break;
                            }
                        case "FieldURI":
                            {
                                fieldUriReader = bsyrr.nmzrw("FieldURI");
                                obj.skqja = fieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "FieldURI");
                                break;
                            }
                        case "ExtendedFieldURI":
                            {
                                extendedFieldUriReader = tppih.mjdta("ExtendedFieldURI");
                                obj.skqja = extendedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "ExtendedFieldURI");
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
