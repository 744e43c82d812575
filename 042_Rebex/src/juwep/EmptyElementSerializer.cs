/*
 * Writes an empty element, keeping one serializer per namespace and name pair in a shared
 * registry.
 */
namespace juwep
{
  internal class EmptyElementSerializer : pzohv
  {
    public static EmptyElementSerializer GetOrCreate(string name, string ns)
    {
      // The registry key joins namespace and name with a slash, for example "urn:a/item".
      EmptyElementSerializer serializer = pzfkm.jkqwm<EmptyElementSerializer>(ns + "/" + name);
      if (serializer == null)
      {
        serializer = new EmptyElementSerializer(name, ns);
        pzfkm.svsks(serializer);
      }
      return serializer;
    }

    public EmptyElementSerializer(string name, string ns)
      : base(name, ns)
    {
    }

    public void WriteElement(global::System.Xml.XmlWriter writer, glsle context)
    {
      // When nulir is null nothing is written. Otherwise the start and end tags are written with
      // nothing between them.
      if (this.nulir != null)
        writer.WriteStartElement(rkyfx.eqczd(this.aofhb), this.nulir, this.aofhb);
      if (this.nulir == null)
        return;
      writer.WriteEndElement();
    }
  }
}
