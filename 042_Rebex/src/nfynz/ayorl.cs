/*
 * Reuses an ayorl found by ttmob.tflfg under its directory-and-name key, or creates and registers
 * one, and writes it as an empty XML element.
 */
using System.Xml;

namespace nfynz
{
    internal class ayorl : onomh
    {
        public static ayorl tlnan(string name, string installationDirectory)
        {
            // The key joins directory and name with a slash, so "/opt" and "a" give "/opt/a".
            ayorl instance = ttmob.tflfg<ayorl>(installationDirectory + "/" + name);
            if (instance == null)
            {
                instance = new ayorl(name, installationDirectory);
                ttmob.xaxxz(instance);
            }
            return instance;
        }

        public ayorl(string name, string installationDirectory)
            : base(name, installationDirectory)
        {
        }

        public void tohxh(XmlWriter writer, qtmsu context)
        {
            if (icqhm != null)
            {
                // This overload takes the prefix first, then icqhm as local name and bryac as
                // namespace.
                writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
            }
            // The repeated check keeps start and end paired, so a null icqhm writes nothing.
            if (icqhm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
