/*
 * Fills a yswdk from XML by walking the reader's element and attribute nodes. RootItemId and
 * RootItemChangeKey are stored on the object as strings, and every other element or attribute node
 * is passed to the rrutj deserializer built in the constructor. GetInstance returns the instance
 * that odbdk.avrui finds for the element name; when that is null, it builds a new one and hands it
 * to odbdk.exfmn before returning it.
 */
using System;
namespace kdtpl
{
    internal class EmailMessageDeserializer : yylyf<yswdk>
    {
        private rrutj baseDeserializer;
        public static EmailMessageDeserializer GetInstance(string elementName)
        {
            EmailMessageDeserializer deserializer = odbdk.avrui<EmailMessageDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EmailMessageDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public EmailMessageDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = rrutj.itxdo(null);
        }

        /// <summary>
        /// The do-while body runs once before kyrlt is first called, so the node the reader is on
        /// after the opening nsrgi check is dispatched too.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, yswdk value)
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
                    switch (reader.LocalName)
                    {
                        // These two names are handled here and never reach baseDeserializer.
                        // ReadContentAsString returns the current node's text content.
                        case "RootItemId":
                        {
                            value.erypf = reader.ReadContentAsString();
                            break;
                        }

                        case "RootItemChangeKey":
                        {
                            value.pnurd = reader.ReadContentAsString();
                            break;
                        }

                        default:
                        {
                            // Any other name is passed on with the same reader and the same yswdk,
                            // so the rrutj deserializer fills its own fields on this object.
                            baseDeserializer.zwrmo(reader, value);
                            break;
                        }
                    }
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
