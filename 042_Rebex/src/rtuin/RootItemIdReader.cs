namespace rtuin
{
    using System;
    using System.Xml;

    internal class RootItemIdReader : dlzjm<srmoy>
    {
        private fcxdr baseReader;

        public static RootItemIdReader GetReader(string elementName)
        {
            RootItemIdReader instance = tjugs.dcvcu<RootItemIdReader>(elementName);
            if (instance == null)
            {
                instance = new RootItemIdReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public RootItemIdReader(string elementName) : base(elementName)
        {
            this.baseReader = fcxdr.mrdrs(null);
        }

        public override void pnnag(XmlReader reader, srmoy target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "RootItemId":
                            target.jsgeu = reader.ReadContentAsString();
                            break;
                        case "RootItemChangeKey":
                            target.hoail = reader.ReadContentAsString();
                            break;
                        // The default branch passes unknown names to the fcxdr reader instead of
                        // dropping them, so the fields it fills on the same srmoy still get set.
                        default:
                            this.baseReader.pnnag(reader, target);
                            break;
                    }
                }

                if (this.tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
