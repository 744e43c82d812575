/*
 * Writes an empty XML element for an EmptyElement value, keeping one serializer per name pair in
 * SerializerCache. GetInstance returns the cached serializer, or creates and caches one on a miss.
 * Write then emits a start tag and closes it at once, or writes nothing when no element name is
 * set.
 */
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mail.Ews;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace Rebex.Ews.Serialization
{
        internal class EmptyElementSerializer : ElementSerializer
        {
                public static EmptyElementSerializer GetInstance(string p0, string p1)
                {
                        // The cache key joins the second and first arguments with a slash, so a
                        // call with ("a", "b") looks up "b/a".
                        EmptyElementSerializer a = SerializerCache.Find<EmptyElementSerializer>(p1 + "/" + p0);
                        if (a == null)
                        {
                                a = new EmptyElementSerializer(p0, p1);
                                SerializerCache.Add(a);
                        }
                        return a;
                }

                public EmptyElementSerializer(string p0, string p1)
                        : base(p0, p1)
                {
                }

                public void Write(System.Xml.XmlWriter p0, EmptyElement p1)
                {
                        // With a null ElementName neither tag is written, so the call produces no
                        // output at all.
                        if (ElementName != null)
                        {
                                p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
                        }
                        if (ElementName != null)
                        {
                                p0.WriteEndElement();
                        }
                }
        }
}
