/*
 * Reads one element into a shziu, copying a node named Value into lobrt as text and skipping every
 * other name without a fallback reader. The static factory hdvht returns the instance ishkr.iscur
 * finds for url, or builds one with url as element name and registers it with ishkr.tznpd.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class bbcxg : qcrqy<shziu>
    {
        public static bbcxg hdvht(string url)
        {
            bbcxg serializer = ishkr.iscur<bbcxg>(url);
            if (serializer == null)
            {
                serializer = new bbcxg(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public bbcxg(string elementName) : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, shziu obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The body runs at least once, so the node the reader is on at entry is examined
            // before tlkha is consulted.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Value":
                            {
                                // For an attribute node ReadContentAsString yields the attribute's
                                // value; if Value occurs more than once, the one read last stays
                                // in lobrt.
                                obj.lobrt = reader.ReadContentAsString();
                                break;
                            }
                    }
                }
                if (nkzhl)
                    mpjoc(reader);
            }
            while (tlkha(reader));
        }
    }
}
