/*
 * Runs the shared loop over a TZX without matching any node, so the item is left unchanged. BHN,
 * HHN and UHN use it as their base parser.
 */
using System.Xml;

namespace Rebex.Exchange
{
    internal class RHN : EM<TZX>
    {

        new public static RHN HC(string name)
        {
            RHN parser = BM.A<RHN>(name);
            if (parser == null)
            {
                parser = new RHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public RHN(string name) : base(name)
        {
        }

        /// <summary>
        /// The item parameter is never touched in this body.
        /// </summary>
        public override void XC(XmlReader reader, TZX item)
        {
            if (WC(reader))
                JC(reader);
            do
            {
                if (OC)
                    JC(reader);
            }
            while (VC(reader));
        }
    }
}
