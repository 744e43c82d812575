/*
 * Reads a vanay request in which any of three subscription elements (push, pull or streaming) is
 * parsed by its own serializer type into the single field chkkv. Unmatched elements and attributes
 * go to the qlqmm serializer built in the constructor. GetSerializer returns the instance
 * ydzdb.hoeuw finds for the element name, and creates and registers one only when the lookup
 * returns null.
 */
using System.Xml;
namespace olruh
{
    internal class SubscribeRequestSerializer : zbjej<vanay>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Three helper fields, one per subscription kind, are each refetched when their element
        /// appears.
        /// </summary>
        private lxxwd pushSubscriptionSerializer;
        private nqzgr pullSubscriptionSerializer;
        private igozu streamingSubscriptionSerializer;

        public static SubscribeRequestSerializer GetSerializer(string elementName)
        {
            SubscribeRequestSerializer serializer = ydzdb.hoeuw<SubscribeRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SubscribeRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public SubscribeRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, vanay request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The switch reads LocalName directly, because no other branch needs the name.
                    switch (reader.LocalName)
                    {
                        case "PushSubscriptionRequest":
                            pushSubscriptionSerializer = lxxwd.nuylc("PushSubscriptionRequest");
                            // All three cases write to chkkv, so the last subscription element
                            // wins. For example, a Push followed by a Pull leaves the Pull result.
                            request.chkkv = pushSubscriptionSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "PushSubscriptionRequest");
                            break;
                        case "PullSubscriptionRequest":
                            pullSubscriptionSerializer = nqzgr.osxvb("PullSubscriptionRequest");
                            // The pull result goes into the same chkkv field as the push result,
                            // replacing any earlier value.
                            request.chkkv = pullSubscriptionSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "PullSubscriptionRequest");
                            break;
                        case "StreamingSubscriptionRequest":
                            streamingSubscriptionSerializer = igozu.gdwcm("StreamingSubscriptionRequest");
                            // The streaming result is also stored in chkkv, so its value type must
                            // fit the same field.
                            request.chkkv = streamingSubscriptionSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "StreamingSubscriptionRequest");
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
