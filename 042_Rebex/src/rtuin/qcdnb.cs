/*
 * Acts as the fallback that the expression readers pass unmatched nodes to. wtjua loops over nodes
 * using only the inherited lbfyj, kauyc, tmjpg and xjgse helpers and never reads from or writes to
 * target.
 */
namespace rtuin {
    internal class qcdnb : global::rtuin.jwizo {
        // static methods

        public static new global::rtuin.qcdnb btcpn(
                    System.String elementName
            )
        {
            // The expression readers all ask for this reader with the same null name.
            global::rtuin.qcdnb result = global::rtuin.tjugs.dcvcu<global::rtuin.qcdnb>(elementName);
            if (result == null) {
                result = new global::rtuin.qcdnb(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public qcdnb(System.String elementName)
        :
            base(elementName)
        {
        }

        // methods

        public void wtjua(
                    System.Xml.XmlReader reader,
                    global::rtuin.unvlm target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            do {
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
