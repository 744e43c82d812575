/*
 * Reads a constant-value element into an ifqbk, keeping the string of a node whose local name is
 * Value in vadiw without conversion. The factory zwnbh returns the reader tjugs.dcvcu finds for
 * the name, and builds and registers a new one only when that lookup is null. Nodes with other
 * names are stepped over by the loop helpers. When more than one Value node appears, the last one
 * read wins.
 */
namespace rtuin {
    internal class pwboo : global::rtuin.dlzjm<global::rtuin.ifqbk> {
        // static methods

        public static new global::rtuin.pwboo zwnbh(
                    System.String elementName
            )
        {
            global::rtuin.pwboo result = global::rtuin.tjugs.dcvcu<global::rtuin.pwboo>(elementName);
            if (result == null) {
                result = new global::rtuin.pwboo(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public pwboo(System.String elementName)
        :
            base(elementName)
        {
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.ifqbk target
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
                            target.vadiw = reader.ReadContentAsString();
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
