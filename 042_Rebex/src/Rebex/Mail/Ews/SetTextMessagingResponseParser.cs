/*
 * Parses the reply to a SetTextMessaging request into a SetTextMessagingResponse. It declares no
 * fields of its own and forwards every element or attribute node after the root to a
 * CommonResponseParser.
 */
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class SetTextMessagingResponseParser : EwsElementParser<SetTextMessagingResponse>
    {
        private CommonResponseParser responseParser;

        public static SetTextMessagingResponseParser GetInstance(string name)
        {
            SetTextMessagingResponseParser parser = ParserCache.Get<SetTextMessagingResponseParser>(name);
            if (parser == null)
            {
                parser = new SetTextMessagingResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public SetTextMessagingResponseParser(string name)
            : base(name)
        {
            // Fetched with a null name in the constructor and shared by every forwarded node of
            // this instance.
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, SetTextMessagingResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Each element and attribute node goes to the common parser with the same
                    // item, so nothing is set here directly.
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
