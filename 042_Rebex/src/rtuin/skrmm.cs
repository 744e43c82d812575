/*
 * Reads the group element that other readers fetch under the name And into a vnfmx. Every element
 * or attribute node is handed to an itvux reader, whose ihvno appends each recognised child
 * expression to the target's izckn array.
 */
namespace rtuin {
    internal class skrmm : global::rtuin.dlzjm<global::rtuin.vnfmx> {
        // fields
        private global::rtuin.itvux expressionsReader = null;

        // static methods

        public static new global::rtuin.skrmm ruygv(
                    System.String elementName
            )
        {
            global::rtuin.skrmm result = global::rtuin.tjugs.dcvcu<global::rtuin.skrmm>(elementName);
            if (result == null) {
                result = new global::rtuin.skrmm(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public skrmm(System.String elementName)
        :
            base(elementName)
        {
            // Fetched at construction with a null name. itvux's own constructor fetches no skrmm,
            // so building one never calls back into this constructor.
            this.expressionsReader = global::rtuin.itvux.qtnlp(null);
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.vnfmx target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element ||
                    reader.NodeType == System.Xml.XmlNodeType.Attribute)
                    this.expressionsReader.ihvno(reader, target);
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
