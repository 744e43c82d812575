/*
 * Reads a hafee request. SendingAs is parsed by a wgwdj serializer into spxog. Every Mailbox under
 * Recipients is parsed by the same kind of serializer and collected into the asosq array sfqjb.
 * The MailTipsRequested text is converted by cvcgh.wdams into xenda. Other elements and attributes
 * go to the qlqmm serializer made in the constructor. GetSerializer reuses the instance that
 * ydzdb.hoeuw finds by element name, and builds and registers one only when the lookup gives null.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class GetMailTipsRequestSerializer : zbjej<hafee>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Shared by the SendingAs and Mailbox branches and reassigned in each, so it keeps
        /// whichever wgwdj.dmgbe result was fetched last.
        /// </summary>
        private wgwdj mailboxSerializer;

        public static GetMailTipsRequestSerializer GetSerializer(string elementName)
        {
            GetMailTipsRequestSerializer serializer = ydzdb.hoeuw<GetMailTipsRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetMailTipsRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetMailTipsRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, hafee request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case "SendingAs":
                            mailboxSerializer = wgwdj.dmgbe("SendingAs");
                            // The whole SendingAs element is passed as a subtree reader to yfujs,
                            // and the result is stored in spxog.
                            request.spxog = mailboxSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "SendingAs");
                            break;
                        case "Recipients":
                            {
                                // Recipients is walked through its own subtree reader. Each
                                // Mailbox child gets a further nested subtree so that yfujs sees
                                // only that one mailbox.
                                XmlReader subtree = reader.ReadSubtree();
                                List<asosq> recipients = new List<asosq>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Mailbox")
                                    {
                                        mailboxSerializer = wgwdj.dmgbe("Mailbox");
                                        // Recipients are added in document order. For example,
                                        // three Mailbox children produce a three-element sfqjb.
                                        recipients.Add(mailboxSerializer.yfujs(subtree.ReadSubtree()));
                                        thsfv(reader, "Mailbox");
                                    }
                                    egilg(subtree);
                                }
                                // Always assigned, with an empty array when Recipients has no
                                // Mailbox children.
                                request.sfqjb = recipients.ToArray();
                            }
                            break;
                        case "MailTipsRequested":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string mailTipsRequested = reader.Value;
                                // The raw text is handed to cvcgh.wdams, and the conversion it
                                // returns is stored in xenda.
                                request.xenda = cvcgh.wdams(mailTipsRequested);
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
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
