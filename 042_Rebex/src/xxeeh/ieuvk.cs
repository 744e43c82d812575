/*
 * Reads an element into a flehy. A MailboxHoldResult child is parsed by laqsd into the target's
 * jvair field, and every other element goes to the brpvm serializer set up in the constructor.
 * Instances come from ehvrf, which reuses the one ishkr.iscur returns.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class ieuvk : qcrqy<flehy>
    {
        brpvm baseSerializer;
        
        laqsd holdResultSerializer;
        
        public static ieuvk ehvrf(string elementName)
        {
            ieuvk existing = ishkr.iscur<ieuvk>(elementName);
            ieuvk serializer = (existing == null ? new ieuvk(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public ieuvk(string elementName) :
            base(elementName)
        {
            // vtrgv is called with a null argument, and the same base serializer serves every
            // later mtkvd call.
            baseSerializer = brpvm.vtrgv(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, flehy target)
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
                        // psqsz sees only the MailboxHoldResult subtree. If the element repeats,
                        // each result overwrites jvair and the last one remains.
                        target.jvair = holdResultSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "MailboxHoldResult");
                    }
                    else
                    {
                        // The base serializer receives the same target, so it fills whichever
                        // inherited fields it recognises.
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
