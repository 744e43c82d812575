/*
 * Writes a name-resolution request to XML in a fixed order: inherited content,
 * ReturnFullContactData, SearchScope, an optional ContactDataShape, an optional ParentFolderIds
 * list, then UnresolvedEntry. Folder ids are written as DistinguishedFolderId or FolderId
 * according to each entry's exact runtime type.
 */
namespace rtuin
{
  /// <summary>
  /// Specifies the options to use with a ResolveNames operation.
  /// </summary>
internal class vtfvy : fsdzc<emxhi> {

private bpjhc baseSerializer;
private yswcl distinguishedFolderIdSerializer;
private frcnl folderIdSerializer;
public static vtfvy ledas(string elementName, string xmlNamespace) {
vtfvy serializer = wdrjs.pbdvx<vtfvy>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new vtfvy(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public vtfvy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, emxhi obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
vjliv.eycbg(writer, obj.ktgoy, "ReturnFullContactData", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
// SearchScope is always written from its enum value, unlike ContactDataShape, which depends on the
// iqmhv flag.
vjliv.oiknc(writer, ((System.Enum)obj.zlvse), "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
// When iqmhv is false, gccsg is ignored whatever its value.
if (obj.iqmhv) { vjliv.oiknc(writer, ((System.Enum)obj.gccsg), "ContactDataShape", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso); }
if (obj.acrfw != null) {
writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
htffo[] folderIds = obj.acrfw;
for (int index = 0; index < folderIds.Length; index++) {
htffo folderId = folderIds[index];
// This is an exact type comparison, so an entry of a subclass of mgxrw or fuidz, or of another
// htffo type, matches neither test and adds no child element.
if (folderId.GetType() == typeof(mgxrw)) {
distinguishedFolderIdSerializer = yswcl.nkoyo("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
distinguishedFolderIdSerializer.yybsn(writer, (mgxrw)(object)folderId);
}
if (folderId.GetType() == typeof(fuidz)) {
folderIdSerializer = frcnl.hsxhi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
folderIdSerializer.yybsn(writer, (fuidz)(object)folderId);
}
}
writer.WriteEndElement();
}
// UnresolvedEntry is written last through vjliv.vlxbk, with no null check here.
vjliv.vlxbk(writer, obj.cfoll, "UnresolvedEntry", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
