/*
 * Keeps one shared instance per namespace and local name, and writes it to XML as an empty
 * element.
 */
using _d = qtyrc.dilpg;
using _v = System.Xml;

namespace qtyrc
{
    internal class tdjbd : vxjaw
    {
        public static tdjbd gvpgt(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "a" give
            // "urn:x/a".
            tdjbd schema = bdsin.czmyb<tdjbd>(namespaceUri + "/" + localName);
            if (schema == null)
            {
                schema = new tdjbd(localName, namespaceUri);
                bdsin.xqlqt(schema);
            }
            return schema;
        }

        public tdjbd(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public void blnav(_v.XmlWriter writer, kjpmd options)
        {
            // ntkfq supplies the prefix for qckuw, and nothing is written between start and end.
            if (tcmqm != null) { writer.WriteStartElement(_d.ntkfq(qckuw), tcmqm, qckuw); }

            if (tcmqm != null) { writer.WriteEndElement(); }
        }
    }
}
