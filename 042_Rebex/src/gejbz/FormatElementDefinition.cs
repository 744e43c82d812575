/*
 * Writes a value as XML under an Exchange "Format" name. An outer element is added only when yxisj
 * is set, and definitions are looked up by a namespace-and-name key before a new one is made.
 */
using System.Xml;

namespace gejbz
{
    internal class FormatElementDefinition : hstxr
    {
        public static FormatElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "Body" give
            // "urn:x/Body"; a null result means none was found.
            FormatElementDefinition definition = qhwvs.imupg<FormatElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new FormatElementDefinition(name, namespaceUri);
                qhwvs.luqdy(definition);
            }

            return definition;
        }

        public FormatElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, uyruq value)
        {
            if (yxisj != null)
            {
                writer.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
            }

            otdnc.jfnmp(writer, value.shgwh, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", oxylq.xhexz);
            // This tests the same field as the start check, so WriteEndElement runs only after a
            // matching WriteStartElement and the output stays balanced.
            if (yxisj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
