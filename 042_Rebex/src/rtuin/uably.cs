/*
 * Fills a jknmi from XML. A TimeZoneDefinitions element is handed to a bloyw parser, which
 * collects its TimeZoneDefinition children, and every other element goes to a vmnyu parser created
 * once in the constructor.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class uably : dlzjm<jknmi>
    {
        private vmnyu baseParser;
        private bloyw definitionsParser;

        public static uably goytj(string elementName)
        {
            uably o;
            uably genObject = tjugs.dcvcu<uably>(elementName);
            while ((genObject == null))
            {
                genObject = new uably(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public uably(string elementName) :
                base(elementName)
        {
            this.baseParser = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, jknmi o)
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
                    switch (reader.LocalName)
                    {
                        // The bloyw result replaces zwefg. bloyw is fetched by name on every
                        // occurrence, and bhzob is then called with the same element name before
                        // tmjpg is checked.
                        case "TimeZoneDefinitions":
                            this.definitionsParser = bloyw.hhxka("TimeZoneDefinitions");
                            o.zwefg = this.definitionsParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "TimeZoneDefinitions");
                            break;

                        default:
                            // Unmatched elements go to vmnyu with the same reader and object.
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
