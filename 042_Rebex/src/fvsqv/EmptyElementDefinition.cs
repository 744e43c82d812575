/*
 * Looks up element definitions by namespace and name, creating one when the lookup finds none, and
 * writes each definition as an element with no content.
 */
namespace fvsqv {
  internal class EmptyElementDefinition : rmesq {
    public static EmptyElementDefinition GetOrCreate(string name, string ns) {
      // The key joins ns and name with a slash, so ns "a" and name "b" give "a/b".
      EmptyElementDefinition definition = gqesh.krvcw<EmptyElementDefinition>(ns + "/" + name);
      if (definition == null) {
        definition = new EmptyElementDefinition(name, ns);
        gqesh.ruimz(definition);
      }
      return definition;
    }
    public EmptyElementDefinition(string name, string ns) : base(name, ns) {  }
    public void Write(System.Xml.XmlWriter writer, mxwzb context) {
      if (quclf != null) {
        // quclf is the local name and nqeqc the namespace; when quclf is null, nothing is written.
        writer.WriteStartElement(ubpoj.jakud(nqeqc), quclf, nqeqc);
      }
      if (quclf != null) {
        writer.WriteEndElement();
      }
    }

  }
}
