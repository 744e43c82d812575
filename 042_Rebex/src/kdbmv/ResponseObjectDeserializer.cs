/*
 * Fills a qvyap. The ObjectName content becomes fljog, and everything else goes to
 * ResponseObjectCoreDeserializer.DeserializeResponseObjectCore with the same target, so qvyap is
 * accepted as an hmkkx. Like the core deserializer, it derives from vfxam and offers a named
 * method. WellKnownResponseObjectDeserializer calls that method for every element and attribute
 * node.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ResponseObjectDeserializer : vfxam
    {
        private ResponseObjectCoreDeserializer responseObjectCoreDeserializer;

        public static ResponseObjectDeserializer GetInstance(string elementName)
        {
            ResponseObjectDeserializer instance = kyvmi.pzgoh<ResponseObjectDeserializer>(elementName);
            if (instance == null)
            {
                instance = new ResponseObjectDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ResponseObjectDeserializer(string elementName) : base(elementName)
        {
            // Obtained once with a null element name and reused for every node that is not
            // ObjectName.
            this.responseObjectCoreDeserializer = ResponseObjectCoreDeserializer.GetInstance(null);
        }

        public void DeserializeResponseObject(XmlReader reader, qvyap target)
        {
            bool ownRead = this.jxunj(reader);
            if (ownRead)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ObjectName")
                    {
                        // ReadContentAsString is used here instead of Read plus Value, and it
                        // returns an attribute node's value directly. There is no empty-element
                        // check and no companion flag.
                        target.fljog = reader.ReadContentAsString();
                    }
                    else
                    {
                        this.responseObjectCoreDeserializer.DeserializeResponseObjectCore(reader, target);
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
