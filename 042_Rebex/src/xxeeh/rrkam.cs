/*
 * Fills an mfmsr object from an XmlReader by passing every element or attribute node, whatever its
 * local name, to the nyqxk method of a qfvex serializer that the constructor obtains once.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class rrkam : qcrqy<mfmsr>
    {
        private qfvex baseSerializer;
        /// <summary>
        /// Returns the instance ishkr holds for elementName, and creates and registers one only
        /// when none is found.
        /// </summary>
        public static rrkam rmlyl(string elementName) { rrkam item; if ((item = (rrkam)ishkr.iscur<rrkam>(elementName)) == null) { item = new rrkam(elementName); ishkr.tznpd(item); }; return item; }
        public rrkam(string elementName) : base(elementName) { baseSerializer = qfvex.noiwt(null); }
        public override void mtkvd(System.Xml.XmlReader xmlReader, mfmsr obj)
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
