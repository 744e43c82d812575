/*
 * Reads a response element from an XmlReader into a fetwt object, stepping through nodes in a
 * do-while loop that runs while tlkha returns true. A Notification element is read through its own
 * subtree reader by the dsptw serializer cached under that name, and the result is stored in
 * jcovq. Every other element or attribute goes to the brpvm serializer set once in the
 * constructor.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    /// <summary>
    /// Class to serialize/deserialize GetStreamingEventsResponseMessageType
    /// </summary>
    internal class adltg : qcrqy<fetwt>
    {
        private brpvm baseSerializer;
        private dsptw notificationSerializer;
        public static adltg egdio(string elementName) { adltg item; if ((item = (adltg)ishkr.iscur<adltg>(elementName)) == null) { item = new adltg(elementName); ishkr.tznpd(item); }; return item; }
        public adltg(string elementName) : base(elementName) { baseSerializer = brpvm.vtrgv(null); }
        public override void mtkvd(System.Xml.XmlReader xmlReader, fetwt obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    if (xmlReader.LocalName == "Notification")
                    {
                        notificationSerializer = dsptw.fwvvj("Notification");
                        // Only one notification is kept, so a second Notification element replaces
                        // the first in jcovq.
                        obj.jcovq = notificationSerializer.psqsz(xmlReader.ReadSubtree());
                        jkkwj(xmlReader, "Notification");
                    }
                    else baseSerializer.mtkvd(xmlReader, obj);
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
