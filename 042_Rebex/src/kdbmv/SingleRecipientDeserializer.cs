/*
 * Fills an rljba with a single mailbox. The Mailbox child is parsed into udazx by the lpvij that
 * lpvij.wavix("Mailbox") returns, and all other names are passed over. MessageDeserializer uses
 * this class under several element names, such as Sender, From and ReceivedBy, because they share
 * the same shape.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SingleRecipientDeserializer : wmkpm<rljba>
    {
        private lpvij mailboxDeserializer;

        public static SingleRecipientDeserializer GetInstance(string elementName)
        {
            SingleRecipientDeserializer instance = kyvmi.pzgoh<SingleRecipientDeserializer>(elementName);
            if (instance == null)
            {
                instance = new SingleRecipientDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public SingleRecipientDeserializer(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, rljba target)
        {
            bool ownRead = this.jxunj(reader);
            if (ownRead)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Mailbox")
                    {
                        this.mailboxDeserializer = lpvij.wavix("Mailbox");
                        // When several Mailbox children appear, each one is parsed and udazx is
                        // overwritten, so the last one is kept.
                        target.udazx = this.mailboxDeserializer.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "Mailbox");
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
