/*
 * Fills a zdzpd response from XML. It collects the ReminderItemAction children of
 * ReminderItemActions into an array of bwuyo, parsing each child with an fbkls reader fetched by
 * name. Everything else is passed to the shared udmmu reader. As in the other readers, dumon
 * returns the instance nddso already holds for the id, or builds and registers a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    internal class momno: loqhh<zdzpd>
    {
        private udmmu baseReader;

        private fbkls reminderActionReader;

        public static momno dulab(string id)
        {
            momno me = nddso.peips<momno>(id);
            if (me == null)
            {
                me = new momno(id);
                nddso.qovip(me);
            }
            return me;
        }

        public momno(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, zdzpd response)
        {
            if (qqgqu(reader))
            {
                uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ReminderItemActions":
                            // The subtree reader confines the inner loop to this element's
                            // descendants. Children not named ReminderItemAction are stepped over
                            // by uzcoh without being stored.
                            XmlReader childReader = reader.ReadSubtree();
                            List<bwuyo> tmp = new List<bwuyo>();
                            while (stmtu(childReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (childReader.LocalName)
                                    {
                                        case "ReminderItemAction":
                                            reminderActionReader = fbkls.nkndb("ReminderItemAction");
                                            // Each match appends one entry, so three
                                            // ReminderItemAction children give three entries in
                                            // document order.
                                            tmp.Add(reminderActionReader.vccpr(childReader.ReadSubtree()));
                                            uugem(reader, "ReminderItemAction");
                                            break;
                                    }
                                }
                                uzcoh(childReader);
                            }
                            // The array is assigned even when nothing matched, so an empty
                            // ReminderItemActions element gives a zero-length array, not null.
                            response.wvxnw = tmp.ToArray();
                            break;
                        default:
                            baseReader.dlrkl(reader, response);
                            break;
                    }
                }
                if (ibdvv)
                {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
