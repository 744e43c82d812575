namespace rtuin
{
    using System;
    using System.Xml;

    internal class ValidateUmPinResponseReader : dlzjm<npcyg>
    {
        private vmnyu responseReader;
        private PinInfoReader pinInfoReader;

        public static ValidateUmPinResponseReader GetReader(string elementName)
        {
            ValidateUmPinResponseReader instance = tjugs.dcvcu<ValidateUmPinResponseReader>(elementName);
            if (instance == null)
            {
                instance = new ValidateUmPinResponseReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public ValidateUmPinResponseReader(string elementName) : base(elementName)
        {
            this.responseReader = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, npcyg target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    if (reader.LocalName == "PinInfo")
                    {
                        // PinInfoReader.GetReader is called with the fixed name PinInfo on each
                        // match, so pinInfoReader holds whatever instance it last returned.
                        this.pinInfoReader = PinInfoReader.GetReader("PinInfo");
                        target.wawny = this.pinInfoReader.wfwje(reader.ReadSubtree());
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
