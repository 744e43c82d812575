/*
 * Fills a kikgy response from XML. A UserConfiguration element is parsed as a subtree by an mlwsr
 * reader and stored in ahtdc. Every other element or attribute goes to the shared udmmu reader.
 * faggw returns the instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class gezwu: loqhh<kikgy>
    {
        private udmmu baseReader;

        private mlwsr userConfigurationReader;

        public static gezwu faggw(string id)
        {
            gezwu me = nddso.peips<gezwu>(id);
            if (me == null)
            {
                me = new gezwu(id);
                nddso.qovip(me);
            }
            return me;
        }

        public gezwu(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, kikgy response)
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
                        // The mlwsr reader is fetched by element name on each match and sees only
                        // this element's subtree. A second occurrence overwrites ahtdc.
                        case "UserConfiguration":
                            userConfigurationReader = mlwsr.ooxeg("UserConfiguration");
                            response.ahtdc = userConfigurationReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "UserConfiguration");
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
