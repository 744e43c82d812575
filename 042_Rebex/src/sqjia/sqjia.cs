/*
 * Two serializers write XML elements, each got through a cache keyed by namespace, "/" and name,
 * and built and registered on first use. When riokc is set, each Write wraps its output in an
 * element named riokc in namespace tvbfh, with the prefix from bvcda.zpjtx; when it is null, no
 * wrapper is written.
 */
namespace sqjia
{
    using Rebex;
    using System.Xml;

    internal class MaxEntriesElementSerializer : behys
    {
        // Methods
        public static MaxEntriesElementSerializer GetOrCreate(string name, string ns)
        {
            // For ns "urn:a" and name "B" the key is "urn:a/B", so equal name and namespace pairs
            // share one instance.
            string str = ns + "/" + name;
            MaxEntriesElementSerializer orig = nycrd.kxgaq<MaxEntriesElementSerializer>(str);
            if (orig == null)
            {
                orig = new MaxEntriesElementSerializer(name, ns);
                // Registering lets later calls with the same key reuse this instance.
                nycrd.pefix(orig);
            }
            return orig;
        }

        public MaxEntriesElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, mezjp value)
        {
            if (this.riokc != null)
            {
                writer.WriteStartElement(bvcda.zpjtx(this.tvbfh), this.riokc, this.tvbfh);
            }
            // When ftgsn is false the wrapper, if any, is written empty.
            if (value.ftgsn)
            {
                jiqfv.eqqch(writer, value.ugfeo, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", iccvh.stepm);
            }
            if (this.riokc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class EmptyElementSerializer : behys
    {
        // Methods
        public static EmptyElementSerializer GetOrCreate(string name, string ns)
        {
            string str = ns + "/" + name;
            EmptyElementSerializer orig = nycrd.kxgaq<EmptyElementSerializer>(str);
            if (orig == null)
            {
                orig = new EmptyElementSerializer(name, ns);
                nycrd.pefix(orig);
            }
            return orig;
        }

        public EmptyElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter xmlOut, vhxal value)
        {
            // The value is never read; output is at most an empty element.
            if (this.riokc != null)
            {
                xmlOut.WriteStartElement(bvcda.zpjtx(this.tvbfh), this.riokc, this.tvbfh);
            }
            if (this.riokc != null)
            {
                xmlOut.WriteEndElement();
            }
        }
    }
}
