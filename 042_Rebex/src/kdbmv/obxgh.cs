/*
 * Fills a bvsav from XML. "ClientExtension" is parsed by a btrfg from a subtree reader into xjqla,
 * "ActionId" content is converted by bmqwv.vmkde into lietr, and "ExtensionId" content is stored
 * unchanged in bixow.
 */
namespace kdbmv
{
    using System.Xml;

    internal class obxgh : wmkpm<bvsav>
    {
        private btrfg clientExtensionSerializer;

        public static obxgh rzbhd(string elementName)
        {
            obxgh created;
            obxgh instance;

            instance = kyvmi.pzgoh<obxgh>(elementName);
            if (instance == null) {
                created = new obxgh(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public obxgh(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, bvsav target)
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
                    if (name == "ClientExtension") {
                        // The btrfg is fetched by name for every ClientExtension occurrence, so a
                        // repeated element replaces xjqla.
                        this.clientExtensionSerializer = btrfg.zfvkh("ClientExtension");
                        target.xjqla = this.clientExtensionSerializer.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "ClientExtension");
                    }
                    else {
                        if (name == "ActionId") {
                            string text;

                            // Content is taken with ReadContentAsString at the current position,
                            // not through the IsEmptyElement-then-Read pattern used for other
                            // elements in this namespace.
                            text = reader.ReadContentAsString();
                            target.lietr = bmqwv.vmkde(text);
                        }
                        else {
                            if (name == "ExtensionId") {
                                target.bixow = reader.ReadContentAsString();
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
