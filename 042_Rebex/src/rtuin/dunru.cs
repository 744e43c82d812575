/*
 * Writes a persona lookup request to XML: an optional wrapper, the inherited content via
 * baseSerializer, then PersonaId and EmailAddress, each only when set.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request that identifies a persona by its ID or email address.
  /// </summary>
internal class dunru : fsdzc<lwocn> {

private bpjhc baseSerializer;
private stewn personaIdSerializer;
private vffjc emailAddressSerializer;
public static dunru suxxm(string elementName, string xmlNamespace) {
dunru serializer = wdrjs.pbdvx<dunru>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new dunru(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public dunru(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, lwocn obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
// Inherited content is written before this type's own children, so it appears first inside the
// wrapper.
baseSerializer.dresv(writer, obj);
if (obj.dfwja != null) {
personaIdSerializer = stewn.aexij("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/messages");
personaIdSerializer.yybsn(writer, obj.dfwja);
}
// The two checks are independent, so PersonaId and EmailAddress can both be written, or neither.
if (obj.aiwjo != null) {
emailAddressSerializer = vffjc.fojvd("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
emailAddressSerializer.yybsn(writer, obj.aiwjo);
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
