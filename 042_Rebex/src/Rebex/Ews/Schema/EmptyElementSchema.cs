/*
 * Supplies a shared schema for a content-free XML element: GetOrCreate reuses or registers the
 * instance for a namespace and name, and Write emits just a start and end tag.
 */
namespace Rebex.Ews.Schema {
  internal class EmptyElementSchema : SchemaElement {
    public static EmptyElementSchema GetOrCreate(string name, string ns) {
      EmptyElementSchema schema = SchemaRegistry.Find<EmptyElementSchema>(ns + "/" + name);
      if (schema == null) {
        schema = new EmptyElementSchema(name, ns);
        SchemaRegistry.Register(schema);
      }

      return schema;
    }

    public EmptyElementSchema(string name, string ns) : base(name, ns) {
    }

    public void Write(System.Xml.XmlWriter writer, EmptyElementValue value) {
      // A null element name skips both tags, so nothing is written.
      if (ElementName != null) {
        writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
      }

      if (ElementName != null) {
        writer.WriteEndElement();
      }
    }
  }
}
