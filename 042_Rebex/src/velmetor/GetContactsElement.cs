/*
 * Serializes a tzzjb value as XML through a schema object that GetOrCreate reuses per namespace
 * and name, writing MaxEntriesReturned only when the value's rnwks flag is set.
 */
using System.Xml;

namespace velmetor {
    internal class GetContactsElement : dlwxu {

        public static GetContactsElement GetOrCreate(string name, string ns) {
            // The lookup key joins namespace and name with a slash, so ns "a" and name "b" give
            // "a/b".
            GetContactsElement schema = hergk.lholb<GetContactsElement>(ns + "/" + name);
            if (schema == null) {
                schema = new GetContactsElement(name, ns);
                hergk.sxqhc(schema);
            }

            return schema;
        }

        public GetContactsElement(string name, string ns) : base(name, ns) {
        }

        public void WriteXml(XmlWriter writer, tzzjb value) {
            // The start and the end share the same ofnbb check, so a wrapper that is opened is
            // also closed.
            if (ofnbb != null) {
                writer.WriteStartElement(cddju.spjdj(ymwqn), ofnbb, ymwqn);
            }

            if (value.rnwks) {
                fqxmv.tjreq(writer, value.gdtfx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", cqwxd.afjsd);
            }

            if (ofnbb != null) {
                writer.WriteEndElement();
            }
        }
    }
}
