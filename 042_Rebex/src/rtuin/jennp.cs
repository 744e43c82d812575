/*
 * Writes a token request to XML: an optional wrapper, the inherited content, then an optional
 * m:TokenRequests list with one TokenRequest child per entry.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request for client access tokens.
  /// </summary>
internal class jennp : fsdzc<mgpux> {

private bpjhc baseSerializer;
private ojgsq tokenRequestSerializer;
public static jennp qlcug(string elementName, string xmlNamespace) {
jennp serializer = wdrjs.pbdvx<jennp>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new jennp(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public jennp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, mgpux obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
// baseSerializer was built with a null element name, and it writes obj before any of this type's
// own children.
baseSerializer.dresv(writer, obj);
// Null skips the list; a zero-length array still writes the TokenRequests element with no
// children.
if (obj.uabpo != null) {
writer.WriteStartElement("m", "TokenRequests", "http://schemas.microsoft.com/exchange/services/2006/messages");
obatc[] tokenRequests = obj.uabpo;
for (int index = 0; index < tokenRequests.Length; index++) {
obatc tokenRequest = tokenRequests[index];
tokenRequestSerializer = ojgsq.twltv("TokenRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
tokenRequestSerializer.yybsn(writer, tokenRequest);
}
writer.WriteEndElement();
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
