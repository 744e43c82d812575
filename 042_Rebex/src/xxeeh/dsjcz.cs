/*
 * Reads a ccqyv from an element, copying a node named Value into tfnsr as text; every other name
 * is skipped, with no fallback reader. The static factory iyyxv reuses an instance registered with
 * ishkr, or builds one with url as element name and registers it.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class dsjcz : qcrqy<ccqyv>
    {
        public static dsjcz iyyxv(string url)
        {
            dsjcz serializer = ishkr.iscur<dsjcz>(url);
            if (serializer == null)
            {
                serializer = new dsjcz(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public dsjcz(string elementName) : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, ccqyv obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            // The loop body runs once before tlkha is first consulted, so the starting node is
            // always examined.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Value":
                            {
                                // For an attribute node this is the attribute's value; a later
                                // Value replaces an earlier one.
                                obj.tfnsr = reader.ReadContentAsString();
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
