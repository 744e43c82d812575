namespace rtuin
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal class UmCallSummaryResponseReader : dlzjm<xcqtb>
    {
        private vmnyu responseReader;
        private UmReportRawCountersReader countersReader;

        public static UmCallSummaryResponseReader GetReader(string elementName)
        {
            UmCallSummaryResponseReader instance = tjugs.dcvcu<UmCallSummaryResponseReader>(elementName);
            if (instance == null)
            {
                instance = new UmCallSummaryResponseReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public UmCallSummaryResponseReader(string elementName) : base(elementName)
        {
            this.responseReader = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, xcqtb target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    if (reader.LocalName == "UMReportRawCountersCollection")
                    {
                        // The subtree reader keeps the inner loop within the collection's
                        // descendants. rzhry decides when the loop stops, and kauyc moves the
                        // subtree reader on after each node.
                        XmlReader collectionReader = reader.ReadSubtree();
                        var list = new List<pmfpc>();
                        while (this.rzhry(collectionReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (collectionReader.LocalName == "UMReportRawCounters")
                                {
                                    this.countersReader = UmReportRawCountersReader.GetReader("UMReportRawCounters");
                                    list.Add(this.countersReader.wfwje(collectionReader.ReadSubtree()));
                                    this.bhzob(reader, "UMReportRawCounters");
                                }
                            }

                            this.kauyc(collectionReader);
                        }

                        // dvajy is overwritten with a new array each time, so an empty collection
                        // yields a zero-length array, not null.
                        target.dvajy = list.ToArray();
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
