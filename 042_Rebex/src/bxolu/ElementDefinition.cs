/*
 * Provides XML element definitions that are cached under a flags-and-name key and written out as
 * elements with no content.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using bxolu;
using imbox;
using aqsnu;
using fcypl;
using lrscf;
using mqxiz;
using qomqz;
using nqorf;
using npgco;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.IO.Certificates;
using Rebex.Mail;
using Rebex.Mail.Fetching;
using Rebex.Mail.Searching;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Text;
namespace bxolu
{
    internal class ElementDefinition : aibjm
    {
        public static ElementDefinition GetOrCreate(string name, string flags)
        {
            // The lookup key joins flags and name with a slash, so flags "a" and name "b" give
            // "a/b".
            ElementDefinition definition = nuvlq.vfvsy<ElementDefinition>(flags + "/" + name);
            if (definition == null)
            {
                definition = new ElementDefinition(name, flags);
                // Registers the new definition so that a later call with the same flags and name
                // gets this instance back.
                nuvlq.ycxsy(definition);
            }
            return definition;
        }

        public ElementDefinition(string name, string flags) : base(name, flags)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, yajen context)
        {
            // Nothing is written when yrkgy is null; otherwise yrkgy is the local name, zcrna the
            // namespace, and qaxom.bdpcl of zcrna supplies the prefix.
            if (this.yrkgy != null)
            {
                writer.WriteStartElement(qaxom.bdpcl(this.zcrna), this.yrkgy, this.zcrna);
            }
            if (this.yrkgy != null)
            {
                // Nothing is written between start and end, so the element comes out empty.
                writer.WriteEndElement();
            }
        }
    }
}
