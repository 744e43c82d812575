/*
 * Parses the reply to a GetCallData request into a GetCallDataResponse without reading any fields
 * itself. After the root, every element or attribute node goes to a CommonResponseParser obtained
 * once in the constructor.
 */
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class GetCallDataResponseParser : EwsElementParser<GetCallDataResponse>
    {
        private CommonResponseParser responseParser;

        public static GetCallDataResponseParser GetInstance(string name)
        {
            GetCallDataResponseParser parser = ParserCache.Get<GetCallDataResponseParser>(name);
            if (parser == null)
            {
                parser = new GetCallDataResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public GetCallDataResponseParser(string name)
            : base(name)
        {
            // Fetched with a null name and kept for the life of this instance.
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, GetCallDataResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Every element and attribute node is forwarded with the same item, so the
                    // response holds only what CommonResponseParser sets on it.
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
