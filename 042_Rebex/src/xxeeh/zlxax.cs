/*
 * Fills an rseua object from an XmlReader by passing every element or attribute node, whatever its
 * local name, to the nyqxk method of a qfvex serializer that the constructor obtains once.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class zlxax : qcrqy<rseua>
    {
        private qfvex baseSerializer;
        /// <summary>
        /// Reuses the instance cached in ishkr under this element name, and creates and registers
        /// one only on a miss.
        /// </summary>
        public static zlxax dkvbi(string elementName) { zlxax item; if ((item = (zlxax)ishkr.iscur<zlxax>(elementName)) == null) { item = new zlxax(elementName); ishkr.tznpd(item); }; return item; }
        public zlxax(string elementName) : base(elementName) { baseSerializer = qfvex.noiwt(null); }
        public override void mtkvd(System.Xml.XmlReader xmlReader, rseua obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    string elementName = xmlReader.LocalName;
                    baseSerializer.nyqxk(xmlReader, obj);
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
