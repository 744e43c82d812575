/*
 * Fills an mkywo response from XML. A UserConfigurationName element is parsed as a subtree by an
 * lwngn reader and stored in typms. Every other element or attribute goes to the shared udmmu
 * reader. debqj returns the instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class zpbxd: loqhh<mkywo>
    {
        private udmmu baseReader;

        private lwngn configurationNameReader;

        public static zpbxd debqj(string id)
        {
            zpbxd me = nddso.peips<zpbxd>(id);
            if (me == null)
            {
                me = new zpbxd(id);
                nddso.qovip(me);
            }
            return me;
        }

        public zpbxd(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, mkywo response)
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
                        case "UserConfigurationName":
                            // The lwngn reader is fetched by element name each time and reads only
                            // this subtree. A repeated element overwrites typms.
                            configurationNameReader = lwngn.licri("UserConfigurationName");
                            response.typms = configurationNameReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "UserConfigurationName");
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
