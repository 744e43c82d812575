/*
 * Fills an awbxd response from XML. A UserConfiguration element is parsed as a subtree by an mlwsr
 * reader and stored in rbtuk. Every other element or attribute goes to the shared udmmu reader.
 * The node loop, the lookup-by-id factory and the fallback work the same way as in the other
 * readers here.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class cdhjx: loqhh<awbxd>
    {
        private udmmu baseReader;

        private mlwsr userConfigurationReader;

        public static cdhjx ljtut(string id)
        {
            cdhjx me = nddso.peips<cdhjx>(id);
            if (me == null)
            {
                me = new cdhjx(id);
                nddso.qovip(me);
            }
            return me;
        }

        public cdhjx(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, awbxd response)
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
                        // The mlwsr reader is fetched by element name on each match and reads only
                        // this element's subtree. A second UserConfiguration element overwrites
                        // rbtuk.
                        case "UserConfiguration":
                            userConfigurationReader = mlwsr.ooxeg("UserConfiguration");
                            response.rbtuk = userConfigurationReader.vccpr(reader.ReadSubtree());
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
