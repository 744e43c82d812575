/*
 * Serves as the fallback that biajh, puety and tkncc call for elements they do not recognise.
 * vexef runs the same jxunj, yvdwq and mnarx sequence as those classes without examining node
 * names or node types.
 */
namespace kdbmv
{
    using System.Xml;

    internal class wsnzo : vfxam
    {
        public static wsnzo npaxx(string elementName)
        {
            wsnzo created;
            wsnzo instance;

            instance = kyvmi.pzgoh<wsnzo>(elementName);
            if (instance == null) {
                created = new wsnzo(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public wsnzo(string elementName)
            : base(elementName)
        {
        }

        public void vexef(XmlReader reader, heqwy target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            do {
                if (this.yqwke) {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
