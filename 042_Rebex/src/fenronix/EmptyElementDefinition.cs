/*
 * Returns a shared element definition for a namespace and local name, creating one on a failed
 * lookup, and writes that element as an empty tag.
 */
using System.Xml;

namespace fenronix {
internal class EmptyElementDefinition : ghkpu {
public static EmptyElementDefinition GetOrCreate (string localName, string namespaceUri) {
  // The lookup key joins the namespace and local name with a slash, so "urn:a" and "b" give
  // "urn:a/b".
  EmptyElementDefinition definition = teujk.vpmue<EmptyElementDefinition>(namespaceUri + "/" + localName);
  if (definition == null) {
    definition = new EmptyElementDefinition (localName, namespaceUri);
    // The new definition is registered only when the lookup returned null.
    teujk.zuivc(definition);
  }
  return definition;
}

public EmptyElementDefinition (string localName, string namespaceUri) : base(localName, namespaceUri) {
}

public void Write (XmlWriter writer, rksah context) {
  if (xkqll!=null) {
    // Nothing is written while xkqll is null; otherwise the prefix comes from dupuu through
    // oawsf.iqlmn.
    writer.WriteStartElement(oawsf.iqlmn(dupuu), xkqll, dupuu);
  }
  if (xkqll!=null) {
    // Ending with no content written makes XmlWriter emit a self-closing tag.
    writer.WriteEndElement();
  }
}

} // EmptyElementDefinition
} // fenronix
