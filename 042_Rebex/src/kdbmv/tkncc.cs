/*
 * Has the same shape as biajh but fills a syhfy. "Rule" is parsed by a heigb from a subtree reader
 * into ocjgt, and every other element or attribute node is passed on to a wsnzo obtained with a
 * null name.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    internal class tkncc : wmkpm<syhfy>
    {
        private heigb ruleSerializer;
        private wsnzo baseSerializer;

        public static tkncc jdlpz(string elementName)
        {
            tkncc created;
            tkncc instance;

            instance = kyvmi.pzgoh<tkncc>(elementName);
            if (instance == null) {
                created = new tkncc(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public tkncc(string elementName)
            : base(elementName)
        {
            this.baseSerializer = wsnzo.npaxx(null);
        }

        public override void acrsd(XmlReader reader, syhfy target)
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
                    if (reader.LocalName == "Rule") {
                        // The heigb is fetched by name on each Rule occurrence and overwrites the
                        // field, so the field holds the serializer for the most recent Rule.
                        this.ruleSerializer = heigb.wmcau("Rule");
                        target.ocjgt = this.ruleSerializer.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "Rule");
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
