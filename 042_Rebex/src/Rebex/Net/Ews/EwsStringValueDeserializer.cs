/*
 * Reads an element's text content into an EwsStringValue. This is the deserializer fetched for
 * PrincipalName under ConnectingSID, obtained per element name from EwsDeserializerCache.
 */
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsStringValueDeserializer : EwsElementDeserializer<EwsStringValue>
    {
        public static EwsStringValueDeserializer GetInstance(string elementName)
        {
            EwsStringValueDeserializer deserializer = EwsDeserializerCache.Find<EwsStringValueDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsStringValueDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsStringValueDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsStringValue value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                // Only text nodes are taken, and each one overwrites Value. With two text nodes
                // the last wins, and with none Value is left unassigned.
                if (reader.NodeType == XmlNodeType.Text)
                    value.Value = reader.Value;

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }
    }
}
