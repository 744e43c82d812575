/*
 * Writes an XML element that has no content. GetOrCreate first asks vfmpa.lbpcw for an instance
 * under a key built from the namespace and local name. It constructs a new instance and passes it
 * to vfmpa.dguth only when that lookup returns null.
 */
namespace llsyw
{
    using System.Diagnostics.CodeAnalysis;
    using Rebex;
    using Rebex.Diagnostics;
    using Rebex.Helpers;
    using Rebex.IO.Runtime;
    using Rebex.Mail;
    using Rebex.Mime;
    using Rebex.Mime.Content;
    using Rebex.Mime.Headers;
    using Rebex.Net;
    using Rebex.Resolver.Http;
    using Rebex.TimeConversions;
    using System.Xml;
    
    
    internal class EmptyElementName : hjpof
    {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
        {
            // For localName "item" and namespaceUri "urn:x", the key is "urn:x/item".
            EmptyElementName a = vfmpa.lbpcw<EmptyElementName>(namespaceUri + "/" + localName);
            if((a == null))
            {
                a = new EmptyElementName(localName, namespaceUri);
                vfmpa.dguth(a);
            }
            return a;
        }

        public EmptyElementName(string localName, string namespaceUri) : 
                base(localName, namespaceUri)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, bnpxd context)
        {
            if((this.dtbui != null))
            {
                // XmlWriter takes prefix, local name and namespace in that order, so dtbui is
                // passed as the local name and jlafs as the namespace.
                writer.WriteStartElement(zyzef.npqgo(this.jlafs), this.dtbui, this.jlafs);
            }
            if((this.dtbui != null))
            {
                // Closing right after opening, with nothing written between, gives an element with
                // no content. The same null test as above keeps the start and end calls paired.
                writer.WriteEndElement();
            }
        }
    }
}
