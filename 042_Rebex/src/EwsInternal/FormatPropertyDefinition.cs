/*
 * Serializes the Format option of an ItemShapeOptions to XML, sharing instances through a cache
 * keyed by namespace and name.
 */
using Rebex.Mail.Ews;
using System.Xml;
namespace EwsInternal;

internal class FormatPropertyDefinition : PropertyDefinitionBase
{
    public static FormatPropertyDefinition GetOrCreate(string name, string namespaceUri)
    {
        // The cache key joins namespace and name with a slash, so name Body in namespace urn:x
        // gives urn:x/Body.
        var definition = PropertyDefinitionCache.Find<FormatPropertyDefinition>(namespaceUri + "/" + name);
        if (definition == null)
        {
            definition = new FormatPropertyDefinition(name, namespaceUri);
            PropertyDefinitionCache.Add(definition);
        }

        return definition;
    }

    public FormatPropertyDefinition(string name, string namespaceUri) : base(name, namespaceUri)
    {
    }

    public void WriteFormat(XmlWriter writer, ItemShapeOptions options)
    {
        // Without an element name, the Format value goes straight into the writer's current
        // element with no wrapper.
        if (ElementName != null)
        {
            writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
        }

        XmlValueWriter.WriteEnum(writer, options.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Default);
        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }
}
