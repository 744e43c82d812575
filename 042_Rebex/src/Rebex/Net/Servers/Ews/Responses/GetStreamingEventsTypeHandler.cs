/*
 * Builds a GetStreamingEventsType from XML by collecting every SubscriptionId inside
 * SubscriptionIds into an array and reading ConnectionTimeout as an integer; unknown elements go
 * to a NullParser. ReadXml loops over sibling nodes, dispatching on local name, and Create reuses
 * one instance per element name through SharedDictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class GetStreamingEventsTypeHandler : ResponseHandler<GetStreamingEventsType>
    {
        private NullParser _empty;

        public static GetStreamingEventsTypeHandler Create(string elementName)
        {
            GetStreamingEventsTypeHandler result = SharedDictionary.Get<GetStreamingEventsTypeHandler>(elementName);

            if (result == null)
            {
                result = new GetStreamingEventsTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public GetStreamingEventsTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, GetStreamingEventsType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "SubscriptionIds":
                            XmlReader subtree = reader.ReadSubtree();
                            // The identifiers are buffered in a list and copied to an array once
                            // the subtree is exhausted, so an empty SubscriptionIds element yields
                            // a zero-length array and a repeated SubscriptionIds element replaces
                            // the earlier one.
                            List<string> subscriptionIds = new List<string>();
                            while (CanRead(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "SubscriptionId")
                                {
                                    subtree.Read();
                                    subscriptionIds.Add(subtree.Value);
                                }
                                ReadNode(subtree);
                            }
                            state.SubscriptionIds = subscriptionIds.ToArray();
                            break;

                        case "ConnectionTimeout":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt32 parses the text as a decimal integer, so
                                // <ConnectionTimeout>30</ConnectionTimeout> gives 30; non-numeric
                                // text throws FormatException and values outside the Int32 range
                                // throw OverflowException.
                                state.ConnectionTimeout = Convert.ToInt32(reader.Value);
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
