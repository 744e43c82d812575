using System.Resources;
using System.Xml;

namespace itdtf {
  //------------------------------ class StartDateElement ------------------------------

  /// <summary>
  /// Element descriptor that writes the StartDate value.
  /// </summary>
  internal class StartDateElement : tldsi
  {
    /// <summary>
    /// Returns the cached instance for the given name and namespace, creating and registering it when missing.
    /// </summary>
    public static StartDateElement GetOrCreate ( string name, string namespaceUri )
    {
      // The cache key is the namespace and name joined by a slash.
      StartDateElement result = gnvcc.cgnhy<StartDateElement> ( namespaceUri + "/" + name );
      if ( result == null ) {
        result = new StartDateElement ( name, namespaceUri );
        gnvcc.iqvmd ( result );
      }
      return result;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public StartDateElement ( string name, string namespaceUri ) : base ( name, namespaceUri )
    {
      ;
    }

    /// <summary>
    /// Serializes the object.
    /// </summary>
    public void Serialize ( System.Xml.XmlWriter writer, hlcgz item )
    {
      // The wrapping element is written only when qcfta is set, and the end element is guarded by
      // the same check so the two stay paired.
      if ( qcfta != null )
        writer.WriteStartElement ( fjlfw.finjv(ugtlo), qcfta, ugtlo );
      // The value is always written as StartDate in the Exchange types namespace, with or without
      // a wrapper.
      bpqqp.qjtyy ( writer, item.povgn, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", hbsdo.eypxd );
      if ( qcfta != null )
        writer.WriteEndElement ();
    }
  }
}
