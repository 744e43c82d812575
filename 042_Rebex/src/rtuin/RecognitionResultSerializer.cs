/*
 * Fills an fvhwk from a RecognitionResult element by storing the content of its Result child as
 * text in fqmxb; all other names are ignored.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class RecognitionResultSerializer : dlzjm<fvhwk>
    {
        public static RecognitionResultSerializer GetInstance(string elementName)
        {
            RecognitionResultSerializer serializer = tjugs.dcvcu<RecognitionResultSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new RecognitionResultSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public RecognitionResultSerializer(string elementName) : base(elementName) {}
        public override void pnnag(System.Xml.XmlReader reader, fvhwk target)
        {
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        default: break;
                        case "Result":
                        // Unlike the other text cases, there is no IsEmptyElement check or
                        // explicit Read. The value comes straight from
                        // XmlReader.ReadContentAsString at the current node and is stored with no
                        // conversion, and a later Result node overwrites it.
                        target.fqmxb = reader.ReadContentAsString();
                        break;
                    }
                }
                if(tmjpg)
                    kauyc(reader);
            }
            while(xjgse(reader));
        }
    }
}
