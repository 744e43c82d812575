/*
 * Fills an anupi from XML. A PinInfo element is handed, as its own subtree, to a PinInfoReader,
 * and the result goes into puxib. Every other element or attribute goes to a vmnyu reader built
 * once in the constructor with a null argument. GetReader asks tjugs.dcvcu for an instance under
 * the element name; only when that yields null does it construct one and pass it to tjugs.bxkbt.
 */
namespace rtuin
{
    using System;
    using System.Xml;

    internal class GetUmPinResponseReader : dlzjm<anupi>
    {
        private vmnyu responseReader;
        private PinInfoReader pinInfoReader;

        public static GetUmPinResponseReader GetReader(string elementName)
        {
            GetUmPinResponseReader instance = tjugs.dcvcu<GetUmPinResponseReader>(elementName);
            if (instance == null)
            {
                instance = new GetUmPinResponseReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public GetUmPinResponseReader(string elementName) : base(elementName)
        {
            this.responseReader = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, anupi target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    if (reader.LocalName == "PinInfo")
                    {
                        this.pinInfoReader = PinInfoReader.GetReader("PinInfo");
                        target.puxib = this.pinInfoReader.wfwje(reader.ReadSubtree());
                        // Once wfwje has read the PinInfo subtree, bhzob gets the outer reader and
                        // the element name, and then the tmjpg check runs.
                        this.bhzob(reader, "PinInfo");
                    }
                    else
                    {
                        this.responseReader.pnnag(reader, target);
                    }
                }

                if (this.tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
