/*
 * Fills a kpblv object from an XmlReader by passing every element or attribute node, whatever its
 * local name, to the nyqxk method of a qfvex serializer that the constructor obtains once.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class barka : qcrqy<kpblv>
    {
        private qfvex baseSerializer;
        /// <summary>
        /// Looks up the instance ishkr holds for elementName, and creates and registers a new one
        /// only when none is found.
        /// </summary>
        public static barka stilu(string elementName) { barka item; if ((item = (barka)ishkr.iscur<barka>(elementName)) == null) { item = new barka(elementName); ishkr.tznpd(item); }; return item; }
        public barka(string elementName) : base(elementName) { baseSerializer = qfvex.noiwt(null); }
        public override void mtkvd(System.Xml.XmlReader xmlReader, kpblv obj)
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
