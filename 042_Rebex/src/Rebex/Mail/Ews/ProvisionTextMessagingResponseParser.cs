/*
 * Parses the reply to a ProvisionTextMessaging request into a ProvisionTextMessagingResponse. It
 * reads no fields itself and forwards every element or attribute node after the root to a
 * CommonResponseParser.
 */
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class ProvisionTextMessagingResponseParser : EwsElementParser<ProvisionTextMessagingResponse>
    {
        private CommonResponseParser responseParser;

        public static ProvisionTextMessagingResponseParser GetInstance(string name)
        {
            ProvisionTextMessagingResponseParser parser = ParserCache.Get<ProvisionTextMessagingResponseParser>(name);
            if (parser == null)
            {
                parser = new ProvisionTextMessagingResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public ProvisionTextMessagingResponseParser(string name)
            : base(name)
        {
            // Obtained once per instance with a null name and reused for every node this parser
            // forwards.
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, ProvisionTextMessagingResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Forwarding with the same item means the response holds only what
                    // CommonResponseParser sets.
                    responseParser.ParseElement(reader, item);
                }

                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }
}
