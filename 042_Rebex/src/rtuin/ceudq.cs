/*
 * Reads one XML element into an iwalo and copies the string of a node whose local name is Value
 * into rggez without conversion. The factory nvucg returns the reader tjugs.dcvcu finds for the
 * name, and builds and registers a new one only when that lookup gives null. Nodes with any other
 * name are left to the shared loop helpers and are never stored. When several Value nodes appear,
 * the last one read wins.
 */
namespace rtuin {
    internal class ceudq : global::rtuin.dlzjm<global::rtuin.iwalo> {
        // static methods

        public static new global::rtuin.ceudq nvucg(
                    System.String elementName
            )
        {
            global::rtuin.ceudq result = global::rtuin.tjugs.dcvcu<global::rtuin.ceudq>(elementName);
            if (result == null) {
                result = new global::rtuin.ceudq(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public ceudq(System.String elementName)
        :
            base(elementName)
        {
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.iwalo target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element ||
                    reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Value":
                            // attribute declaration 'Value'
                            target.rggez = reader.ReadContentAsString();
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
