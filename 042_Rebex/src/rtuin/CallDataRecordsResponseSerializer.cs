/*
 * Fills an llymm from a response holding a CallDataRecords list alongside other response content.
 * The list element is read through a subtree reader, and each CDRData child is parsed by a
 * CdrDataSerializer into an fktis. The collected records are stored as an array in ndbff. Every
 * other element or attribute goes to a vmnyu instance created once in the constructor from
 * vmnyu.akmer with a null argument.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class CallDataRecordsResponseSerializer : dlzjm<llymm>
    {
        private vmnyu responseSerializer;
        private CdrDataSerializer cdrDataSerializer;
        public static CallDataRecordsResponseSerializer GetInstance(string elementName)
        {
            CallDataRecordsResponseSerializer serializer = tjugs.dcvcu<CallDataRecordsResponseSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new CallDataRecordsResponseSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public CallDataRecordsResponseSerializer(string elementName) : base(elementName) { responseSerializer = vmnyu.akmer(null); }
        public override void pnnag(System.Xml.XmlReader reader, llymm target)
        {
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        case "CallDataRecords":
                        System.Xml.XmlReader subtree;
                        System.Collections.Generic.List<fktis> records;
                        // The subtree reader is limited to this CallDataRecords element. The inner
                        // loop runs while rzhry(subtree) returns true, with kauyc applied to the
                        // subtree at the end of each pass.
                        subtree = reader.ReadSubtree();
                        // A new list per CallDataRecords element means one with no CDRData
                        // children yields an empty array rather than null, and a second
                        // CallDataRecords element replaces the first array instead of extending
                        // it.
                        records = new System.Collections.Generic.List<fktis>();
                        while(rzhry(subtree))
                        {
                            if(reader.NodeType == XmlNodeType.Element)
                            {
                                switch(subtree.LocalName)
                                {
                                    default: break;
                                    case "CDRData":
                                    cdrDataSerializer = CdrDataSerializer.GetInstance("CDRData");
                                    // Records are appended in document order, so three CDRData
                                    // children give a three-element array with the first child at
                                    // index 0.
                                    records.Add(cdrDataSerializer.wfwje(subtree.ReadSubtree()));
                                    bhzob(reader, "CDRData");
                                    break;
                                }
                            }
                            kauyc(subtree);
                        }
                        target.ndbff = records.ToArray();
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
