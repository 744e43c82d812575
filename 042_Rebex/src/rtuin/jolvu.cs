/*
 * Fills a qgdxe from an element whose text content goes to carpu and whose IsExplicit item goes to
 * wsbfc as a boolean, walking the reader one node at a time in the same loop shape as the other
 * readers here.
 */
namespace rtuin
{
    using System.Xml;

    internal class jolvu : dlzjm<qgdxe>
    {
        public static jolvu hfrtj(string element)
        {
            jolvu result = tjugs.dcvcu<jolvu>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new jolvu(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public jolvu(string elementName) 
                : base (elementName)
        {
        }

        public override void pnnag(XmlReader reader, qgdxe value)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            while (true)
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        case "IsExplicit":
                            // ReadContentAsBoolean follows XML schema rules, so true, false, 1 and
                            // 0 are accepted and any other text throws.
                            value.wsbfc = reader.ReadContentAsBoolean();
                            break;
                    }
                }

                // Checked apart from the element switch, so every text node the loop visits
                // overwrites carpu and the last one wins.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    value.carpu = reader.Value;
                }
                if (tmjpg)
                {
                    kauyc(reader);
                }
                if (!xjgse(reader))
                {
                    break;
                }
            }
        }

    }
}
