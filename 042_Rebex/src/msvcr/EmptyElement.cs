/*
 * Reuses one cached element per namespace and name, and writes it as an XML element with no
 * content.
 */
using System.Security.Cryptography;
using System.Xml;



namespace msvcr
{
  internal class EmptyElement : xrqms {
    public static EmptyElement GetOrCreate(string name, string ns) {
      // The lookup key joins namespace and name with a slash, so "urn:a" and "item" give
      // "urn:a/item".
      EmptyElement element = tcirq.ntzro<EmptyElement>(ns + "/" + name);
      if (element == null) {
        element = new EmptyElement(name, ns);
        tcirq.rfejp(element);
      } return element;
    } public EmptyElement(string name, string ns)

      : base(name, ns) {
    }

    public void Write(XmlWriter writer, uxqli context) {
      // When drplj is null, neither the start tag nor the end tag is written.
      if ((this.drplj != null)) {
        writer.WriteStartElement(usggh.mznhi(this.wpuwp), this.drplj, this.wpuwp);
      }
      if ((this.drplj != null)) {
        writer.WriteEndElement();
      }
    }

  }
}
