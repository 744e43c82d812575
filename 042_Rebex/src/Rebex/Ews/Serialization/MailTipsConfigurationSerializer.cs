/*
 * Reads the mail-tips configuration element. A single switch on each child's local name fills the
 * typed fields of MailTipsConfiguration, InternalDomains is collected through the SmtpDomain
 * serializer, and every other name goes to the shared response-message serializer. The cursor
 * handling uses the same BeginElement, Advance, AdvanceRequired and ContinueReading loop as the
 * other element serializers in this namespace.
 */
namespace Rebex.Ews.Serialization
{
    using System;
    using System.Xml;
    
    /// <summary>
    /// MailTipsConfiguration class handles serialization and deserialization of corresponding bits of XML.
    /// </summary>
    internal class MailTipsConfigurationSerializer : ElementSerializer<MailTipsConfiguration>
    {
        /// <summary>
        /// Created once in the constructor with a null element name, and used for each child that
        /// the switch does not name.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;

        /// <summary>
        /// Replaced by the cached Domain serializer each time a Domain element is read.
        /// </summary>
        private SmtpDomainSerializer domainSerializer;

        /// <summary>
        /// Returns the cached instance for this element name, creating and registering one on the
        /// first call.
        /// </summary>
        public static MailTipsConfigurationSerializer GetSerializer(string elementName)
        {
            MailTipsConfigurationSerializer serializer = SerializerCache.Get<MailTipsConfigurationSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new MailTipsConfigurationSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public MailTipsConfigurationSerializer(string elementName)
            : base(elementName)
        {
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, MailTipsConfiguration value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Scalar fields are read by stepping onto the element's inner node and
                        // converting its text with System.Convert. An empty element leaves its
                        // property at whatever value it already had.
                        case "MailTipsEnabled":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts only "True" or "False", in any case
                                // and with surrounding whitespace, so "1" throws FormatException.
                                value.MailTipsEnabled = System.Convert.ToBoolean(reader.Value);
                            }

                            break;

                        case "MaxRecipientsPerGetMailTipsRequest":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt32 turns "50" into 50, and it throws
                                // FormatException on non-digit text and OverflowException on a
                                // value beyond Int32 range such as 3000000000.
                                value.MaxRecipientsPerGetMailTipsRequest = System.Convert.ToInt32(reader.Value);
                            }

                            break;

                        case "MaxMessageSize":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value.MaxMessageSize = System.Convert.ToInt32(reader.Value);
                            }

                            break;

                        case "LargeAudienceThreshold":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value.LargeAudienceThreshold = System.Convert.ToInt32(reader.Value);
                            }

                            break;

                        case "ShowExternalRecipientCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value.ShowExternalRecipientCount = System.Convert.ToBoolean(reader.Value);
                            }

                            break;

                        case "InternalDomains":
                        {
                            // Read the same way as InternalDomains in the protection-rules
                            // configuration. The collected array replaces any earlier value, and
                            // an empty element gives an empty array.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<SmtpDomain> domains = new System.Collections.Generic.List<SmtpDomain>();
                            while (this.ReadNext(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (subtree.LocalName == "Domain")
                                    {
                                        this.domainSerializer = SmtpDomainSerializer.GetSerializer("Domain");
                                        domains.Add(this.domainSerializer.Deserialize(subtree.ReadSubtree()));
                                        this.FinishElement(reader, "Domain");
                                    }
                                }

                                this.Advance(subtree);
                            }

                            value.InternalDomains = domains.ToArray();
                            break;
                        }

                        case "PolicyTipsEnabled":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value.PolicyTipsEnabled = System.Convert.ToBoolean(reader.Value);
                            }

                            break;

                        case "LargeAudienceCap":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value.LargeAudienceCap = System.Convert.ToInt32(reader.Value);
                            }

                            break;

                        default:
                            // Names not listed above, whether response status fields or anything
                            // else, are handed on with the same reader and object.
                            this.responseSerializer.ReadProperties(reader, value);
                            break;
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));
        }
    }
}
