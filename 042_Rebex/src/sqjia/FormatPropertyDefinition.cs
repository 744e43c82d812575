/*
 * Looks up or creates a shared property definition, keyed by namespace and name, and writes a
 * znllc value's bigyn to XML under a "Format" element in the Exchange types namespace, optionally
 * wrapped in an outer element named by riokc.
 */
using System.Xml;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Rebex;
using Rebex.Mime;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

using Rebex.Ews;

namespace sqjia
{
    internal class FormatPropertyDefinition : behys
    {
        public static FormatPropertyDefinition GetOrCreate(string name, string namespaceUri)
        {
            FormatPropertyDefinition definition;
            // The lookup key joins namespaceUri, a slash and name, so name "A" in namespace "u"
            // becomes "u/A"; on a miss, a new definition is created and registered with
            // nycrd.pefix.
            if ((definition = nycrd.kxgaq<FormatPropertyDefinition>(namespaceUri + "/" + name)) == null)
            {
                definition = new FormatPropertyDefinition(name, namespaceUri);
                nycrd.pefix(definition);
            }
            return definition;
        }

        public FormatPropertyDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteFormat(XmlWriter writer, znllc value)
        {
            // The wrapper is written only when riokc is non-null, and the same test guards the end
            // element, so the start and end elements always match.
            if (this.riokc != null)
            {
                writer.WriteStartElement(bvcda.zpjtx(this.tvbfh), this.riokc, this.tvbfh);
            }
            jiqfv.qwxyo(writer, value.bigyn, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", iccvh.stepm);
            if (this.riokc != null)
            {
                writer.WriteEndElement();
            }
            return;
        }
    }
}
