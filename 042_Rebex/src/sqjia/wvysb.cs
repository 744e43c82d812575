/*
 * Reuses one shared instance per namespace and local name pair, and writes a contentless XML
 * element.
 */
using System.Xml;

namespace sqjia
{
  internal class wvysb : behys
  {
    public static wvysb gffvd(string localName, string namespaceUri)
    {
      // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
      // "urn:a/b".
      wvysb qualifiedName = nycrd.kxgaq<wvysb>(namespaceUri + "/" + localName);
      if (qualifiedName == null)
      {
        // On a miss, the new instance is registered so later calls with the same pair return it.
        qualifiedName = new wvysb(localName, namespaceUri);
        nycrd.pefix(qualifiedName);
      }
      return qualifiedName;
    }
    public wvysb(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }
    public void ukgdd(XmlWriter writer, kupkd context)
    {
      if (riokc != null)
      {
        // The prefix is derived from tvbfh; when riokc is null, nothing is written.
        writer.WriteStartElement(bvcda.zpjtx(tvbfh), riokc, tvbfh);
      }
      if (riokc != null)
      {
        writer.WriteEndElement();
      }
    }
  }
}
