/*
 * Reads a dvvzk request from XML. TimeZone, FreeBusyViewOptions and SuggestionsViewOptions are
 * each parsed by their own serializer type (hofsd, sfmgb, fovbt) into opsux, gehbs and nzfuj. The
 * MailboxData children of MailboxDataArray are parsed by ikkeq into the amugz array putzk.
 * Everything else goes to the qlqmm serializer the constructor creates. GetSerializer reuses the
 * instance ydzdb.hoeuw finds for the element name, and creates and registers one only when the
 * lookup returns null. In wkzpt, each recognised element is handed as a subtree reader to the
 * matching helper's yfujs, and thsfv is then called with that element's name.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class GetUserAvailabilityRequestSerializer : zbjej<dvvzk>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Each of these four helper fields is refetched by name whenever its element appears, so
        /// it holds the most recent lookup.
        /// </summary>
        private hofsd timeZoneSerializer;
        private ikkeq mailboxDataSerializer;
        private sfmgb freeBusyViewOptionsSerializer;
        private fovbt suggestionsViewOptionsSerializer;

        public static GetUserAvailabilityRequestSerializer GetSerializer(string elementName)
        {
            GetUserAvailabilityRequestSerializer serializer = ydzdb.hoeuw<GetUserAvailabilityRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetUserAvailabilityRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetUserAvailabilityRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, dvvzk request)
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
                        case "TimeZone":
                            timeZoneSerializer = hofsd.ndtrh("TimeZone");
                            // yfujs sees only the TimeZone subtree, and its result replaces any
                            // earlier opsux.
                            request.opsux = timeZoneSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "TimeZone");
                            break;
                        case "MailboxDataArray":
                            {
                                // MailboxDataArray is scanned with a subtree reader. Each
                                // MailboxData child is given a nested subtree so that its
                                // serializer reads exactly one entry.
                                XmlReader subtree = reader.ReadSubtree();
                                List<amugz> items = new List<amugz>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "MailboxData")
                                    {
                                        mailboxDataSerializer = ikkeq.itybt("MailboxData");
                                        // Entries keep document order. For example, two
                                        // MailboxData children give a two-element putzk.
                                        items.Add(mailboxDataSerializer.yfujs(subtree.ReadSubtree()));
                                        thsfv(reader, "MailboxData");
                                    }
                                    egilg(subtree);
                                }
                                // Always assigned, so an array without MailboxData children gives
                                // putzk zero elements.
                                request.putzk = items.ToArray();
                            }
                            break;
                        case "FreeBusyViewOptions":
                            freeBusyViewOptionsSerializer = sfmgb.spicl("FreeBusyViewOptions");
                            // Parsed the same way as TimeZone, but stored in gehbs.
                            request.gehbs = freeBusyViewOptionsSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "FreeBusyViewOptions");
                            break;
                        case "SuggestionsViewOptions":
                            suggestionsViewOptionsSerializer = fovbt.mkuqa("SuggestionsViewOptions");
                            // Stored in nzfuj. Both view-option elements may appear, and each sets
                            // its own field.
                            request.nzfuj = suggestionsViewOptionsSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "SuggestionsViewOptions");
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
