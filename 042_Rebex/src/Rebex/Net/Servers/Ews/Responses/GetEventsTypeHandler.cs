/*
 * Populates a GetEventsType from XML, copying the text of the SubscriptionId and Watermark child
 * elements and passing any other element to a NullParser. ReadXml first steps past the opening tag
 * when positioned on it, then visits nodes until HasMoreNodes reports none remain.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class GetEventsTypeHandler : ResponseHandler<GetEventsType>
    {
        private NullParser _empty;

        public static GetEventsTypeHandler Create(string elementName)
        {
            GetEventsTypeHandler result = SharedDictionary.Get<GetEventsTypeHandler>(elementName);

            if (result == null)
            {
                result = new GetEventsTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public GetEventsTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, GetEventsType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and end-tag
                // nodes fall through to the advance step.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "SubscriptionId":
                            // Self-closing SubscriptionId or Watermark elements are skipped and
                            // leave the property unchanged; with content, Read steps onto the text
                            // node whose Value is stored as-is.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.SubscriptionId = reader.Value;
                            }
                            break;

                        case "Watermark":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.Watermark = reader.Value;
                            }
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
