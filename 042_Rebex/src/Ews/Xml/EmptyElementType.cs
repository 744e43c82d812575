/*
 * Represents a content-free XML element, shares one instance per namespace and name through a
 * cache, and writes it as a start tag closed right away.
 */
namespace Ews.Xml {
    internal class EmptyElementType : XmlTypeBase {
        public static EmptyElementType GetOrCreate(
          string name,
          string ns)
        {
            // The cache key joins namespace and name with a slash; on a miss a new instance is
            // created and registered.
            EmptyElementType type = XmlTypeCache.Find<EmptyElementType>(ns+"/"+name);
            if (type == null) {
                type = new EmptyElementType(name, ns);
                XmlTypeCache.Add(type);
            }
            return type;
        }

        public EmptyElementType(
          string name,
          string ns) : base(name, ns) { }

        public void Write(
          System.Xml.XmlWriter writer,
          XmlSerializationContext context)
        {
            // A null name skips both tags, so nothing is written.
            if (Name != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null) {
                writer.WriteEndElement();
            }
        }

    }
}
