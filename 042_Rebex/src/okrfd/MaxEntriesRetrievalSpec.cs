/*
 * Writes a value as an optional wrapper element holding MaxEntriesReturned in the Exchange types
 * namespace, and GetOrCreate shares one spec per name and namespace pair through a registry.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
namespace okrfd
{
    internal class MaxEntriesRetrievalSpec : emoqb
    {
        public static MaxEntriesRetrievalSpec GetOrCreate(string name, string ns)
        {
            // The key is ns + "/" + name, so ns "urn:x" and name "Max" give "urn:x/Max"; null
            // means no spec is registered under that key yet.
            MaxEntriesRetrievalSpec spec = yuljx.dvwrb<MaxEntriesRetrievalSpec>(ns + "/" + name);
            if (spec == null)
            {
                spec = new MaxEntriesRetrievalSpec(name, ns);
                yuljx.ltaqs(spec);
            }
            return spec;
        }

        public MaxEntriesRetrievalSpec(string name, string ns) : base(name, ns)
        {
        }

        public void WriteTo(XmlWriter writer, uaxir value)
        {
            if (this.rrlbp != null)
            {
                writer.WriteStartElement(lnfqu.eequo(this.fkzlt), this.rrlbp, this.fkzlt);
            }

            // When zwkjb is false no child is written, so the wrapper, if rrlbp is set, stays
            // empty.
            if (value.zwkjb)
            {
                zaral.scmup(writer, value.zsjrp, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", qyoqj.oanfu);
            }

            if (this.rrlbp != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
