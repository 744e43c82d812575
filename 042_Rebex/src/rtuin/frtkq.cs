/*
 * Writes a create-attachment request to XML: an optional wrapper, the inherited content, an
 * optional ParentItemId, then an m:Attachments list. Each entry in that list is written as
 * FileAttachment or ItemAttachment depending on its runtime type.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request that adds file or item attachments to a parent item.
  /// </summary>
internal class frtkq : fsdzc<gquxr> {

private bpjhc baseSerializer;
private stewn parentItemIdSerializer;
private nprix fileAttachmentSerializer;
private eyjrq itemAttachmentSerializer;
public static frtkq jfcpc(string elementName, string xmlNamespace) {
frtkq serializer = wdrjs.pbdvx<frtkq>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new frtkq(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public frtkq(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

/// <summary>
/// roqst decides whether a wrapper element surrounds the output; when it is null, the children are
/// written directly into whatever element the caller has open.
/// </summary>
public override void yybsn(System.Xml.XmlWriter writer, gquxr obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
if (obj.pigym != null) {
parentItemIdSerializer = stewn.aexij("ParentItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
parentItemIdSerializer.yybsn(writer, obj.pigym);
}
if (obj.mialx != null) {
writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
whhwc[] attachments = obj.mialx;
for (int index = 0; index < attachments.Length; index++) {
whhwc attachment = attachments[index];
// The check compares exact runtime types, so an entry whose type is a subclass of enome or slhwx,
// or any other whhwc, matches neither branch and adds nothing inside Attachments.
if (attachment.GetType() == typeof(enome)) {
fileAttachmentSerializer = nprix.wywmj("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
fileAttachmentSerializer.yybsn(writer, (enome)(object)attachment);
}
if (attachment.GetType() == typeof(slhwx)) {
itemAttachmentSerializer = eyjrq.minga("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
itemAttachmentSerializer.yybsn(writer, (slhwx)(object)attachment);
}
}
writer.WriteEndElement();
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
