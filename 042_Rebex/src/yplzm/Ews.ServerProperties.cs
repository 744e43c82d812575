/*
 * Two XML serializers that are fetched from a shared lookup keyed by version and name, each built
 * and passed to vqeau.yvvsd on first request. Each writes an optional wrapper element when it has
 * a name; one adds a MaxEntriesReturned child only when the value's flag is set, the other writes
 * just the empty wrapper.
 */
namespace yplzm
{
    using System.Xml;
    using Rebex;
    using Rebex.Net;
    using Rebex.Mime;
    using Rebex.Mime.Headers;
    using Rebex.Mail;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;

    internal class MaxEntriesViewSerializer : ijiyd
    {

        public static MaxEntriesViewSerializer GetOrCreate(string name, string version)
        {
            // The key is version, a slash, then name, so version "V1" and name "X" give "V1/X"; a
            // null result means no instance was found under that key.
            MaxEntriesViewSerializer result = ((MaxEntriesViewSerializer)(vqeau.ztdaj<MaxEntriesViewSerializer>((version + ("/" + name)))));
            if ((result == null))
            {
                result = new MaxEntriesViewSerializer(name, version);
                vqeau.yvvsd(result);
            }
            return result;
        }

        public MaxEntriesViewSerializer(string name, string version) : 
                base(name, version)
        {
        }

        public void Write(System.Xml.XmlWriter writer, dchuu value)
        {
            // Per XmlWriter.WriteStartElement, zqjae is the local name and mwoor the namespace
            // URI; when zqjae is null no wrapper is written and any child goes straight into the
            // caller's current element.
            if ((zqjae != null))
            {
                writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
            }
            if (value.sdoex)
            {
                bcyql.hituf(writer, value.nevvl, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", qccmu.yjzkf);
            }
            // Checked again so the end tag pairs with a start tag written above; ending
            // unconditionally would close the caller's element instead.
            if ((zqjae != null))
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class EmptyElementSerializer : ijiyd
    {

        public static EmptyElementSerializer GetOrCreate(string name, string version)
        {
            EmptyElementSerializer result = ((EmptyElementSerializer)(vqeau.ztdaj<EmptyElementSerializer>((version + ("/" + name)))));
            if ((result == null))
            {
                result = new EmptyElementSerializer(name, version);
                vqeau.yvvsd(result);
            }
            return result;
        }

        public EmptyElementSerializer(string name, string version) : 
                base(name, version)
        {
        }

        public void Write(System.Xml.XmlWriter writer, eqjjh value)
        {
            if ((zqjae != null))
            {
                writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
            }
            // With zqjae null, neither check passes, so this method writes nothing at all.
            if ((zqjae != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
