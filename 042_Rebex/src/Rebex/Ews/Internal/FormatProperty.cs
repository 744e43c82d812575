/*
 * Keeps one shared FormatProperty per namespace and name through the registry, and writes a Format
 * attribute taken from the options, wrapped in its own element when a name is set.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
    internal class FormatProperty : EwsProperty
    {
        public static FormatProperty GetOrCreate(string name, string ns)
        {
            // The registry key is the namespace, a slash, then the name, so "a" in "ns" looks up
            // "ns/a".
            FormatProperty property = PropertyRegistry.Find<FormatProperty>(ns + "/" + name);
            if (property == null)
            {
                property = new FormatProperty(name, ns);
                PropertyRegistry.Register(property);
            }

            return property;
        }

        public FormatProperty(string name, string ns)
            : base(name, ns)
        {
        }

        public void WriteTo(XmlWriter writer, PropertyOptions options)
        {
            // With a null Name no element is opened, so the attribute lands on the element the
            // caller has open.
            if (Name != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), Name, Namespace);
            }

            XmlHelper.WriteEnumAttribute(writer, options.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumFormat.Default);
            // This must match the earlier check so that start and end elements stay balanced.
            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
