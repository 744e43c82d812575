/*
 * Reads an enpku from XML. Name, Address and RoutingType are copied as plain strings onto zoiqn,
 * zpern and aqfdt. No conversion or presence flag is involved, and names outside these three are
 * ignored.
 */
using System;
namespace rtuin
{
    using System.Xml.Serialization;

    internal class iqpxb : dlzjm<enpku>
    {
        /// <summary>
        /// Looks the element name up through tjugs.dcvcu and registers a fresh instance via
        /// tjugs.bxkbt only when none comes back; kylie calls this with "Email".
        /// </summary>
        public static iqpxb ewtdi(string elementName)
        {
            var result = tjugs.dcvcu<iqpxb>(elementName);
            if (result == null)
            {
                result = new iqpxb(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public iqpxb(string elementName) : base(elementName) { }
        public override void pnnag(System.Xml.XmlReader reader, enpku value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Name":
                            // Skipping empty elements means <Address/> leaves zpern as it was
                            // rather than setting it to an empty string.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var name = reader.Value;
                            value.zoiqn = name;
                            break;
                        case "Address":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var address = reader.Value;
                            value.zpern = address;
                            break;
                        case "RoutingType":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var routingType = reader.Value;
                            value.aqfdt = routingType;
                            break;

                    }
                }

                // kauyc runs here only when tmjpg is set; xjgse then decides whether the loop
                // continues.
                if (tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }

    }
}
