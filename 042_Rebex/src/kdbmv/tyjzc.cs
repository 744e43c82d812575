/*
 * Hands out one instance per parent/child key, creating and registering one through ponay when the
 * lookup returns null, and writes it as an empty XML element.
 */
using azpz;
using ewpbdk;
using kujt;
using mgcg;
using ogbp;
using pkyn;
using rixecj;
using tohun;
using vutgpr;
using xkajw;
using yqrq;
using tohun.Properties;
using vyzr.aakbk;
using wcpx;
using ctjkcb;
using System.Xml;


namespace kdbmv
{
    internal class tyjzc : wexba
    {
        /// <summary>
        /// The key is parentPrefix, a slash, then childName: ("a", "p") gives "p/a".
        /// </summary>
        public static tyjzc ypgef(string childName, string parentPrefix)
        {
            tyjzc tyjzc = ponay.lrwvi<tyjzc>(parentPrefix + "/" + childName);
            if (tyjzc == null)
            {
                tyjzc = new tyjzc(childName, parentPrefix);
                ponay.vzuac(tyjzc);
                return tyjzc;
            }
            return tyjzc;
        }

        public tyjzc(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void xezzt(XmlWriter writer, awrnc obj)
        {
            if (this.yrova != null)
            {
                // Start and end share one null test, so both or neither are written.
                writer.WriteStartElement(ufwbr.hzvqx(this.psryh), this.yrova, this.psryh);
            }
            if (this.yrova != null)
            {
                writer.WriteEndElement();
            }
        }
    }

}
