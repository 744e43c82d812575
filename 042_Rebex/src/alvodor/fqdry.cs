/*
 * Fills a jcczg response from XML. An EmailAddress element is parsed as a subtree by a pqdec
 * reader and stored in ozkne. All other elements and attributes go to the shared udmmu reader.
 * Instances come from zetdc, which returns the one nddso holds for the id or builds and registers
 * a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class fqdry: loqhh<jcczg>
    {
        private udmmu baseReader;

        private pqdec emailAddressReader;

        public static fqdry zetdc(string id)
        {
            fqdry me = nddso.peips<fqdry>(id);
            if (me == null)
            {
                me = new fqdry(id);
                nddso.qovip(me);
            }
            return me;
        }

        public fqdry(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, jcczg response)
        {
            if (qqgqu(reader))
            {
                uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Matching is on LocalName only. A repeated EmailAddress element replaces
                        // the earlier value in ozkne.
                        case "EmailAddress":
                            emailAddressReader = pqdec.rqahu("EmailAddress");
                            response.ozkne = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "EmailAddress");
                            break;
                        default:
                            baseReader.dlrkl(reader, response);
                            break;
                    }
                }
                if (ibdvv)
                {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
