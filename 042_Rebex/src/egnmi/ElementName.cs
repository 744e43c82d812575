using System.Xml;

namespace egnmi
{
  /// <exclude/>
  /// <summary>
  /// A class representing a qualified element name.
  /// </summary>
  internal class ElementName : jmdco
  {
    
    /// <summary>
    /// Returns the cached instance for the given name, creating and caching it if needed.
    /// </summary>
    /// <returns>The cached or newly created instance.</returns>
    public static ElementName GetOrCreate(string localName, string namespaceUri)
    {
      // Cache key joins namespace and local name with a slash, e.g. ("Item", "ns") looks up
      // "ns/Item".
      ElementName name = hjmdz.rpvya<ElementName>(namespaceUri + "/" + localName);
      if (name == null)
      {
        name = new ElementName(localName, namespaceUri);
        // Registered so later calls with the same pair reuse this instance.
        hjmdz.vejmt(name);
      }
      return name;
    }

    /// <summary>
    /// An object constructor
    /// </summary>
    /// <param name="localName">The local name of the element.</param>
    /// <param name="namespaceUri">The namespace of the element.</param>
    public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    /// <exclude/>
    /// <summary>
    /// Writes the element as an empty element.
    /// </summary>
    /// <param name="writer">The writer to write the element to.</param>
    /// <param name="context">The writing context.</param>
    public void WriteElement(XmlWriter writer, drqkf context)
    {
      // Nothing is written when qxrnk is null; the same check guards WriteEndElement so start and
      // end stay paired.
      if (qxrnk != null)
      {
        // Arguments are prefix, local name, namespace; the prefix comes from mrlut.
        writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);
      }
      if (qxrnk != null)
      {
        writer.WriteEndElement();
      }
    }
  }
}
