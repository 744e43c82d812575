/*
 * Writes a Subscription to XML as an empty element, using one cached definition per name and
 * namespace from GetOrCreate; no data from the value is written.
 */
namespace Pelmetro.Net.Ews
{
internal class SubscriptionDefinition : EwsElementDefinition
        {
public static SubscriptionDefinition GetOrCreate(string localName, string namespaceUri)
            {
SubscriptionDefinition definition=DefinitionCache.Find<SubscriptionDefinition>(namespaceUri+"/"+localName);
if(definition==null)
{
definition=new SubscriptionDefinition(localName, namespaceUri);
DefinitionCache.Add(definition);
}
return definition;
}
public SubscriptionDefinition(string localName, string namespaceUri):base(localName, namespaceUri)
            {
}
public void Write(System.Xml.XmlWriter writer, Subscription value)
            {
if(ElementName!=null)
{
writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
}
// With a null element name, nothing is written at all.
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
}
