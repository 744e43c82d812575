/*
 * Fills a dnpfl from XML by element name. "ActionType" text is converted by iamvk.zlogk into
 * jszce, "ItemId" is parsed by a czfdu from a subtree reader into egvpj, and "NewReminderTime" is
 * copied as raw text into fpelo.
 */
namespace kdbmv
{
    using System.Xml;

    internal class jevpu : wmkpm<dnpfl>
    {
        private czfdu itemIdSerializer;

        public static jevpu gmakx(string elementName)
        {
            jevpu created;
            jevpu instance;

            instance = kyvmi.pzgoh<jevpu>(elementName);
            if (instance == null) {
                created = new jevpu(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public jevpu(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, dnpfl target)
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
                    if (name == "ActionType") {
                        // An empty <ActionType/> is skipped, so jszce keeps whatever value it had
                        // before.
                        if (reader.IsEmptyElement == false) {
                            reader.Read();
                            string text = reader.Value;
                            target.jszce = kdbmv.iamvk.zlogk(text);
                        }
                    }
                    else {
                        if (name == "ItemId") {
                            // The czfdu is fetched by name each time ItemId appears, and
                            // ReadSubtree keeps its reading inside that element.
                            this.itemIdSerializer = czfdu.aflis("ItemId");
                            target.egvpj = this.itemIdSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ItemId");
                        }
                        else {
                            // The reminder time is kept as the unparsed string, so no date format
                            // is checked here, unlike the Convert.ToDateTime used for
                            // OccurrenceDate in mykrk.
                            if (name == "NewReminderTime") {
                                if (reader.IsEmptyElement == false) {
                                    reader.Read();
                                    string text = reader.Value;
                                    target.fpelo = text;
                                }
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
