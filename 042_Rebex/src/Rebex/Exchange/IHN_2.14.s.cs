/*
 * Fills a CZX by handing the reader itself to a ZM parser on every pass of the loop, with no
 * node-type or name test.
 */
using System.Xml;

namespace Rebex.Exchange
{
    internal class IHN : EM<CZX>
    {
        ZM valueParser;

        new public static IHN HC(string name)
        {
            IHN parser = BM.A<IHN>(name);
            if (parser == null)
            {
                parser = new IHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public IHN(string name) : base(name)
        {
            valueParser = ZM.HC(null);
        }

        public override void XC(XmlReader reader, CZX item)
        {
            if (WC(reader))
                JC(reader);
            do
            {
                // Each pass overwrites D, so the result from the last pass is the one kept.
                item.D = valueParser.XC(reader);
                if (OC)
                    JC(reader);
            }
            while (VC(reader));
        }
    }
}
