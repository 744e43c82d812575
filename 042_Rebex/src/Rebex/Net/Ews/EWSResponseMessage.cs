/*
 * Looks up cached EWS response message entities by namespace prefix and file path, creating and
 * caching new ones on a miss, and writes each as an empty XML element.
 */
namespace Rebex.Net.Ews;

internal class EWSResponseMessage : EWSEntity
{
    public static EWSResponseMessage FromXml(string filePath, string nsPrefix)
    {
        // The lookup key joins prefix and path with a slash, so prefix "t" and path "a.xml" give
        // "t/a.xml".
        var entity = EntitiesCache.Get<EWSResponseMessage>(nsPrefix + "/" + filePath);

        if (entity == null)
        {
            entity = new EWSResponseMessage(filePath, nsPrefix);
            EntitiesCache.Put(entity);
        }

        return entity;
    }

    public EWSResponseMessage(string filePath, string nsPrefix)
        : base(filePath, nsPrefix) { }

    /// <summary>
    /// Writes the message as an empty element when it has an element name.
    /// </summary>
    public void SerializeTo(System.Xml.XmlWriter output, EWSRequestFactory f)
    {
        if (Items != null)
        { output.WriteStartElement(EWSXmlNames.GetElementLocalName(TAG), Items, TAG); }

        // Same test as above, so an end element is written only after a start element.
        if (Items != null)
        { output.WriteEndElement(); }
    }
}
