/*
 * Keeps one shared body property per namespace-and-name key, and writes a request fragment that
 * gives the body format taken from an item shape.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
    internal class BodyProperty : PropertyDefinition
    {
        public static BodyProperty GetOrCreate(string name, string namespaceName)
        {
            // The lookup key is the namespace, a slash, then the name, e.g. "ns/Body". A hit
            // returns the registered instance; a miss creates one and registers it.
            BodyProperty result = PropertyRegistry.Find<BodyProperty>(namespaceName + "/" + name);

            if (result == null)
            {
                result = new BodyProperty(name, namespaceName);
                PropertyRegistry.Register(result);
            }

            return result;
        }

        public BodyProperty(string name, string namespaceName)
            : base(name, namespaceName)
        {
        }

        public void WriteFormat(XmlWriter writer, ItemShape shape)
        {
            // If ElementName is null, the Format element is written on its own; otherwise it is
            // nested inside the property's element.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }

            XmlHelper.WriteEnumElement(writer, shape.BodyFormat, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumNameStyle.Original);

            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
