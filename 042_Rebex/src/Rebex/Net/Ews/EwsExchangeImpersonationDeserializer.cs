/*
 * Reads an ExchangeImpersonation element into an EwsExchangeImpersonation by passing its
 * ConnectingSID child to the cached EwsConnectingSidDeserializer, which reads only that child's
 * subtree. Any other child node is ignored, and the walk continues under the base class's MoveNext
 * and HasMore control.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsExchangeImpersonationDeserializer : EwsElementDeserializer<EwsExchangeImpersonation>
    {
        private EwsConnectingSidDeserializer _connectingSidDeserializer;

        public static EwsExchangeImpersonationDeserializer GetInstance(string elementName)
        {
            EwsExchangeImpersonationDeserializer deserializer = EwsDeserializerCache.Find<EwsExchangeImpersonationDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsExchangeImpersonationDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsExchangeImpersonationDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsExchangeImpersonation value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Only the ConnectingSID child is recognised. A second one would overwrite the
                    // first, and without one ConnectingSid stays as it was.
                    if (reader.LocalName == "ConnectingSID")
                    {
                        _connectingSidDeserializer = EwsConnectingSidDeserializer.GetInstance("ConnectingSID");
                        value.ConnectingSid = _connectingSidDeserializer.Deserialize(reader.ReadSubtree());
                        // EndElement is called with the same name right after the subtree read,
                        // before the outer loop decides whether to advance.
                        EndElement(reader, "ConnectingSID");
                    }
                }

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }
    }
}
