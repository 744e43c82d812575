namespace rtuin
{
    using System;
    using System.Xml;

    internal class OccurrencesRangeReader : dlzjm<dbgoq>
    {
        public static OccurrencesRangeReader GetReader(string elementName)
        {
            OccurrencesRangeReader instance = tjugs.dcvcu<OccurrencesRangeReader>(elementName);
            if (instance == null)
            {
                instance = new OccurrencesRangeReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public OccurrencesRangeReader(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, dbgoq target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Start":
                            // ReadContentAsDateTime parses with XML Schema date rules, not machine
                            // culture. Text that is not a valid xs:dateTime throws a
                            // FormatException, and because the value is assigned first, the isrdg
                            // flag stays as it was.
                            target.hxwxq = reader.ReadContentAsDateTime();
                            target.isrdg = true;
                            break;
                        case "End":
                            target.yhutk = reader.ReadContentAsDateTime();
                            target.eoqnf = true;
                            break;
                        case "Count":
                            // ReadContentAsInt also uses XML Schema rules, so text outside the
                            // 32-bit int range or non-numeric text throws, and mibzx is not set.
                            target.nqgqk = reader.ReadContentAsInt();
                            target.mibzx = true;
                            break;
                        case "CompareOriginalStartTime":
                            target.ghuhm = reader.ReadContentAsBoolean();
                            target.qyhbi = true;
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
