/*
 * Looks up an element by a namespace-plus-name key, registers a new one when the lookup returns
 * null, and writes it as a start/end pair with nothing between.
 */
using System.Xml;
namespace sbjhn {
    internal class EmptyElement : rvruq {
        public static EmptyElement GetOrCreate(string name, string ns) {
            // The key joins namespace and name with a slash, so "urn:x" and "a" give "urn:x/a".
            EmptyElement element = tklno.rytks<EmptyElement>(ns + "/" + name);
            if (element == null) {
                element = new EmptyElement(name, ns);
                tklno.biwsx(element);
            }
            return element;
        }
        public EmptyElement(string name, string ns) : base(name, ns) {
        }
        public void Write(XmlWriter writer, pwvxf context) {
            if (this.wsftj != null) {
                // The three-string overload takes prefix, local name and namespace, with the
                // prefix derived from sccuy.
                writer.WriteStartElement(dxlgf.cytfk(sccuy), this.wsftj, sccuy);
            }
            // This repeats the earlier check, so an end tag is written only when a start tag was.
            if (this.wsftj != null) {
                writer.WriteEndElement();
            }
        }
    }
}
