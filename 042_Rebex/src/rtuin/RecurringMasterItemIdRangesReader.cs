namespace rtuin
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal class RecurringMasterItemIdRangesReader : dlzjm<rkais>
    {
        private vmucm baseReader;
        private OccurrencesRangeReader rangeReader;

        public static RecurringMasterItemIdRangesReader GetReader(string elementName)
        {
            RecurringMasterItemIdRangesReader instance = tjugs.dcvcu<RecurringMasterItemIdRangesReader>(elementName);
            if (instance == null)
            {
                instance = new RecurringMasterItemIdRangesReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public RecurringMasterItemIdRangesReader(string elementName) : base(elementName)
        {
            this.baseReader = vmucm.kmnwk(null);
        }

        public override void pnnag(XmlReader reader, rkais target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    if (reader.LocalName == "Ranges")
                    {
                        // The inner loop runs over a subtree reader, so stepping through the Range
                        // children stays inside Ranges. It ends when rzhry returns false.
                        XmlReader rangesReader = reader.ReadSubtree();
                        var list = new List<dbgoq>();
                        while (this.rzhry(rangesReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (rangesReader.LocalName == "Range")
                                {
                                    this.rangeReader = OccurrencesRangeReader.GetReader("Range");
                                    list.Add(this.rangeReader.wfwje(rangesReader.ReadSubtree()));
                                    this.bhzob(reader, "Range");
                                }
                            }

                            this.kauyc(rangesReader);
                        }

                        // tkwhz is replaced, not appended to. A Ranges element with no Range
                        // children therefore leaves it as an empty array rather than null.
                        target.tkwhz = list.ToArray();
                    }
                    else
                    {
                        this.baseReader.pnnag(reader, target);
                    }
                }

                if (this.tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
