using System.Xml;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace oqizh
{
  /// <summary>
  /// Empty element consisting of single tag.
  /// </summary>
  internal class EmptyElement : lbazv
  {
    /// <summary>
    /// Gets empty element with specified tag name and namespace. If an element with the same name and namespace already exists,
    /// returns cached instance.
    /// </summary>
    public static EmptyElement GetElement(string name, string ns)
    {
      // The key joins namespace and name with a slash, so ns "urn:a" and name "Item" give
      // "urn:a/Item".
      string key = ns + '/' + name;
      EmptyElement element = aozer.blnce<EmptyElement>(key);

      if (element == null)
      {
        element = new EmptyElement(name, ns);
        aozer.znckw(element);
      }

      return element;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EmptyElement"/> class
    /// with the specified tag name and namespace.
    /// </summary>
    /// <param name="name">Element tag name.</param>
    /// <param name="ns">Namespace URI for element.</param>
    public EmptyElement(string name, string ns)
      : base(name, ns)
    { }

    public void Write(System.Xml.XmlWriter writer, rfadw p1)
    {
      if (xpiur != null)
      {
        writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
      }

      // This repeats the start-tag check, so an end tag is written only after a start tag. When
      // xpiur is null, nothing is written.
      if (xpiur != null)
      {
        writer.WriteEndElement();
      }
    }
  }
}
