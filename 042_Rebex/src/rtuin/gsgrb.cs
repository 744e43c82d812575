/*
 * Writes a conversation-action request to XML: an optional wrapper, the inherited content, then an
 * optional m:ConversationActions list with one ConversationAction element per entry, in array
 * order.
 */
namespace rtuin
{
  /// <summary>
  /// Provides serialization of the ApplyConversationActionType complex type.
  /// </summary>
internal class gsgrb : fsdzc<xrltb> {

private bpjhc baseSerializer;
private pkvgl conversationActionSerializer;
/// <summary>
/// Returns the serializer found under namespace + "/" + elementName; when the lookup yields null,
/// it builds a new one and hands it to wdrjs.qcusm.
/// </summary>
public static gsgrb qhbhc(string elementName, string xmlNamespace) {
gsgrb serializer = wdrjs.pbdvx<gsgrb>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new gsgrb(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public gsgrb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, xrltb obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
// A null array omits the list, while an empty array writes an empty ConversationActions element.
if (obj.dtadu != null) {
writer.WriteStartElement("m", "ConversationActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
ampzr[] conversationActions = obj.dtadu;
for (int index = 0; index < conversationActions.Length; index++) {
ampzr conversationAction = conversationActions[index];
conversationActionSerializer = pkvgl.boqlc("ConversationAction", "http://schemas.microsoft.com/exchange/services/2006/types");
conversationActionSerializer.yybsn(writer, conversationAction);
}
writer.WriteEndElement();
}
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
