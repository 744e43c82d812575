/*
 * Fills a tndof from a response carrying a RecognitionId element alongside other response content.
 * That element is read through a subtree reader by an iwnzv fetched from iwnzv.mhnex under the
 * name RecognitionId, and the result is stored in hmdkr. Every other element or attribute goes to
 * a vmnyu instance created once in the constructor from vmnyu.akmer with a null argument.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class RecognitionIdResponseSerializer : dlzjm<tndof>
    {
        private vmnyu responseSerializer;
        private iwnzv recognitionIdSerializer;
        public static RecognitionIdResponseSerializer GetInstance(string elementName)
        {
            RecognitionIdResponseSerializer serializer = tjugs.dcvcu<RecognitionIdResponseSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new RecognitionIdResponseSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public RecognitionIdResponseSerializer(string elementName) : base(elementName) { responseSerializer = vmnyu.akmer(null); }
        public override void pnnag(System.Xml.XmlReader reader, tndof target)
        {
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The switch has only the RecognitionId case and a delegating default, so no
                    // element or attribute is dropped here; each non-matching one is left to the
                    // vmnyu instance.
                    switch(reader.LocalName)
                    {
                        case "RecognitionId":
                        recognitionIdSerializer = iwnzv.mhnex("RecognitionId");
                        target.hmdkr = recognitionIdSerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "RecognitionId");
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
