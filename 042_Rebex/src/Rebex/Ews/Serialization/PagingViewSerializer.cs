/*
 * Writes a PagingView as an XML element whose only possible child is MaxEntriesReturned, keeping
 * one serializer per name pair in SerializerCache. GetInstance returns the cached instance, or
 * builds and caches a new one. Write opens the wrapper element when a name is set, adds the
 * optional child, then closes the wrapper.
 */
using System;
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
        internal class PagingViewSerializer : ElementSerializer
        {
                public static PagingViewSerializer GetInstance(string p0, string p1)
                {
                        PagingViewSerializer a = SerializerCache.Find<PagingViewSerializer>(p1 + "/" + p0);
                        if (a == null)
                        {
                                a = new PagingViewSerializer(p0, p1);
                                SerializerCache.Add(a);
                        }
                        return a;
                }

                public PagingViewSerializer(string p0, string p1)
                        : base(p0, p1)
                {
                }

                public void Write(System.Xml.XmlWriter p0, PagingView p1)
                {
                        if (ElementName != null)
                        {
                                p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
                        }
                        // The child is written only when the flag is set, so an unset limit leaves
                        // an empty wrapper. With a null ElementName, the child is written directly
                        // inside the caller's open element.
                        if (p1.HasMaxEntriesReturned)
                        {
                                XmlValueWriter.WriteElement(p0, p1.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueKind.Int32);
                        }
                        if (ElementName != null)
                        {
                                p0.WriteEndElement();
                        }
                }
        }
}
