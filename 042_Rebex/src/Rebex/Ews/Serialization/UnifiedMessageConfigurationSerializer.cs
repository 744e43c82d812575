/*
 * Reads the unified-messaging configuration. UmEnabled and PlayOnPhoneEnabled are converted to
 * booleans, PlayOnPhoneDialString is kept as raw text, and every other child goes to the shared
 * response-message serializer. Each value is taken by stepping onto the element's inner node, so
 * an empty element leaves its property unchanged.
 */
namespace Rebex.Ews.Serialization
{
    using System;
    using System.Xml;
    
    /// <summary>
    /// UnifiedMessageConfiguration class handles serialization and deserialization of corresponding bits of XML.
    /// </summary>
    internal class UnifiedMessageConfigurationSerializer : ElementSerializer<UnifiedMessageConfiguration>
    {
        /// <summary>
        /// Created in the constructor with a null element name. It handles every child that the
        /// three named branches do not match.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;

        /// <summary>
        /// Returns the cached instance for this element name, creating and registering one on the
        /// first call.
        /// </summary>
        public static UnifiedMessageConfigurationSerializer GetSerializer(string elementName)
        {
            UnifiedMessageConfigurationSerializer serializer = SerializerCache.Get<UnifiedMessageConfigurationSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new UnifiedMessageConfigurationSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public UnifiedMessageConfigurationSerializer(string elementName)
            : base(elementName)
        {
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, UnifiedMessageConfiguration value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "UmEnabled")
                    {
                        // Convert.ToBoolean accepts only "True" or "False", in any case, so text
                        // such as "1" throws FormatException.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value.UmEnabled = System.Convert.ToBoolean(reader.Value);
                        }
                    }
                    else if (name == "PlayOnPhoneDialString")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            // The dial string is stored exactly as read, with no trimming or
                            // format check.
                            value.PlayOnPhoneDialString = reader.Value;
                        }
                    }
                    else if (name == "PlayOnPhoneEnabled")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value.PlayOnPhoneEnabled = System.Convert.ToBoolean(reader.Value);
                        }
                    }
                    else
                    {
                        // Response-level fields, and any other unnamed child, are read there with
                        // the same reader and object.
                        this.responseSerializer.ReadProperties(reader, value);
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
