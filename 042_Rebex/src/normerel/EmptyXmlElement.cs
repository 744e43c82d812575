/*
 * Gets or creates shared instances of an element that writes as an empty start and end pair, keyed
 * by namespace and name; Write emits nothing when ljved is null.
 */
namespace normerel
{
  using System.Security;
  using System.Xml;
  using sbkru.ghhdl;
  using sbkru.rjlpw;
  using dyml.nuvrs;
  internal class EmptyXmlElement : jefez
  {
    public static EmptyXmlElement GetOrCreate(string textElement, string xmlNamespace)
    {
      EmptyXmlElement element;
      // The lookup key joins namespace and name with a slash, so namespace "urn:a" and name "b"
      // give "urn:a/b".
      element = uluje.rvtto<EmptyXmlElement>(xmlNamespace + "/" + textElement);
      if ((element == null))
      {
        element = new EmptyXmlElement(textElement, xmlNamespace);
        // The new element is passed to uluje.kytyd so that later calls can find it.
        uluje.kytyd(element);
      }
      return element;
    }
    public EmptyXmlElement(string textElement, string xmlNamespace)
      :
      base(textElement, xmlNamespace)
    {
    }
    public void Write(XmlWriter writer, qamgy context)
    {
      if ((ljved != null))
      {
        writer.WriteStartElement(ktcpa.dyktl(ngpmx), ljved, ngpmx);
      }
      // The same null check as the start call keeps the end element paired with it, with no
      // content written between them.
      if ((ljved != null))
      {
        writer.WriteEndElement();
      }
    }
  }
}
