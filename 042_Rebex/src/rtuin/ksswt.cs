/*
 * Fills an rsluu from a response element. NonIndexableItemDetailsResult is parsed by a vktty
 * reader into kbmdj, and every other element is handed to a vmnyu reader built in the constructor,
 * which fills the rest of the same object.
 */
namespace rtuin
{
    using System.Xml;

    internal class ksswt : dlzjm<rsluu>
    {
        private vmnyu responseReader;
        
        private vktty detailsResultReader;

        public static ksswt opffs(string element)
        {
            ksswt result = tjugs.dcvcu<ksswt>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new ksswt(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public ksswt(string elementName) 
                : base (elementName)
        {
            // Created once with a null element name. It is passed the rsluu itself, so rsluu must
            // be acceptable to vmnyu's pnnag.
            responseReader = vmnyu.akmer(null);
        }
        
        public override void pnnag(XmlReader reader, rsluu value)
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
                        case "NonIndexableItemDetailsResult":
                            // The vktty reader is fetched again on each occurrence and given only
                            // the subtree, so a second such element replaces kbmdj.
                            detailsResultReader = vktty.bstog("NonIndexableItemDetailsResult");
                            value.kbmdj = detailsResultReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "NonIndexableItemDetailsResult");
                            break;
                        default:
                            responseReader.pnnag(reader, value);
                            break;
                    }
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
