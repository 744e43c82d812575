/*
 * Reads an icslb request. SubscriptionId texts inside SubscriptionIds become the string array
 * topdb. ConnectionTimeout is parsed as an Int32 into nvqpx. Every other element or attribute is
 * handed to the qlqmm serializer built in the constructor. GetSerializer returns the instance that
 * ydzdb.hoeuw finds for the element name, and builds and registers one via ydzdb.rfvip only when
 * the lookup returns null. wkzpt processes one node per pass of a do-while until clyfc returns
 * false.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class GetStreamingEventsRequestSerializer : zbjej<icslb>
    {
        private qlqmm baseSerializer;

        public static GetStreamingEventsRequestSerializer GetSerializer(string elementName)
        {
            GetStreamingEventsRequestSerializer serializer = ydzdb.hoeuw<GetStreamingEventsRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetStreamingEventsRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetStreamingEventsRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, icslb request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case "SubscriptionIds":
                            {
                                // SubscriptionIds is consumed through its own subtree reader, and
                                // children other than SubscriptionId are passed only to egilg.
                                XmlReader subtree = reader.ReadSubtree();
                                List<string> subscriptionIds = new List<string>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "SubscriptionId")
                                    {
                                        // Read steps from the SubscriptionId start tag onto its
                                        // text. Ids are kept as strings in document order, and
                                        // duplicates are not removed.
                                        subtree.Read();
                                        string subscriptionId = subtree.Value;
                                        subscriptionIds.Add(subscriptionId);
                                    }
                                    egilg(subtree);
                                }
                                // Always replaced, with an empty array when no SubscriptionId
                                // child appears.
                                request.topdb = subscriptionIds.ToArray();
                            }
                            break;
                        case "ConnectionTimeout":
                            // An empty <ConnectionTimeout/> leaves nvqpx unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string timeout = reader.Value;
                                // Convert.ToInt32 parses the text as a signed decimal, so 30 gives
                                // 30. Non-numeric text throws FormatException, and a value above
                                // Int32.MaxValue, such as 3000000000, throws OverflowException.
                                request.nvqpx = System.Convert.ToInt32(timeout);
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
