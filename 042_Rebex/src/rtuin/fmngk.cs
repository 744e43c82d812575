/*
 * Writes an attachment retrieval request to XML: an optional wrapper, the inherited content, an
 * optional AttachmentShape, then an m:AttachmentIds list with one AttachmentId element per entry.
 */
namespace rtuin
{
  /// <summary>
  /// Specifies items to retrieve when using the GetAttachment operation.
  /// </summary>
internal class fmngk : fsdzc<xjumj> {

private bpjhc baseSerializer;
private eaowh attachmentShapeSerializer;
private lrckm attachmentIdSerializer;
/// <summary>
/// Returns the serializer found by wdrjs.pbdvx for the key namespace + "/" + elementName; when none
/// is found, it constructs one and hands it to wdrjs.qcusm before returning it.
/// </summary>
public static fmngk tajrw(string elementName, string xmlNamespace) {
fmngk serializer = wdrjs.pbdvx<fmngk>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new fmngk(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public fmngk(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, xjumj obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
if (obj.btqou != null) {
attachmentShapeSerializer = eaowh.gzffg("AttachmentShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
attachmentShapeSerializer.yybsn(writer, obj.btqou);
}
// A null ids array writes nothing; an empty one still writes an empty AttachmentIds element.
if (obj.ciofz != null) {
writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
fqxpc[] attachmentIds = obj.ciofz;
for (int index = 0; index < attachmentIds.Length; index++) {
fqxpc attachmentId = attachmentIds[index];
// The factory is called for every entry, each time with the same name and namespace key.
attachmentIdSerializer = lrckm.rlhjl("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
attachmentIdSerializer.yybsn(writer, attachmentId);
}
writer.WriteEndElement();
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
