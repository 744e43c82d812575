/*
 * Fills a yqzlt from XML. "RuleId" text is copied into mqoaa, and any other element or attribute
 * node goes, with the same reader and target, to a wsnzo obtained with a null name, as in biajh
 * and tkncc.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    internal class puety : wmkpm<yqzlt>
    {
        private wsnzo baseSerializer;

        public static puety unavg(string elementName)
        {
            puety created;
            puety instance;

            instance = kyvmi.pzgoh<puety>(elementName);
            if (instance == null) {
                created = new puety(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public puety(string elementName)
            : base(elementName)
        {
            this.baseSerializer = wsnzo.npaxx(null);
        }

        public override void acrsd(XmlReader reader, yqzlt target)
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
                    if (reader.LocalName == "RuleId") {
                        // <RuleId/> leaves mqoaa unchanged; <RuleId></RuleId> stores an empty
                        // string, since Read lands on the end tag, whose Value is empty.
                        if (reader.IsEmptyElement == false) {
                            reader.Read();
                            string text = reader.Value;
                            target.mqoaa = text;
                        }
                    }
                    else {
                        this.baseSerializer.vexef(reader, target);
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
