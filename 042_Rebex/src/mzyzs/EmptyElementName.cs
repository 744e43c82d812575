/*
 * Gets or creates a name object cached under its namespace and local name, and writes it as an
 * empty XML element.
 */
namespace mzyzs
{
  class EmptyElementName : pibhm
  {
    public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
      // The key joins namespace and local name with a slash, so "urn:a" and "b" give "urn:a/b".
      EmptyElementName name = skizu.juqcm<EmptyElementName>(namespaceUri + "/" + localName);
      if (name == null) {
        name = new EmptyElementName(localName, namespaceUri);
        skizu.hjpzy(name);
      }
      return name;
    }
    public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {}
    public void WriteTo(System.Xml.XmlWriter writer, szhah context) {
      // When zgslt is null, nothing is written.
      if (zgslt != null) {
        writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
      }
      if (zgslt != null) {
        writer.WriteEndElement();
      }
    }
  }
}
