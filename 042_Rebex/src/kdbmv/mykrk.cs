/*
 * Fills a psnfq from XML. "OccurrenceDate" is parsed into atjuy, and "IsOccurrencePresent" into
 * bthgu with tkbym raised alongside it. Any other element or attribute is passed, with the same
 * reader and target, to the acrsd of an ezybn created with a null name. xvqsm obtains this class
 * by name to read "DeletedOccurrenceStateDefinition".
 */
namespace kdbmv
{
    using System.Xml;

    internal class mykrk : wmkpm<psnfq>
    {
        private ezybn baseSerializer;

        public static mykrk sdcpl(string elementName)
        {
            mykrk created;
            mykrk instance;

            instance = kyvmi.pzgoh<mykrk>(elementName);
            if (instance == null) {
                created = new mykrk(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public mykrk(string elementName)
            : base(elementName)
        {
            this.baseSerializer = ezybn.upuwl(null);
        }

        public override void acrsd(XmlReader reader, psnfq target)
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
                    if (name == "OccurrenceDate") {
                        if (reader.IsEmptyElement == false) {
                            reader.Read();
                            string text = reader.Value;
                            // Convert.ToDateTime parses with the current culture's rules and
                            // throws FormatException on text it cannot read.
                            target.atjuy = System.Convert.ToDateTime(text);
                        }
                    }
                    else {
                        if (name == "IsOccurrencePresent") {
                            // tkbym is set only after Convert.ToBoolean succeeds, so it stays
                            // untouched for an empty element or when the conversion throws.
                            // Convert.ToBoolean accepts "true" or "False" in any letter case but
                            // throws on "1" or "0".
                            if (reader.IsEmptyElement == false) {
                                reader.Read();
                                string text = reader.Value;
                                target.bthgu = System.Convert.ToBoolean(text);
                                target.tkbym = true;
                            }
                        }
                        else {
                            this.baseSerializer.acrsd(reader, target);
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
