/*
 * Keeps one shared instance per namespace and name, and writes each as an element with no content.
 */
using System.Xml;

namespace zhboo
{
  internal class EmptyElement : yagnn
  {
    public static EmptyElement GetOrCreate(string name, string ns)
    {
      // The cache key joins namespace and name with a slash, so "ns" and "item" give "ns/item".
      EmptyElement element = dwdvu.soegr<EmptyElement>(ns + "/" + name);
      if (element == null)
      {
        element = new EmptyElement(name, ns);
        dwdvu.biury(element);
      }
      return element;
    }

    public EmptyElement(string name, string ns)
      : base(name, ns)
    {
    }

    public void Write(XmlWriter writer, fssoi context)
    {
      // A null local name writes nothing; otherwise the start and end tags are written back to
      // back with no children.
      if (this.fciaz != null)
        writer.WriteStartElement(lxcoo.vjvcg(this.rjlom), this.fciaz, this.rjlom);
      if (this.fciaz == null)
        return;
      writer.WriteEndElement();
    }
  }
}
