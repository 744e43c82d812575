/*
 * Serializes two EWS request messages to XML through SOAP projections, each obtained from a cache
 * looked up by the string namespace/root so repeated requests reuse one instance. Callers get a
 * projection from CreateFromRequest, then call WriteMessageBody with an open XmlWriter; the
 * wrapping root element appears only when a root name is set.
 */
namespace Rebex.Net.Ews {
  internal class RctGetUserConfigurationSoapProjection : SoapProjection {

    public static RctGetUserConfigurationSoapProjection CreateFromRequest(string root, string requestNamespace) {
      // The lookup key joins namespace and root with a slash, so "ns" and "Get" give "ns/Get".
      RctGetUserConfigurationSoapProjection projection = SoapProjectionCache.FromCache<RctGetUserConfigurationSoapProjection>(requestNamespace + "/" + root);
      if (projection == null) {
        projection = new RctGetUserConfigurationSoapProjection(root, requestNamespace);
        // On a miss the new instance is stored so later calls with the same pair can find it.
        SoapProjectionCache.ToCache(projection);
      }
      return projection;
    }

    public RctGetUserConfigurationSoapProjection(string root, string requestNamespace)
      : base(root, requestNamespace) {
    }

    public void WriteMessageBody(System.Xml.XmlWriter xmlWriter, RctGetUserConfigurationRequestMessage objectToSave) {
      if (this.rootElementName != null) {
        // areDifferent is passed as the namespace URI, and XmlHelper.WriteFix of it gives the
        // prefix.
        xmlWriter.WriteStartElement(XmlHelper.WriteFix(this.areDifferent), this.rootElementName, this.areDifferent);
      }
      // The element is written only when the Specified flag is set, so an unset count is omitted
      // rather than sent as zero.
      if (objectToSave.maxEntriesReturnedSpecified) {
        XmlValueWriter.SaveValue(xmlWriter, objectToSave.maxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", Formats.Int);
      }
      // Same condition as the start tag, keeping elements balanced.
      if (this.rootElementName != null) {
        xmlWriter.WriteEndElement();
      }
    }
  }

  internal class RctGetUserConfigurationNamesSoapProjection : SoapProjection {

    public static RctGetUserConfigurationNamesSoapProjection CreateFromRequest(string root, string requestNamespace) {
      RctGetUserConfigurationNamesSoapProjection projection = SoapProjectionCache.FromCache<RctGetUserConfigurationNamesSoapProjection>(requestNamespace + "/" + root);
      if (projection == null) {
        projection = new RctGetUserConfigurationNamesSoapProjection(root, requestNamespace);
        SoapProjectionCache.ToCache(projection);
      }
      return projection;
    }

    public RctGetUserConfigurationNamesSoapProjection(string root, string requestNamespace)
      : base(root, requestNamespace) {
    }

    public void WriteMessageBody(System.Xml.XmlWriter xmlWriter, RctGetUserConfigurationNamesRequestMessage objectToSave) {
      // No fields are written, so with a root name this emits an empty element and without one
      // nothing.
      if (this.rootElementName != null) {
        xmlWriter.WriteStartElement(XmlHelper.WriteFix(this.areDifferent), this.rootElementName, this.areDifferent);
      }
      if (this.rootElementName != null) {
        xmlWriter.WriteEndElement();
      }
    }
  }
}
