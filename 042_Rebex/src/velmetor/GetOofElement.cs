/*
 * Writes a zrtss value as XML through a schema object that GetOrCreate reuses per namespace and
 * name. The output is at most an empty element, because nothing is written between the start and
 * the end.
 */
using System.Xml;

namespace velmetor {
    internal class GetOofElement : dlwxu {

        public static GetOofElement GetOrCreate(string name, string ns) {
            GetOofElement schema = hergk.lholb<GetOofElement>(ns + "/" + name);
            if (schema == null) {
                schema = new GetOofElement(name, ns);
                hergk.sxqhc(schema);
            }

            return schema;
        }

        public GetOofElement(string name, string ns) : base(name, ns) {
        }

        public void WriteXml(XmlWriter writer, zrtss value) {
            // When ofnbb is null, nothing at all is written.
            if (ofnbb != null) {
                writer.WriteStartElement(cddju.spjdj(ymwqn), ofnbb, ymwqn);
            }

            if (ofnbb != null) {
                writer.WriteEndElement();
            }
        }
    }
}
