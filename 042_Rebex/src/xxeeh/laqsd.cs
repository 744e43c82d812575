/*
 * Reads an element into an rvikb. It stores HoldId and Query as text and gathers every
 * MailboxHoldStatus under MailboxHoldStatuses into an ofori array built by tbzmf. ieuvk and itaqb
 * use it for their MailboxHoldResult children. mtkvd checks each visited node against these names
 * and ignores the rest. The status list is walked with a separate subtree reader in a qrwkp-driven
 * loop.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class laqsd : qcrqy<rvikb>
    {
        tbzmf holdStatusSerializer;
        
        /// <summary>
        /// ishkr.iscur is tried first, and ishkr.tznpd is called only for a newly built instance.
        /// </summary>
        public static laqsd pnzfh(string elementName)
        {
            laqsd existing = ishkr.iscur<laqsd>(elementName);
            laqsd serializer = (existing == null ? new laqsd(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public laqsd(string elementName) :
            base(elementName)
        {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, rvikb target)
        {
            // gzoxv is checked once on entry, and a true result triggers one mpjoc call before the
            // loop.
            if ((gzoxv(reader) == true))
            {
                mpjoc(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                    || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    if ((reader.LocalName != null))
                    {
                        if ((reader.LocalName == "HoldId"))
                        {
                            if ((reader.IsEmptyElement == false))
                            {
                                // Read steps from the start tag onto its content, whose Value is
                                // stored. Empty elements are passed over.
                                reader.Read();
                                string holdId = reader.Value;
                                target.umdzd = holdId;
                            }
                        }
                        else
                        {
                            if ((reader.LocalName == "Query"))
                            {
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string query = reader.Value;
                                    target.hmefm = query;
                                }
                            }
                            else
                            {
                                if ((reader.LocalName == "MailboxHoldStatuses"))
                                {
                                    // The subtree reader covers only MailboxHoldStatuses and its
                                    // children, so the inner loop ends at that element's close.
                                    System.Xml.XmlReader statusesReader = reader.ReadSubtree();
                                    System.Collections.Generic.List<ofori> statuses = new System.Collections.Generic.List<ofori>();
                                    for (
                                    ; (qrwkp(statusesReader) == true); 
                                    )
                                    {
                                        if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                        {
                                            if ((statusesReader.LocalName == "MailboxHoldStatus"))
                                            {
                                                // tbzmf.moyzn is fetched again for every status, and
                                                // each entry is parsed from its own subtree.
                                                holdStatusSerializer = tbzmf.moyzn("MailboxHoldStatus");
                                                statuses.Add(holdStatusSerializer.psqsz(statusesReader.ReadSubtree()));
                                                jkkwj(reader, "MailboxHoldStatus");
                                            }
                                        }
                                        mpjoc(statusesReader);
                                    }
                                    // The array always replaces zwuoh, and it is empty when no
                                    // MailboxHoldStatus child matched.
                                    target.zwuoh = statuses.ToArray();
                                }
                            }
                        }
                    }
                }
                // mpjoc runs after each node only while nkzhl is true, and the loop goes on while
                // tlkha returns true.
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
