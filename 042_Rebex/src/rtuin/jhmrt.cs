/*
 * Writes a request listing attachment ids to XML: an optional wrapper, the inherited content, then
 * an optional m:AttachmentIds element with one AttachmentId child per entry, in array order.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request that lists attachment IDs.
  /// </summary>
internal class jhmrt : fsdzc<zmtkd> {

private bpjhc baseSerializer;
private lrckm attachmentIdSerializer;
/// <summary>
/// Looks up the serializer by namespace + "/" + elementName via wdrjs.pbdvx; a null result leads to
/// a new instance, which is passed to wdrjs.qcusm.
/// </summary>
public static jhmrt umoyy(string elementName, string xmlNamespace) {
jhmrt serializer = wdrjs.pbdvx<jhmrt>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new jhmrt(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public jhmrt(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, zmtkd obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
// Null writes no list, while an empty array gives an empty AttachmentIds element.
if (obj.nbxmo != null) {
writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
fqxpc[] attachmentIds = obj.nbxmo;
for (int index = 0; index < attachmentIds.Length; index++) {
fqxpc attachmentId = attachmentIds[index];
attachmentIdSerializer = lrckm.rlhjl("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
attachmentIdSerializer.yybsn(writer, attachmentId);
}
writer.WriteEndElement();
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
