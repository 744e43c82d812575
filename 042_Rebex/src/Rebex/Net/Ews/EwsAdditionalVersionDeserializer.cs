/*
 * Fills an EwsAdditionalVersion from XML by walking the nodes of its element and matching each
 * element or attribute by local name. GetInstance hands out one deserializer per element name
 * through EwsDeserializerCache. ReadElement does the per-node work inside a loop driven by the
 * base class's StartReading, MoveNext, AdvanceAfterNode and HasMore. Four numeric fields are
 * paired with Specified flags, while the Version string has none.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsAdditionalVersionDeserializer : EwsElementDeserializer<EwsAdditionalVersion>
    {
        /// <summary>
        /// Looks up a cached deserializer of this type for the element name, and only on a miss
        /// builds one and adds it to the cache, so repeated calls with the same name can share an
        /// instance.
        /// </summary>
        public static EwsAdditionalVersionDeserializer GetInstance(string elementName)
        {
            EwsAdditionalVersionDeserializer deserializer = EwsDeserializerCache.Find<EwsAdditionalVersionDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsAdditionalVersionDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsAdditionalVersionDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsAdditionalVersion value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            // This is a do-while loop, so the node the reader sits on after StartReading is
            // examined once even if HasMore would already return false.
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MajorVersion":
                            // Setting the Specified flag next to the value lets callers tell an
                            // absent MajorVersion from one that is really 0. For content 15 the
                            // result is MajorVersion 15 with the flag true, and the other three
                            // numbers follow the same pattern.
                            value.MajorVersion = reader.ReadContentAsInt();
                            value.MajorVersionSpecified = true;
                            break;
                        case "MinorVersion":
                            value.MinorVersion = reader.ReadContentAsInt();
                            value.MinorVersionSpecified = true;
                            break;
                        case "MajorBuildNumber":
                            value.MajorBuildNumber = reader.ReadContentAsInt();
                            value.MajorBuildNumberSpecified = true;
                            break;
                        case "MinorBuildNumber":
                            value.MinorBuildNumber = reader.ReadContentAsInt();
                            value.MinorBuildNumberSpecified = true;
                            break;
                        case "Version":
                            // Version is kept as raw text with no Specified flag, so its absence
                            // shows only as whatever value the property held before.
                            value.Version = reader.ReadContentAsString();
                            break;
                    }
                }

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }
    }
}
