/*
 * Writes an XML element with no content: Get looks up an instance by namespace and local name,
 * creating and registering one on a miss, and WriteTo writes matching start and end tags.
 */
using System;

using System.Xml;
using Rebex.Mime;
#pragma warning disable 1591 
namespace evzpv
{
  internal class EmptyElement : avhgl
  {
    public static EmptyElement Get(string localName, String namespaceUri)
    {
      // The lookup key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
      EmptyElement element = egbnz.viroq<EmptyElement>(((namespaceUri + "/") + localName));
      if ((element == null))
      {
        element = new EmptyElement(localName, namespaceUri);
        egbnz.vlypd(element);
      }
      return element;
    }
    public EmptyElement(string localName, string namespaceUri)
        : base(localName, namespaceUri)
    {
    }
    public void WriteTo(XmlWriter writer, zdysi context)
    {
      if ((ykhgb != null))
      {
        writer.WriteStartElement(aiopk.acuwn(sgerm), ykhgb, sgerm);
      }
      // Same test as the start tag, so the end tag is written only when a start tag was.
      if ((ykhgb != null))
      {
        writer.WriteEndElement();
      }
    }
  }
}
