/*
 * Writes a property-list request to XML: an optional wrapper, the inherited content via
 * baseSerializer, an optional m:Properties element holding one String element per name, then
 * Identity.
 */
namespace rtuin
{
  /// <summary>
  /// Serializes a request holding a list of property names and an identity.
  /// </summary>
internal class bsyej : fsdzc<hzuuj> {

private bpjhc baseSerializer;
public static bsyej cmzel(string elementName, string xmlNamespace) {
bsyej serializer = wdrjs.pbdvx<bsyej>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new bsyej(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public bsyej(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, hzuuj obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
// A null array writes nothing, while an empty array still writes an empty Properties element.
if (obj.lkvkl != null) {
writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
string[] properties = obj.lkvkl;
for (int index = 0; index < properties.Length; index++) {
string property = properties[index];
vjliv.vlxbk(writer, property, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
}
writer.WriteEndElement();
}
// Identity is passed to vjliv.vlxbk with no null check here, so any handling of a null value rests
// on that call.
vjliv.vlxbk(writer, obj.adqru, "Identity", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
