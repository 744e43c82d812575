/*
 * Looks up, or creates and registers, a cached serializer keyed by namespace and name, then writes
 * an fwtnp as a bare element.
 */
using System.Xml;
namespace mcgel {
    internal class trpji : hxqqu {

        public static trpji gxaub(string name, string ns) {

            trpji result = bjlke.kfyzj<trpji>(ns + "/" + name);
            if (result == null) {
                result = new trpji(name, ns);
                bjlke.tddxv(result);
            }

            return result;

        }
        public trpji(string name, string ns) : base(name, ns) { }



        public void hbuiv(XmlWriter writer, fwtnp obj) {
            // When npafw is null nothing is written; otherwise the element is written with no
            // content.
            if (npafw != null) writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
            if (npafw != null) writer.WriteEndElement();
        }

    }
}
