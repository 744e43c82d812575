/*
 * Writes a request to XML: an optional wrapper, the inherited content via baseSerializer, then
 * Association and Master elements in that order, each only when its member is non-null.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request with an optional association and master element.
  /// </summary>
internal class yjsrp : fsdzc<aeqhu> {

private bpjhc baseSerializer;
private sbvft associationSerializer;
private ueddx masterSerializer;
/// <summary>
/// Returns the instance wdrjs.pbdvx holds for namespace + "/" + elementName, or constructs one and
/// passes it to wdrjs.qcusm when none is found.
/// </summary>
public static yjsrp qdjyc(string elementName, string xmlNamespace) {
yjsrp serializer = wdrjs.pbdvx<yjsrp>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new yjsrp(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public yjsrp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, aeqhu obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
if (obj.uapae != null) {
associationSerializer = sbvft.zwcnw("Association", "http://schemas.microsoft.com/exchange/services/2006/messages");
associationSerializer.yybsn(writer, obj.uapae);
}
// Master can be written without Association, because the two checks are independent.
if (obj.cyoce != null) {
masterSerializer = ueddx.cvdew("Master", "http://schemas.microsoft.com/exchange/services/2006/messages");
masterSerializer.yybsn(writer, obj.cyoce);
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
