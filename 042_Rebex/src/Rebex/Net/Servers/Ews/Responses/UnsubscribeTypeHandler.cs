/*
 * Reads an UnsubscribeType from XML, taking the text of its SubscriptionId child and passing any
 * other element to a NullParser. Create reuses the handler registered in SharedDictionary for an
 * element name and registers a new one only when none is there.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class UnsubscribeTypeHandler : ResponseHandler<UnsubscribeType>
    {
        private NullParser _empty;

        public static UnsubscribeTypeHandler Create(string elementName)
        {
            UnsubscribeTypeHandler result = SharedDictionary.Get<UnsubscribeTypeHandler>(elementName);

            if (result == null)
            {
                result = new UnsubscribeTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public UnsubscribeTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, UnsubscribeType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "SubscriptionId":
                            // With <SubscriptionId>xyz</SubscriptionId>, Read moves to the text
                            // node and xyz is stored; an empty SubscriptionId element is skipped
                            // and the property keeps its prior value.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.SubscriptionId = reader.Value;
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
