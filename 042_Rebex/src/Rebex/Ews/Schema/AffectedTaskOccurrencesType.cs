/*
 * Caches one schema type per namespace and name, and writes it as an empty element, or writes
 * nothing when it has no name.
 */
using System.Xml;

namespace Rebex.Ews.Schema
{
    internal class AffectedTaskOccurrencesType : SchemaType
    {
        public static AffectedTaskOccurrencesType GetInstance(string name, string ns)
        {
            // The key joins namespace and name with a slash, so repeat calls with the same pair
            // return the registered instance.
            AffectedTaskOccurrencesType type = SchemaTypeRegistry.Find<AffectedTaskOccurrencesType>(ns + "/" + name);
            if (type == null)
            {
                type = new AffectedTaskOccurrencesType(name, ns);
                SchemaTypeRegistry.Register(type);
            }

            return type;
        }

        public AffectedTaskOccurrencesType(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, SerializationContext context)
        {
            // Both checks test the same Name, so the start and end tags are always written as a
            // pair.
            if (Name != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), Name, Namespace);
            }

            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
