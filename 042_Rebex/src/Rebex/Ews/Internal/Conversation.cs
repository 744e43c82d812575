/*
 * Returns the Conversation registered in nvwtg under a namespace-and-name key, creating and
 * registering one on a miss, and writes it as one empty XML element.
 */
using wyysf;

namespace Rebex.Ews.Internal
{
    internal class Conversation : hdcnz
    {
        public static Conversation GetOrCreate(string name, string ns)
        {
            // Key is namespace, slash, name: ns "a", name "b" gives "a/b".
            Conversation instance = nvwtg.xfovx<Conversation>(ns + @"/" + name);
            if (instance == null)
            {
                instance = new Conversation(name, ns);
                // Registering lets later calls with the same pair reuse this instance.
                nvwtg.elkdl(instance);
            }
            return instance;
        }

        public Conversation(string name, string ns)
            : base(name, ns)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer, rzhlj context)
        {
            if (aezpz != null)
            {
                // aezpz is the local name and kumia the namespace; nothing is written when aezpz
                // is null.
                writer.WriteStartElement(cshky.xofcp(kumia), aezpz, kumia);
            }

            // Same check as above, so the end element always pairs with its start.
            if (aezpz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
