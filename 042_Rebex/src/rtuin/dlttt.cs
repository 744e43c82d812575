/*
 * Writes a people-search request to XML in a fixed child order: inherited content, PersonaShape,
 * IndexedPageItemView, Restriction, AggregationRestriction, SortOrder, ParentFolderId, then
 * QueryString. Each child serializer comes from its type's factory, keyed by element name and
 * namespace, and is stored in a field just before use. Null members are skipped, while QueryString
 * goes through vjliv.vlxbk unconditionally.
 */
namespace rtuin
{
  /// <summary>
  /// Provides serialization of the FindPeopleRequestType complex type.
  /// </summary>
internal class dlttt : fsdzc<ahffc> {

private bpjhc baseSerializer;
private tcxnq personaShapeSerializer;
private vkbkm pageViewSerializer;
private ytuwy restrictionSerializer;
private rqjov fieldOrderSerializer;
private xaiqt parentFolderIdSerializer;
/// <summary>
/// Looks up a serializer under namespace + "/" + elementName through wdrjs.pbdvx; when none is
/// found, it builds one and passes it to wdrjs.qcusm before returning it.
/// </summary>
public static dlttt zpxou(string elementName, string xmlNamespace) {
dlttt serializer = wdrjs.pbdvx<dlttt>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new dlttt(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public dlttt(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, ahffc obj) {
// The wrapper element is opened only when roqst is set, and the end at the bottom is guarded by
// the same test, so start and end stay balanced.
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
if (obj.oxgxl != null) {
personaShapeSerializer = tcxnq.hfkgb("PersonaShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
personaShapeSerializer.yybsn(writer, obj.oxgxl);
}
if (obj.hfwus != null) {
pageViewSerializer = vkbkm.nwhtx("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
pageViewSerializer.yybsn(writer, obj.hfwus);
}
if (obj.oldog != null) {
restrictionSerializer = ytuwy.sprxx("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
restrictionSerializer.yybsn(writer, obj.oldog);
}
// The same restriction serializer type and field serve both restriction elements; only the element
// name differs.
if (obj.sdcbs != null) {
restrictionSerializer = ytuwy.sprxx("AggregationRestriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
restrictionSerializer.yybsn(writer, obj.sdcbs);
}
if (obj.pfhou != null) {
writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
dlyfr[] fieldOrders = obj.pfhou;
for (int index = 0; index < fieldOrders.Length; index++) {
dlyfr fieldOrder = fieldOrders[index];
fieldOrderSerializer = rqjov.juhsf("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
fieldOrderSerializer.yybsn(writer, fieldOrder);
}
writer.WriteEndElement();
}
if (obj.udace != null) {
parentFolderIdSerializer = xaiqt.piknl("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
parentFolderIdSerializer.yybsn(writer, obj.udace);
}
vjliv.vlxbk(writer, obj.tmxfn, "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
