/*
 * Caches one instance per namespace and name in the schema object store, and writes it as an empty
 * XML element.
 */
namespace com.rebex.services
{
    using com.rebex.services.store;

    internal class UnknownTypeObjectType : SoapSchemaTypeBase
    {
        public static UnknownTypeObjectType GetOrCreate(string name, string ns)
        {
            // The key is ns + "/" + name, so "urn:a" and "T" give "urn:a/T"; on a miss a new
            // instance is created and stored.
            UnknownTypeObjectType type = SoapSchemaObjectStore.GetObject<UnknownTypeObjectType>(ns + "/" + name);
            if (type == null)
            {
                type = new UnknownTypeObjectType(name, ns);
                SoapSchemaObjectStore.StoreObject(type);
            }
            return type;
        }

        public UnknownTypeObjectType(string name, string ns) : base(name, ns)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, Context context)
        {
            // A null Name writes nothing; otherwise the start tag is closed at once, leaving an
            // empty element.
            if (base.Name != null)
            {
                writer.WriteStartElement(Namespaces.GetQualifiedName(base.Prefix), base.Name, base.Prefix);
            }
            if (base.Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
