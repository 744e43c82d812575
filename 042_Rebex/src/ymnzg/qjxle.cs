/*
 * Writes an ozdng value's mdklw as a StartDate element in the Exchange types namespace. It is
 * wrapped in this instance's element when robgd is set, and one instance is shared per namespace
 * and element name.
 */
namespace ymnzg
{
internal class qjxle : fcwjg
{
public static qjxle clltf(string elementName, string xmlNamespace)
{
qjxle qjxle = sqsmg.pavyk<qjxle>(xmlNamespace + "/" + elementName);
if (qjxle == null) {
qjxle = new qjxle(elementName, xmlNamespace);
sqsmg.rruah(qjxle);
}
return qjxle;
}
public qjxle(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
{
}
public void gggck(System.Xml.XmlWriter writer, ozdng value)
{
// With a null robgd, the StartDate element is written without a wrapper.
if (this.robgd != null) {
writer.WriteStartElement(spvmq.uueoy(this.wpvsq), this.robgd, this.wpvsq);
}
osulg.dieja(writer, value.mdklw, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", kdcyz.gmctb);
if (this.robgd != null) {
writer.WriteEndElement();
}
}
}
}
