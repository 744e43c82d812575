/*
 * Fills an nrztx from XML. Three element names each select a different serializer (xzoro, mykrk or
 * tvttb), and that serializer's result, parsed from a subtree reader, is stored in the single
 * field target.imqrf. Each serializer is obtained by the element's own name every time the element
 * occurs and is kept in its field; names outside these three are ignored.
 */
namespace kdbmv
{
    using System.Xml;

    internal class xvqsm : wmkpm<nrztx>
    {
        private xzoro deleteFromFolderSerializer;
        private mykrk deletedOccurrenceSerializer;
        private tvttb locationBasedSerializer;

        public static xvqsm cxpay(string elementName)
        {
            xvqsm created;
            xvqsm instance;

            instance = kyvmi.pzgoh<xvqsm>(elementName);
            if (instance == null) {
                created = new xvqsm(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public xvqsm(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, nrztx target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name;

                    name = reader.LocalName;
                    // All three branches write imqrf, so when more than one of these elements is
                    // present the one read last decides its value. For example,
                    // DeleteFromFolderStateDefinition followed by LocationBasedStateDefinition
                    // leaves the tvttb result.
                    if (name == "DeleteFromFolderStateDefinition") {
                        this.deleteFromFolderSerializer = xzoro.eqbay("DeleteFromFolderStateDefinition");
                        target.imqrf = this.deleteFromFolderSerializer.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "DeleteFromFolderStateDefinition");
                    }
                    else {
                        if (name == "DeletedOccurrenceStateDefinition") {
                            // mykrk reads OccurrenceDate and IsOccurrencePresent itself and passes
                            // remaining nodes to its own ezybn.
                            this.deletedOccurrenceSerializer = kdbmv.mykrk.sdcpl("DeletedOccurrenceStateDefinition");
                            target.imqrf = this.deletedOccurrenceSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "DeletedOccurrenceStateDefinition");
                        }
                        else {
                            if (name == "LocationBasedStateDefinition") {
                                this.locationBasedSerializer = tvttb.czqpn("LocationBasedStateDefinition");
                                target.imqrf = this.locationBasedSerializer.weocm(reader.ReadSubtree());
                                this.fwmup(reader, "LocationBasedStateDefinition");
                            }
                        }
                    }
                }

                if (this.yqwke) {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
