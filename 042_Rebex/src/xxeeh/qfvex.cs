/*
 * Fills an mhudw from an element. FieldURI, IndexedFieldURI or ExtendedFieldURI children are
 * parsed by their serializers into mwljt, a FieldURIOrConstant child is parsed by mvlny into
 * nhfqh, and any other name goes to a fywwz reader. nyqxk is a plain method rather than an
 * override, and instances come from the ishkr-backed factory noiwt.
 */
using System.Xml;

namespace xxeeh
{
    internal class qfvex : avfhc
    {
        private fywwz unknownElementReader;

        private bsyrr fieldUriReader;
        private xflkp indexedFieldUriReader;
        private tppih extendedFieldUriReader;
        private mvlny fieldUriOrConstantReader;

        /// <summary>
        /// On a null result from ishkr.iscur, a new instance named by url is created and registered
        /// through ishkr.tznpd.
        /// </summary>
        public static qfvex noiwt(string url)
        {
            qfvex serializer = ishkr.iscur<qfvex>(url);
            if (serializer == null)
            {
                serializer = new qfvex(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public qfvex(string elementName) : base(elementName)
        {
            // Built once per instance; every element or attribute that matches no case is passed
            // to it with obj.
            unknownElementReader = fywwz.bcopv(null);
        }

        public void nyqxk(XmlReader reader, mhudw obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The body runs at least once, so the node under the reader at entry is examined
            // before tlkha is checked.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // The three field URI cases share mwljt, so the one read last wins;
                        // FieldURIOrConstant fills nhfqh separately and can appear alongside any
                        // of them.
                        case "FieldURI":
                            {
                                fieldUriReader = bsyrr.nmzrw("FieldURI");
                                // ReadSubtree limits the child serializer to this element and its
                                // descendants; jkkwj then runs on the outer reader with the
                                // matching name.
                                obj.mwljt = fieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "FieldURI");
                                break;
                            }
                        case "IndexedFieldURI":
                            {
                                indexedFieldUriReader = xflkp.txamu("IndexedFieldURI");
                                obj.mwljt = indexedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "IndexedFieldURI");
                                break;
                            }
                        case "ExtendedFieldURI":
                            {
                                extendedFieldUriReader = tppih.mjdta("ExtendedFieldURI");
                                obj.mwljt = extendedFieldUriReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "ExtendedFieldURI");
                                break;
                            }
                        case "FieldURIOrConstant":
                            {
                                fieldUriOrConstantReader = mvlny.xynjk("FieldURIOrConstant");
                                obj.nhfqh = fieldUriOrConstantReader.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "FieldURIOrConstant");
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
