/*
 * Writes an empty XML element. One instance is shared per namespace and element name: the first
 * request creates it and registers it for later lookups.
 */
namespace ymnzg
{
internal class cwrdp : fcwjg
{
public static cwrdp cakie(string elementName, string xmlNamespace)
{
cwrdp cwrdp = sqsmg.pavyk<cwrdp>(xmlNamespace + "/" + elementName);
if (cwrdp == null) {
cwrdp = new cwrdp(elementName, xmlNamespace);
sqsmg.rruah(cwrdp);
}
return cwrdp;
}
public cwrdp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
}
public void gljpe(System.Xml.XmlWriter writer, cbgsn value)
{
// When robgd is null, nothing is written at all.
if (this.robgd != null) {
writer.WriteStartElement(spvmq.uueoy(this.wpvsq), this.robgd, this.wpvsq);
}
if (this.robgd != null) {
writer.WriteEndElement();
}
}
}
}
