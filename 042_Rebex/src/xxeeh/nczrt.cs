/*
 * Reads the Watermark text of an event element into mhcqd on a zqhni object and passes over every
 * other node. sllpr hands the names it does not handle to an instance of this class, and dsptw
 * uses it for StatusEvent.
 */
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    /// <summary>
    /// Class to serialize/deserialize BaseEventType
    /// </summary>
    internal class nczrt : qcrqy<zqhni>
    {
        public static nczrt leuzk(string elementName) { nczrt item; if ((item = (nczrt)ishkr.iscur<nczrt>(elementName)) == null) { item = new nczrt(elementName); ishkr.tznpd(item); }; return item; }
        public nczrt(string elementName) : base(elementName) { }
        public override void mtkvd(System.Xml.XmlReader xmlReader, zqhni obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    if (xmlReader.LocalName == "Watermark")
                    {
                        // An empty <Watermark/> leaves mhcqd unchanged. <Watermark></Watermark>
                        // sets it to an empty string, because Read stops on the end tag.
                        if (!xmlReader.IsEmptyElement) {
                            xmlReader.Read();
                            string value = xmlReader.Value;
                            obj.mhcqd = value;
                        }
                    }
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
