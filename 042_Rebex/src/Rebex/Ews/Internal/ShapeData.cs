/*
 * Looks up a shared element definition by namespace and name, creating and registering it on the
 * first request, and writes it as an empty XML element under the namespace's prefix.
 */
namespace Rebex.Ews.Internal
{
    internal class ShapeData : ElementDefinition
    {
        public static ShapeData GetOrCreate(string name, string ns)
        {
            // The registry key joins namespace and name with a slash.
            ShapeData @as = ElementRegistry.Find<ShapeData>(ns + "/" + name);
            if (@as == null)
            {
                @as = new ShapeData(name, ns);
                ElementRegistry.Register(@as);
            }
            return @as;
        }

        public ShapeData(string name, string ns)
          : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // A null LocalName writes nothing at all.
            if (LocalName != null)
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
            if (LocalName != null)
                writer.WriteEndElement();
        }
    }
}
