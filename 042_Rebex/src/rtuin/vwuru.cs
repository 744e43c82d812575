/*
 * Writes a mailbox address request to XML: an optional wrapper element, the inherited content
 * through baseSerializer, then a single MailboxSmtpAddress value.
 */
namespace rtuin
{
  /// <summary>
  /// Specifies the SMTP email address of a mailbox.
  /// </summary>
internal class vwuru : fsdzc<nhqkz> {

private bpjhc baseSerializer;
public static vwuru wwomy(string elementName, string xmlNamespace) {
vwuru serializer = wdrjs.pbdvx<vwuru>(xmlNamespace + "/" + elementName);
if (serializer == null) {
serializer = new vwuru(elementName, xmlNamespace);
wdrjs.qcusm(serializer);
}
return serializer;
}
public vwuru(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
baseSerializer = bpjhc.ppsao(null, xmlNamespace);
}

public override void yybsn(System.Xml.XmlWriter writer, nhqkz obj) {
if (roqst != null) { writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac); }
baseSerializer.dresv(writer, obj);
// The address goes to vjliv.vlxbk without a null test here, so how a null mtwhh is written depends
// on that call and on esjpg.auifx.
vjliv.vlxbk(writer, obj.mtwhh, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
if (roqst != null) { writer.WriteEndElement(); }
}
}
}
