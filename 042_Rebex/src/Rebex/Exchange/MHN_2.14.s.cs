/*
 * Runs the shared loop over an RZX with no node matching, so nothing is stored in the item. XC
 * here is a plain method on CM, not an override, and QHN, YHN and ZHN call it as their base
 * parser.
 */
using System.Xml;

namespace Rebex.Exchange
{
    internal class MHN : CM
    {

        new public static MHN HC(string name)
        {
            MHN parser = BM.A<MHN>(name);
            if (parser == null)
            {
                parser = new MHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public MHN(string name) : base(name)
        {
        }

        /// <summary>
        /// The item parameter is never read or written in this body.
        /// </summary>
        public void XC(XmlReader reader, RZX item)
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
