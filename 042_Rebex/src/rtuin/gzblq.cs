/*
 * Fills an nmnvq from XML by reading the SubscriptionId and Watermark text values and passing
 * every other element to a vmnyu parser created once in the constructor. Both strings are taken
 * from the node that follows the element start and are stored without conversion.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class gzblq : dlzjm<nmnvq>
    {
        private vmnyu baseParser;

        public static gzblq lzysd(string elementName)
        {
            gzblq o;
            gzblq genObject = tjugs.dcvcu<gzblq>(elementName);
            while ((genObject == null))
            {
                genObject = new gzblq(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public gzblq(string elementName) :
                base(elementName)
        {
            this.baseParser = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, nmnvq o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string str;
                    string str2;
                    switch (reader.LocalName)
                    {
                        // An empty element such as <SubscriptionId/> has no text node, so the Read
                        // is skipped and dsxxz keeps whatever value it had. Otherwise Read moves
                        // to the next node and its Value is stored as is.
                        case "SubscriptionId":
                            if ((!reader.IsEmptyElement))
                            {
                                reader.Read();
                                str = reader.Value;
                                o.dsxxz = str;
                            }
                            break;

                        // Handled like SubscriptionId but writes snyyo. A Watermark here never
                        // reaches vmnyu.
                        case "Watermark":
                            if ((!reader.IsEmptyElement))
                            {
                                reader.Read();
                                str2 = reader.Value;
                                o.snyyo = str2;
                            }
                            break;

                        default:
                            // The fallback receives the same reader positioned on the unmatched
                            // element.
                            this.baseParser.pnnag(reader, o);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
