/*
 * Reads an element into an xxvyu. It sends a MailboxHoldResult child through laqsd into hlzzn and
 * routes all other elements to a brpvm serializer. cbupr supplies the instance, building and
 * registering one only when ishkr.iscur finds none.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class itaqb : qcrqy<xxvyu>
    {
        brpvm baseSerializer;
        
        laqsd holdResultSerializer;
        
        public static itaqb cbupr(string elementName)
        {
            itaqb existing = ishkr.iscur<itaqb>(elementName);
            itaqb serializer = (existing == null ? new itaqb(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public itaqb(string elementName) :
            base(elementName)
        {
            // brpvm.vtrgv(null) runs once here, not on every read.
            baseSerializer = brpvm.vtrgv(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, xxvyu target)
        {
            if ((gzoxv(reader) == true))
            {
                mpjoc(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                    || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    if ((reader.LocalName == "MailboxHoldResult"))
                    {
                        holdResultSerializer = laqsd.pnzfh("MailboxHoldResult");
                        // The nested serializer is fetched by name on each match, and it parses
                        // just the child's subtree. The returned rvikb replaces hlzzn.
                        target.hlzzn = holdResultSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "MailboxHoldResult");
                    }
                    else
                    {
                        // Elements without the MailboxHoldResult name are handled by the base
                        // serializer against the same reader and target.
                        baseSerializer.mtkvd(reader, target);
                    }
                }
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
