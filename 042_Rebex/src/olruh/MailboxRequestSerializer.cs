/*
 * Reads a jniex request whose only named child is Mailbox. That child is parsed by a wgwdj
 * serializer into dqllf, and every other element or attribute goes to the qlqmm serializer built
 * in the constructor. GetSerializer returns the instance ydzdb.hoeuw finds for the element name,
 * and builds and registers one only when the lookup returns null.
 */
using System.Xml;
namespace olruh
{
    internal class MailboxRequestSerializer : zbjej<jniex>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Refetched via wgwdj.dmgbe on each Mailbox element.
        /// </summary>
        private wgwdj mailboxSerializer;

        public static MailboxRequestSerializer GetSerializer(string elementName)
        {
            MailboxRequestSerializer serializer = ydzdb.hoeuw<MailboxRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new MailboxRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public MailboxRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, jniex request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // With one recognised name, an if takes the place of a switch.
                    if (reader.LocalName == "Mailbox")
                    {
                        mailboxSerializer = wgwdj.dmgbe("Mailbox");
                        // The Mailbox subtree alone is given to yfujs. A repeated Mailbox leaves
                        // the last result in dqllf.
                        request.dqllf = mailboxSerializer.yfujs(reader.ReadSubtree());
                        thsfv(reader, "Mailbox");
                    }
                    else
                    {
                        baseSerializer.jbmic(reader, request);
                    }
                }
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
