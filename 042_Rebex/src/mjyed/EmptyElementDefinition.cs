/*
 * Finds or creates a namespaced element definition and writes it as an empty XML element.
 */
namespace mjyed
{
    internal class EmptyElementDefinition : uibwq
    {
        public static EmptyElementDefinition GetOrCreate(string name, string ns)
        {
            // Key example: ns "urn:a" and name "b" give "urn:a/b".
            EmptyElementDefinition definition = jjwvp.ztpsx<EmptyElementDefinition>(ns + "/" + name);

            if (definition == null)
            {
                // Null means no definition exists under that key yet.
                definition = new EmptyElementDefinition(name, ns);

                jjwvp.acpkk(definition);
            }

            return definition;
        }

        public EmptyElementDefinition(string name, string ns) : base(name, ns)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, ifnlm context)
        {
            if (kmzal != null)
            {
                // XmlWriter argument order here is prefix, local name, namespace URI.
                writer.WriteStartElement(ntysc.uubdq(cjxtu), kmzal, cjxtu);
            }

            // The same guard keeps the end element paired with its start.
            if (kmzal != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
