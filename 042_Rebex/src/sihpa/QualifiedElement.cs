/*
 * Looks up a QualifiedElement by namespace and local name through fntwl.ixnks, creating one and
 * passing it to fntwl.aqnmg when none is found, and writes it as an empty XML element.
 */
using System.Xml;
using sihpa;
namespace sihpa {
  internal class QualifiedElement : eqyxi {
    
    public static QualifiedElement GetOrCreate(
        string localName, 
        string namespaceUri) {
      // The key joins namespace and name with a slash, e.g. "urn:a" and "b" give "urn:a/b".
      QualifiedElement result = fntwl.ixnks<QualifiedElement>(namespaceUri+"/"+localName);
      if ((result==null)) {
        result = new QualifiedElement(localName, namespaceUri);
        fntwl.aqnmg(result);
      }
      return result;
    }
    /// <remarks/>
    public QualifiedElement(
                string localName, 
                string namespaceUri) : base(localName, namespaceUri) {
    }
    /// <remarks/>
    public void Write(System.Xml.XmlWriter writer, xyyjs context) {
      if ((this.coivz!=null)) {
        // Nothing is written between start and end, so the output is an empty element whose prefix
        // comes from xgugs.wcstj(nkopq).
        writer.WriteStartElement(xgugs.wcstj(nkopq), coivz, nkopq);
      }
      // This repeats the check above, so the end tag is written only when a start tag was.
      if ((this.coivz!=null)) {
        writer.WriteEndElement();
      }
    }
  }
}
