/*
 * Reads a user-configuration response into an smqdd by forwarding every element and attribute node
 * to a bxprm deserializer; it has no cases of its own. GetInstance returns the instance that
 * odbdk.avrui finds for the element name, or else builds one and registers it through odbdk.exfmn.
 */
using System;
namespace kdtpl
{
    internal class UserConfigurationResponseDeserializer : yylyf<smqdd>
    {
        private bxprm baseDeserializer;
        public static UserConfigurationResponseDeserializer GetInstance(string elementName)
        {
            UserConfigurationResponseDeserializer deserializer = odbdk.avrui<UserConfigurationResponseDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new UserConfigurationResponseDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public UserConfigurationResponseDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = bxprm.iesyo(null);
        }

        /// <summary>
        /// The do-while handles the node current after the nsrgi step before kyrlt is first called.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, smqdd value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    // The whole smqdd is passed, so which fields get filled depends entirely on
                    // the bxprm deserializer's handling of each name.
                    baseDeserializer.zwrmo(reader, value);
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
