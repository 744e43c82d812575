/*
 * Fills an hmkkx from the core elements of a response object. ReferenceItemId is read through a
 * czfdu from its own subtree into yzjip. Every other element goes to the MessageDeserializer with
 * the same target. The class derives from vfxam and exposes DeserializeResponseObjectCore instead
 * of an acrsd override, and ResponseObjectDeserializer calls that method for names it does not
 * handle.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ResponseObjectCoreDeserializer : vfxam
    {
        private MessageDeserializer messageDeserializer;

        private czfdu itemIdDeserializer;

        public static ResponseObjectCoreDeserializer GetInstance(string elementName)
        {
            ResponseObjectCoreDeserializer instance = kyvmi.pzgoh<ResponseObjectCoreDeserializer>(elementName);
            if (instance == null)
            {
                instance = new ResponseObjectCoreDeserializer(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ResponseObjectCoreDeserializer(string elementName) : base(elementName)
        {
            // Obtained with a null element name. The message deserializer only receives nodes
            // delegated from the else branch.
            this.messageDeserializer = MessageDeserializer.GetInstance(null);
        }

        public void DeserializeResponseObjectCore(XmlReader reader, hmkkx target)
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
                    if (reader.LocalName == "ReferenceItemId")
                    {
                        // The czfdu field is reassigned from czfdu.aflis on each ReferenceItemId.
                        // fwmup is then called on the outer reader with the same element name.
                        this.itemIdDeserializer = czfdu.aflis("ReferenceItemId");
                        target.yzjip = this.itemIdDeserializer.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "ReferenceItemId");
                    }
                    else
                    {
                        // hmkkx is passed where MessageDeserializer expects a pwndo, so the
                        // message fields land on the same object.
                        this.messageDeserializer.acrsd(reader, target);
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
