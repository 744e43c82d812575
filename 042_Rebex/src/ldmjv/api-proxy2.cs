/*
 * Two XML element serializers, each obtained through GetOrCreate, which reuses an instance found
 * under the key namespace + "/" + name or else builds one and hands it to pkmgg.oestg. Each Write
 * wraps its output in an element named bfqcs in namespace etshi only when bfqcs is non-null.
 */
using System.Security;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Mail;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
#pragma warning disable 1591
namespace ldmjv
{
    internal class MaxEntriesElementSerializer : kibgk
    {
        public static MaxEntriesElementSerializer GetOrCreate(string name, string ns)
        {
            // Example key: name "Foo" and ns "urn:x" give "urn:x/Foo".
            MaxEntriesElementSerializer serializer = pkmgg.gkecb<MaxEntriesElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new MaxEntriesElementSerializer(name, ns);
                // After registering, later calls with the same name and namespace can return this
                // instance.
                pkmgg.oestg(serializer);
            }
            return serializer;
        }

        public MaxEntriesElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, zkapj value)
        {
            // With bfqcs null no wrapper is written, so the child lands directly in the writer's
            // current element.
            if (bfqcs != null) writer.WriteStartElement(zpcqj.pnthv(etshi), bfqcs, etshi);
            // When lykkq is false nothing goes inside, leaving an empty wrapper.
            if (value.lykkq)
                jkufc.vfgrx(writer, value.bbbuz, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", zboiw.frbbv);
            if (bfqcs != null) writer.WriteEndElement();
        }
    }
}

namespace ldmjv
{
    internal class EmptyElementSerializer : kibgk
    {
        public static EmptyElementSerializer GetOrCreate(string name, string ns)
        {
            EmptyElementSerializer serializer = pkmgg.gkecb<EmptyElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(name, ns);
                pkmgg.oestg(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, ahpix value)
        {
            // The value is ignored; output is an empty element, or nothing when bfqcs is null.
            if (bfqcs != null) writer.WriteStartElement(zpcqj.pnthv(etshi), bfqcs, etshi);
            if (bfqcs != null) writer.WriteEndElement();
        }
    }
}
