/*
 * Fills a drpil object from an XmlReader by passing every element or attribute node, whatever its
 * name, to the jgwon method of a bhqrc serializer that the constructor fetches with a null element
 * name.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class aulmi : qcrqy<drpil>
    {
        private bhqrc baseSerializer;
        /// <summary>
        /// Reuses the instance cached in ishkr for this element name, and creates and registers one
        /// only on a miss.
        /// </summary>
        public static aulmi sjfek(string elementName) { aulmi item; if ((item = (aulmi)ishkr.iscur<aulmi>(elementName)) == null) { item = new aulmi(elementName); ishkr.tznpd(item); }; return item; }
        public aulmi(string elementName) : base(elementName) { baseSerializer = bhqrc.malbo(null); }
        public override void mtkvd(System.Xml.XmlReader xmlReader, drpil obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    string elementName = xmlReader.LocalName;
                    baseSerializer.jgwon(xmlReader, obj);
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
