/*
 * Reads a DefaultTimeZone element into an EwsDefaultTimeZone, handing its TimeZoneDefinition child
 * to a cached EwsTimeZoneDefinitionDeserializer that sees only that child's subtree. Other
 * children are passed over by the loop, which advances when AdvanceAfterNode is set and stops when
 * HasMore returns false.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsDefaultTimeZoneDeserializer : EwsElementDeserializer<EwsDefaultTimeZone>
    {
        private EwsTimeZoneDefinitionDeserializer _timeZoneDefinitionDeserializer;

        /// <summary>
        /// Gives the instance cached for the element name, building and caching one only if none is
        /// found.
        /// </summary>
        public static EwsDefaultTimeZoneDeserializer GetInstance(string elementName)
        {
            EwsDefaultTimeZoneDeserializer deserializer = EwsDeserializerCache.Find<EwsDefaultTimeZoneDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsDefaultTimeZoneDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsDefaultTimeZoneDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsDefaultTimeZone value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // If TimeZoneDefinition appears more than once, each later occurrence replaces
                    // the earlier value. If it never appears, the property is left untouched.
                    if (reader.LocalName == "TimeZoneDefinition")
                    {
                        _timeZoneDefinitionDeserializer = EwsTimeZoneDefinitionDeserializer.GetInstance("TimeZoneDefinition");
                        value.TimeZoneDefinition = _timeZoneDefinitionDeserializer.Deserialize(reader.ReadSubtree());
                        EndElement(reader, "TimeZoneDefinition");
                    }
                }

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }
    }
}
