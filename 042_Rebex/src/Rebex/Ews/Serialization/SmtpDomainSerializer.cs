/*
 * Reads one SmtpDomain element. Name is taken as a string and IncludeSubdomains as an XML boolean,
 * and any other child is ignored.
 */
namespace Rebex.Ews.Serialization
{
    using System;
    using System.Xml;
    
    /// <summary>
    /// SmtpDomain class handles serialization and deserialization of corresponding bits of XML.
    /// </summary>
    internal class SmtpDomainSerializer : ElementSerializer<SmtpDomain>
    {
        /// <summary>
        /// Returns the cached instance for this element name, creating and registering one on the
        /// first call.
        /// </summary>
        public static SmtpDomainSerializer GetSerializer(string elementName)
        {
            SmtpDomainSerializer serializer = SerializerCache.Get<SmtpDomainSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SmtpDomainSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public SmtpDomainSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, SmtpDomain value)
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
                    if (name == "Name")
                    {
                        // A second Name element overwrites the first.
                        value.Name = reader.ReadContentAsString();
                    }
                    else if (name == "IncludeSubdomains")
                    {
                        // ReadContentAsBoolean accepts "true", "false", "1" and "0". The Specified
                        // flag is set only when the element is actually present, so an absent
                        // element can be told apart from an explicit false.
                        value.IncludeSubdomains = reader.ReadContentAsBoolean();
                        value.IncludeSubdomainsSpecified = true;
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
