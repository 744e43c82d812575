/*
 * Fills an aqclv from a response carrying a RecognitionResult element alongside other response
 * content. That element is handed as a limited subtree to a RecognitionResultSerializer fetched
 * under the same name, and its result is stored in ilpdg. Every other element or attribute goes to
 * a vmnyu instance created once in the constructor from vmnyu.akmer with a null argument.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class RecognitionResultResponseSerializer : dlzjm<aqclv>
    {
        private vmnyu responseSerializer;
        private RecognitionResultSerializer recognitionResultSerializer;
        public static RecognitionResultResponseSerializer GetInstance(string elementName)
        {
            RecognitionResultResponseSerializer serializer = tjugs.dcvcu<RecognitionResultResponseSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new RecognitionResultResponseSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public RecognitionResultResponseSerializer(string elementName) : base(elementName) { responseSerializer = vmnyu.akmer(null); }
        public override void pnnag(System.Xml.XmlReader reader, aqclv target)
        {
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        case "RecognitionResult":
                        recognitionResultSerializer = RecognitionResultSerializer.GetInstance("RecognitionResult");
                        target.ilpdg = recognitionResultSerializer.wfwje(reader.ReadSubtree());
                        // bhzob receives the outer reader and the same element name after the
                        // nested serializer has read the subtree, as with every nested element in
                        // these serializers.
                        bhzob(reader, "RecognitionResult");
                        break;
                        default:
                        responseSerializer.pnnag(reader, target);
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
