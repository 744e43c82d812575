/*
 * Reads an element's text into an EwsStringArray, with GetInstance reusing one cached deserializer
 * per element name.
 */
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsStringArrayDeserializer : EwsElementDeserializer<EwsStringArray>
    {
        public static EwsStringArrayDeserializer GetInstance(string elementName)
        {
            EwsStringArrayDeserializer deserializer = EwsDeserializerCache.Find<EwsStringArrayDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsStringArrayDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsStringArrayDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsStringArray value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                // Each text node replaces Items with a fresh one-element array, so the result
                // holds at most one string, the last text seen. With no text node, Items is not
                // assigned.
                if (reader.NodeType == XmlNodeType.Text)
                    value.Items = new string[] { reader.Value };

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }
    }
}
