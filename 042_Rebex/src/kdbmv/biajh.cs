/*
 * Fills an xyagn from XML. The element named "Rule" is handed, as its own subtree reader, to a
 * heigb obtained by that name, and the result is stored in target.oxifn. Every other element or
 * attribute node is passed with the same reader and target to a wsnzo created with a null element
 * name.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    internal class biajh : wmkpm<xyagn>
    {
        private wsnzo baseSerializer;
        private heigb ruleSerializer;

        /// <summary>
        /// Returns what kyvmi.pzgoh yields for elementName. Only when that is null is a new
        /// instance built, passed to kyvmi.dzxae and then returned.
        /// </summary>
        public static biajh ahiwq(string elementName)
        {
            biajh created;
            biajh instance;

            instance = kyvmi.pzgoh<biajh>(elementName);
            if (instance == null) {
                created = new biajh(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public biajh(string elementName)
            : base(elementName)
        {
            this.baseSerializer = wsnzo.npaxx(null);
        }

        public override void acrsd(XmlReader reader, xyagn target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            // The do-while runs its body once before mnarx is first consulted, so the node reached
            // after the jxunj/yvdwq step is examined before any further movement.
            do {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Rule") {
                        this.ruleSerializer = heigb.wmcau("Rule");
                        target.oxifn = this.ruleSerializer.weocm(reader.ReadSubtree());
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
