/*
 * Writes a request to XML: an optional wrapper element, the inherited content through
 * baseSerializer, then one ExternalDirectoryObjectId value taken from biunu.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request identified by an external directory object ID.
  /// </summary>
internal class wlatr : fsdzc<ghbfz> {

private bpjhc baseSerializer;
public static wlatr zyozw(string elementName, string xmlNamespace) {
wlatr serializer = wdrjs.pbdvx<wlatr>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new wlatr(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public wlatr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, ghbfz obj) {
// The wrapper start and end are each guarded by roqst != null, so either both are written or
// neither is; changing only one of the tests would leave the XML unbalanced.
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
vjliv.vlxbk(writer, obj.biunu, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
