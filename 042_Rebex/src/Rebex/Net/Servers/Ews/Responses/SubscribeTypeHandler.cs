/*
 * Reads a SubscribeType from XML, where the subscription request is one of three alternatives:
 * push, pull or streaming. Each alternative is parsed by its own shared handler obtained through
 * Create and stored in the single Item property, and other elements go to a NullParser. Create
 * likewise keeps one SubscribeTypeHandler per element name in SharedDictionary.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class SubscribeTypeHandler : ResponseHandler<SubscribeType>
    {
        private NullParser _empty;
        private PushSubscriptionRequestTypeHandler _pushSubscriptionHandler;
        private PullSubscriptionRequestTypeHandler _pullSubscriptionHandler;
        private StreamingSubscriptionRequestTypeHandler _streamingSubscriptionHandler;

        public static SubscribeTypeHandler Create(string elementName)
        {
            SubscribeTypeHandler result = SharedDictionary.Get<SubscribeTypeHandler>(elementName);

            if (result == null)
            {
                result = new SubscribeTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public SubscribeTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, SubscribeType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    // All three subscription cases write to state.Item, so if the input holds more
                    // than one of them the last one read wins.
                    switch (reader.LocalName)
                    {
                        case "PushSubscriptionRequest":
                            // Each nested handler parses a ReadSubtree limited to its own element,
                            // and ReadClosingTag with the same name then brings the outer reader
                            // to that element's end so the sibling loop resumes after it.
                            _pushSubscriptionHandler = PushSubscriptionRequestTypeHandler.Create("PushSubscriptionRequest");
                            state.Item = _pushSubscriptionHandler.Parse(reader.ReadSubtree());
                            ReadClosingTag(reader, "PushSubscriptionRequest");
                            break;

                        case "PullSubscriptionRequest":
                            _pullSubscriptionHandler = PullSubscriptionRequestTypeHandler.Create("PullSubscriptionRequest");
                            state.Item = _pullSubscriptionHandler.Parse(reader.ReadSubtree());
                            ReadClosingTag(reader, "PullSubscriptionRequest");
                            break;

                        case "StreamingSubscriptionRequest":
                            _streamingSubscriptionHandler = StreamingSubscriptionRequestTypeHandler.Create("StreamingSubscriptionRequest");
                            state.Item = _streamingSubscriptionHandler.Parse(reader.ReadSubtree());
                            ReadClosingTag(reader, "StreamingSubscriptionRequest");
                            break;

                        default:
                            _empty.PerformParsing(reader, state);
                            break;
                    }
                }
                if (ShouldAdvance)
                    ReadNode(reader);
            }
            while (HasMoreNodes(reader));
        }
    }
}
