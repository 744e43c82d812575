/*
 * Writes an XML element with no content, using the element name and namespace held by the base
 * serializer. One serializer is shared per namespace and name pair through a common cache.
 * GetInstance looks up the key formed as namespace, slash, name, and on a miss builds a new
 * instance and registers it.
 */
namespace Rebex.Ews.Internal
{
    internal class EmptyElementSerializer : Rebex.Ews.Internal.ElementSerializer
    {
        public static EmptyElementSerializer GetInstance(System.String name, System.String ns)
        {
            Rebex.Ews.Internal.EmptyElementSerializer instance = Rebex.Ews.Internal.SerializerCache.Get<Rebex.Ews.Internal.EmptyElementSerializer>(ns + "/" + name);
            if (instance == default(Rebex.Ews.Internal.EmptyElementSerializer))
            {
                instance = new Rebex.Ews.Internal.EmptyElementSerializer(name, ns);
                Rebex.Ews.Internal.SerializerCache.Add(instance);
            }
            return instance;
        }

        public EmptyElementSerializer(string name, string ns)
                : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, Rebex.Ews.Internal.EmptyOptions options)
        {
            // The start and end tags are both skipped when ElementName is null, so nothing is
            // written then. The options argument plays no part in the output.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
