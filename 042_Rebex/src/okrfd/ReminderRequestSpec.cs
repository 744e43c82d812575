/*
 * Writes an element named by rrlbp in namespace fkzlt with no content, and GetOrCreate shares one
 * spec per name and namespace pair through a registry.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
namespace okrfd
{
    internal class ReminderRequestSpec : emoqb
    {
        public static ReminderRequestSpec GetOrCreate(string name, string ns)
        {
            // A null result leads to creating a new spec and registering it, so later calls with
            // the same key reuse it.
            ReminderRequestSpec spec = yuljx.dvwrb<ReminderRequestSpec>(ns + "/" + name);
            if (spec == null)
            {
                spec = new ReminderRequestSpec(name, ns);
                yuljx.ltaqs(spec);
            }
            return spec;
        }

        public ReminderRequestSpec(string name, string ns) : base(name, ns)
        {
        }

        public void WriteTo(XmlWriter writer, rigiw value)
        {
            if (this.rrlbp != null)
            {
                writer.WriteStartElement(lnfqu.eequo(this.fkzlt), this.rrlbp, this.fkzlt);
            }

            if (this.rrlbp != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
