/*
 * Writes an XML element with no content between its tags. GetOrCreate asks aenhr for a definition
 * under a key built from the namespace and local name, and only when none comes back does it build
 * one and pass it to aenhr.gdpdu.
 */
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace sgekf
{
    internal class EmptyElementDefinition:pcysl
    {

        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // For example, namespaceUri "urn:a" and localName "b" give the key "urn:a/b".
            EmptyElementDefinition definition = aenhr.dgpeu<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if(definition==null)
            {
                definition = new EmptyElementDefinition(localName, namespaceUri);
                aenhr.gdpdu(definition);
            }
            return definition;
        }


        public EmptyElementDefinition(string localName, string namespaceUri):base(localName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, uimqm context)
        {
            // The start and end tags share the same txkaf check, so either both are written with
            // nothing between them, or nothing is written at all.
            if(txkaf!=null)
            {
                writer.WriteStartElement(qghsu.rndig(wgxek), txkaf, wgxek);
            }
            if(txkaf!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
