/*
 * Keeps one shared element per namespace-and-name key, creating and registering it on first
 * request, and writes it as an empty XML element.
 */
using System.Xml;

namespace nwypz {
  internal class TypeNameElement : zdwdo {
    public static TypeNameElement GetOrCreate(string name, string ns) {
      // The key joins namespace and name with a slash, so "urn:x" and "T" give "urn:x/T".
      TypeNameElement element = vwzkz.qdzqv<TypeNameElement>(ns + "/" + name);
      if (element == null) {
        element = new TypeNameElement(name, ns);
        vwzkz.urgsh(element);
      }
      return element;
    }
    public TypeNameElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
    }
    public void WriteTo(XmlWriter writer, zyqth context) {
      if (this.qzqqz != null) {
        writer.WriteStartElement(rpuop.jbsxd(this.iljar), this.qzqqz, this.iljar);
      }
      // Same test as the start, so both tags are written or neither.
      if (this.qzqqz != null) {
        writer.WriteEndElement();
      }
    }
  }
}
