/*
 * Produces element definitions that write an element with no content, reusing one found under a
 * namespace-and-name key and creating and registering a new one otherwise.
 */
namespace advmj
{
    using System.Security;
    using System.Xml;
    using System.Xml.XPath;
    using Rebex.Mail;
    internal class EmptyElementDefinition : vkrgc
    {
        public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "a" give "urn:x/a".
            EmptyElementDefinition a = ogcse.wighd<EmptyElementDefinition>(namespaceUri + "/" + name);
            if (a == null)
            {
                a = new EmptyElementDefinition(name, namespaceUri);
                ogcse.hmdac(a);
            }
            return a;
        }

        public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, vmzmt context)
        {
            if (ozxbh != null)
            {
                // The start and end calls share the same ozxbh check, so either both are written
                // or nothing is.
                writer.WriteStartElement(enezq.fcgkt(jnmvw), ozxbh, jnmvw);
            }
            if (ozxbh != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
