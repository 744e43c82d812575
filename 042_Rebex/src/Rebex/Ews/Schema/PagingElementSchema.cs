/*
 * Writes paging settings as an XML element, with one schema instance per namespace and name kept
 * in the registry by GetOrCreate.
 */
namespace Rebex.Ews.Schema {
  internal class PagingElementSchema : SchemaElement {
    public static PagingElementSchema GetOrCreate(string name, string ns) {
      PagingElementSchema schema = SchemaRegistry.Find<PagingElementSchema>(ns + "/" + name);
      if (schema == null) {
        schema = new PagingElementSchema(name, ns);
        SchemaRegistry.Register(schema);
      }

      return schema;
    }

    public PagingElementSchema(string name, string ns) : base(name, ns) {
    }

    public void Write(System.Xml.XmlWriter writer, PagingSettings value) {
      // With a null element name, the child is written bare, without a wrapper element.
      if (ElementName != null) {
        writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
      }

      // MaxEntriesReturned is emitted as an Int32 child only when it is set; otherwise the wrapper
      // stays empty.
      if (value.HasMaxEntriesReturned) {
        ValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueKind.Int32);
      }

      if (ElementName != null) {
        writer.WriteEndElement();
      }
    }
  }
}
