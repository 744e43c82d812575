/*
 * Reads a RequestServerVersion element into an EwsRequestServerVersion. It takes the text of its
 * Version element or attribute and converts it to an Exchange version value through
 * EwsExchangeVersionConverter.Parse. GetInstance shares one deserializer per element name via
 * EwsDeserializerCache.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsRequestServerVersionDeserializer : EwsElementDeserializer<EwsRequestServerVersion>
    {
        public static EwsRequestServerVersionDeserializer GetInstance(string elementName)
        {
            EwsRequestServerVersionDeserializer deserializer = EwsDeserializerCache.Find<EwsRequestServerVersionDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsRequestServerVersionDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsRequestServerVersionDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsRequestServerVersion value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Version")
                    {
                        // The text is read first and parsed separately, so whatever Parse does
                        // with an unrecognised version string decides the outcome. Nodes with
                        // other names are skipped.
                        string version = reader.ReadContentAsString();
                        value.Version = EwsExchangeVersionConverter.Parse(version);
                    }
                }

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }
    }
}
