/*
 * Reads an xacyy from XML. StatusFrequency is parsed as an Int32, and URL and CallerData are
 * copied as strings. Any other element or attribute goes to the avfoo serializer, which fills the
 * shared subscription fields on the same object. It follows garev's pattern, differing only in the
 * scalar elements it handles itself.
 */
using System;
namespace rtuin
{
    using System.Xml.Serialization;

    internal class pxtzj : dlzjm<xacyy>
    {
        private avfoo subscriptionSerializer;

        public static pxtzj ftoqw(string elementName)
        {
            var result = tjugs.dcvcu<pxtzj>(elementName);
            if (result == null)
            {
                result = new pxtzj(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public pxtzj(string elementName) : base(elementName)
        {
            // One avfoo is obtained here with a null element name and reused on every pnnag call.
            this.subscriptionSerializer = avfoo.uqopv(null);
        }
        public override void pnnag(System.Xml.XmlReader reader, xacyy value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "StatusFrequency":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var statusFrequency = reader.Value;
                            // For "15", taatg becomes 15; no presence flag is kept, and an empty
                            // element leaves taatg unchanged.
                            value.taatg = System.Convert.ToInt32(statusFrequency);
                            break;
                        case "URL":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var url = reader.Value;
                            value.wpzkw = url;
                            break;
                        case "CallerData":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var callerData = reader.Value;
                            value.bpzxw = callerData;
                            break;
                        default:
                            // naade receives value as a joqsg and runs its own loop over the
                            // reader, so parsing can continue there rather than returning after a
                            // single element.
                            this.subscriptionSerializer.naade(reader, value);
                            break;
                    }
                }

                if (tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }

    }
}
