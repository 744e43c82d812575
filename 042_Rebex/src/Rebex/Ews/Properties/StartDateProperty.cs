/*
 * Writes a date range's start date as a date-only StartDate element, wrapped in an element named
 * by this property when it has a local name. GetOrCreate reuses one instance per namespace and
 * name through the property cache.
 */
#nullable disable
using System.Xml;
using Rebex.Ews.Serialization;

namespace Rebex.Ews.Properties;

internal class StartDateProperty : PropertyDefinition
{
    public static StartDateProperty GetOrCreate(string localName, string namespaceUri)
    {
        // The cache key joins the namespace URI and local name with a slash.
        StartDateProperty property = PropertyCache.Get<StartDateProperty>((namespaceUri + "/" + localName));
        if (property == null)
        {
            property = new StartDateProperty(localName, namespaceUri);
            PropertyCache.Add(property);
        }
        return property;
    }

    public StartDateProperty(string localName, string namespaceUri)
        : base(localName, namespaceUri)
    {
    }

    public void Write(XmlWriter writer, DateRange range)
    {
        // With a null local name, StartDate goes straight into the current element; this check and
        // the one below must agree, or start and end elements will not pair up.
        if (LocalName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
        }

        XmlHelper.WriteDateTimeElement(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
        if (LocalName != null)
        {
            writer.WriteEndElement();
        }
    }
}
