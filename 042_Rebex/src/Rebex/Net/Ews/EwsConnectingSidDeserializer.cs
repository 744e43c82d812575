/*
 * Reads a ConnectingSID element into an EwsConnectingSid by passing each child element or
 * attribute to a nested deserializer chosen by its local name. Each nested deserializer comes from
 * its own GetInstance and reads only that child's subtree through ReadSubtree. EndElement is then
 * called with the child's name before the outer loop continues. All four branches store their
 * result in the same Sid property, so when several identity children occur, the last one read is
 * what remains.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsConnectingSidDeserializer : EwsElementDeserializer<EwsConnectingSid>
    {
        /// <summary>
        /// These nested deserializers are not set in the constructor; each one is reassigned from
        /// its GetInstance method every time the matching child is met.
        /// </summary>
        private EwsStringValueDeserializer _principalNameDeserializer;
        private EwsSidStringDeserializer _sidDeserializer;
        private EwsPrimarySmtpAddressDeserializer _primarySmtpAddressDeserializer;
        private EwsSmtpAddressDeserializer _smtpAddressDeserializer;

        /// <summary>
        /// Returns the cached instance for the element name, creating and registering one only when
        /// the cache has none.
        /// </summary>
        public static EwsConnectingSidDeserializer GetInstance(string elementName)
        {
            EwsConnectingSidDeserializer deserializer = EwsDeserializerCache.Find<EwsConnectingSidDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsConnectingSidDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsConnectingSidDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsConnectingSid value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PrincipalName":
                            _principalNameDeserializer = EwsStringValueDeserializer.GetInstance("PrincipalName");
                            // ReadSubtree limits the nested deserializer to this child. EndElement
                            // with the same name follows, before AdvanceAfterNode and HasMore
                            // decide how the outer walk proceeds.
                            value.Sid = _principalNameDeserializer.Deserialize(reader.ReadSubtree());
                            EndElement(reader, "PrincipalName");
                            break;
                        case "SID":
                            _sidDeserializer = EwsSidStringDeserializer.GetInstance("SID");
                            value.Sid = _sidDeserializer.Deserialize(reader.ReadSubtree());
                            EndElement(reader, "SID");
                            break;
                        case "PrimarySmtpAddress":
                            _primarySmtpAddressDeserializer = EwsPrimarySmtpAddressDeserializer.GetInstance("PrimarySmtpAddress");
                            value.Sid = _primarySmtpAddressDeserializer.Deserialize(reader.ReadSubtree());
                            EndElement(reader, "PrimarySmtpAddress");
                            break;
                        case "SmtpAddress":
                            _smtpAddressDeserializer = EwsSmtpAddressDeserializer.GetInstance("SmtpAddress");
                            value.Sid = _smtpAddressDeserializer.Deserialize(reader.ReadSubtree());
                            EndElement(reader, "SmtpAddress");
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
