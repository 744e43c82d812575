/*
 * Fills a jsxnu by passing every element and attribute node to a vmnyu instance, so this
 * serializer sets no fields of its own and only drives the read loop. That instance is obtained
 * once in the constructor from vmnyu.akmer with a null argument and is reused by every later call
 * to pnnag on this serializer.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class BasicResponseSerializer : dlzjm<jsxnu>
    {
        private vmnyu responseSerializer;
        public static BasicResponseSerializer GetInstance(string elementName)
        {
            BasicResponseSerializer serializer = tjugs.dcvcu<BasicResponseSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new BasicResponseSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public BasicResponseSerializer(string elementName) : base(elementName) { responseSerializer = vmnyu.akmer(null); }
        public override void pnnag(System.Xml.XmlReader reader, jsxnu target)
        {
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    responseSerializer.pnnag(reader, target);
                }
                if(tmjpg)
                    kauyc(reader);
            }
            while(xjgse(reader));
        }
    }
}
