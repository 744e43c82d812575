/*
 * Fills a cngsb by handing each element node, with the live reader, to an oqyzp created with a
 * null name and storing its ifzxd result in target.waleb.
 */
namespace kdbmv
{
    using System.Xml;

    internal class fpsya : wmkpm<cngsb>
    {
        private oqyzp elementSerializer;

        public static fpsya lfpbu(string elementName)
        {
            fpsya created;
            fpsya instance;

            instance = kyvmi.pzgoh<fpsya>(elementName);
            if (instance == null) {
                created = new fpsya(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public fpsya(string elementName)
            : base(elementName)
        {
            this.elementSerializer = oqyzp.hyylk(null);
        }

        public override void acrsd(XmlReader reader, cngsb target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            do {
                // Attribute nodes are not handled here, unlike the sibling readers. Each element
                // found overwrites waleb, so when there are several elements the last one read
                // decides its value.
                if (reader.NodeType == XmlNodeType.Element) {
                    target.waleb = this.elementSerializer.ifzxd(reader);
                }

                if (this.yqwke) {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
