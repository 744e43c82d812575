/*
 * Fills a diqez from XML by reading UnreadCount as an integer and handing every other element to a
 * wyxeo parser. As a result, diqez also receives the timestamp, identifier and watermark fields
 * that wyxeo and its nvfym fallback read.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class hcyqu : dlzjm<diqez>
    {
        private wyxeo baseParser;

        public static hcyqu idbgf(string elementName)
        {
            hcyqu o;
            hcyqu genObject = tjugs.dcvcu<hcyqu>(elementName);
            while ((genObject == null))
            {
                genObject = new hcyqu(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public hcyqu(string elementName) :
                base(elementName)
        {
            this.baseParser = wyxeo.rzlge(null);
        }

        public override void pnnag(XmlReader reader, diqez o)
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
                    switch (reader.LocalName)
                    {
                        // For the text "12", Convert.ToInt32 gives 12 and bvuir becomes true. An
                        // empty element leaves both fields unchanged. Text that is not a valid
                        // Int32 makes Convert.ToInt32 throw, and the exception leaves this method.
                        case "UnreadCount":
                            if ((!reader.IsEmptyElement))
                            {
                                reader.Read();
                                str = reader.Value;
                                o.lbjxx = Convert.ToInt32(str);
                                o.bvuir = true;
                            }
                            break;

                        default:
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
