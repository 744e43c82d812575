/*
 * Writes a MaxEntriesView to XML as an element carrying an optional MaxEntriesReturned number
 * attribute, using one cached definition per name and namespace from GetOrCreate.
 */
namespace Pelmetro.Net.Ews
{
internal class MaxEntriesViewDefinition : EwsElementDefinition
        {
public static MaxEntriesViewDefinition GetOrCreate(string localName, string namespaceUri)
            {
// The cache key joins namespace and local name with a slash; on a miss a new definition is created
// and cached for reuse.
MaxEntriesViewDefinition definition=DefinitionCache.Find<MaxEntriesViewDefinition>(namespaceUri+"/"+localName);
if(definition==null)
{
definition=new MaxEntriesViewDefinition(localName, namespaceUri);
DefinitionCache.Add(definition);
}
return definition;
}
public MaxEntriesViewDefinition(string localName, string namespaceUri):base(localName, namespaceUri)
            {
}
public void Write(System.Xml.XmlWriter writer, MaxEntriesView value)
            {
// With a null element name, the attribute goes onto the element the caller already has open.
if(ElementName!=null)
{
writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
}
if(value.HasMaxEntriesReturned)
{
XmlAttributeWriter.WriteAttribute(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Number);
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
}
