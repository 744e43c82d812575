/*
 * Fills an mhchj object from an XmlReader with a single operand taken from one of four element
 * kinds: Constant, ExtendedFieldURI, IndexedFieldURI or FieldURI. Each kind is parsed from its own
 * subtree by a different serializer cached under that element name, and every result goes into the
 * same field, hfzhy.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class mvlny : qcrqy<mhchj>
    {
        private dsjcz constantSerializer;
        private tppih extendedFieldUriSerializer;
        private xflkp indexedFieldUriSerializer;
        private zhovu pathSerializer;
        private bsyrr fieldUriSerializer;
        /// <summary>
        /// Looks up the instance ishkr holds for elementName, and creates and registers a new one
        /// only when the lookup returns null.
        /// </summary>
        public static mvlny xynjk(string elementName) { mvlny item; if ((item = (mvlny)ishkr.iscur<mvlny>(elementName)) == null) { item = new mvlny(elementName); ishkr.tznpd(item); }; return item; }
        public mvlny(string elementName) : base(elementName) { }
        public override void mtkvd(System.Xml.XmlReader xmlReader, mhchj obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    // All four cases write hfzhy, so when several of these elements appear, the
                    // last one read wins. Any other name is skipped.
                    switch (xmlReader.LocalName) {
                        case "Constant":
                            // Each serializer field is fetched again from the cache whenever its
                            // element is matched, rather than being set in the constructor.
                            constantSerializer = dsjcz.iyyxv("Constant");
                            obj.hfzhy = constantSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "Constant");
                            break;
                        case "ExtendedFieldURI":
                            extendedFieldUriSerializer = tppih.mjdta("ExtendedFieldURI");
                            obj.hfzhy = extendedFieldUriSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "ExtendedFieldURI");
                            break;
                        case "IndexedFieldURI":
                            indexedFieldUriSerializer = xflkp.txamu("IndexedFieldURI");
                            obj.hfzhy = indexedFieldUriSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "IndexedFieldURI");
                            break;
                        case "FieldURI":
                            fieldUriSerializer = bsyrr.nmzrw("FieldURI");
                            obj.hfzhy = fieldUriSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "FieldURI");
                            break;
                    };
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
