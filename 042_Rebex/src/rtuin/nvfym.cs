/*
 * Reads only the Watermark text of an hnvuv from XML. It has no fallback parser, so every other
 * element or attribute passes through the loop without effect. wyxeo uses it as the last step of
 * its fallback chain.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class nvfym : dlzjm<hnvuv>
    {
        public static nvfym stbne(string elementName)
        {
            nvfym o;
            nvfym genObject = tjugs.dcvcu<nvfym>(elementName);
            while ((genObject == null))
            {
                genObject = new nvfym(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public nvfym(string elementName) :
                base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, hnvuv o)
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
                        // If the element is empty, avwxm is left as it was. Otherwise Read
                        // advances to the following node and its Value is stored; for
                        // <Watermark>abc</Watermark> that is the string "abc".
                        case "Watermark":
                            if ((!reader.IsEmptyElement))
                            {
                                reader.Read();
                                str = reader.Value;
                                o.avwxm = str;
                            }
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
