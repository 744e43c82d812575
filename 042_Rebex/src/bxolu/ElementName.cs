/*
 * Looks up element names by namespace URI plus slash plus local name, creates one when the lookup
 * returns null, and writes each as an empty XML element.
 */
namespace bxolu
{
  internal class ElementName : aibjm
  {
    public static ElementName GetOrCreate(string localName, string namespaceUri)
    {
      // Local name "a" in namespace "urn:x" gives the key "urn:x/a".
      ElementName elementName = nuvlq.vfvsy<ElementName>(namespaceUri + "/" + localName);
      if (elementName == null)
      {
        elementName = new ElementName(localName, namespaceUri);
        nuvlq.ycxsy(elementName);
      }
      return elementName;
    }

    public ElementName(string localName, string namespaceUri)
      : base(localName, namespaceUri)
    {
    }

    public void WriteTo(System.Xml.XmlWriter writer, sfoxs context)
    {
      // When yrkgy is null nothing is written, so start and end calls stay paired.
      if (this.yrkgy != null)
        writer.WriteStartElement(qaxom.bdpcl(this.zcrna), this.yrkgy, this.zcrna);
      if (this.yrkgy == null)
        return;
      writer.WriteEndElement();
    }
  }
}
