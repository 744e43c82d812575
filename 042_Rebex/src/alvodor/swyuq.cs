/*
 * Fills an mhzux response from XML. EmailAddress is parsed as a subtree by a pqdec reader.
 * SharePointSiteUrl is stored as plain text. State is converted through jhhwm.wjseg. Everything
 * else goes to the shared udmmu reader. pvxai returns the instance nddso holds for the id or
 * builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class swyuq: loqhh<mhzux>
    {
        private udmmu baseReader;

        private pqdec emailAddressReader;

        public static swyuq pvxai(string id)
        {
            swyuq me = nddso.peips<swyuq>(id);
            if (me == null)
            {
                me = new swyuq(id);
                nddso.qovip(me);
            }
            return me;
        }

        public swyuq(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, mhzux response)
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
                        case "EmailAddress":
                            emailAddressReader = pqdec.rqahu("EmailAddress");
                            response.ssmww = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "EmailAddress");
                            break;
                        case "SharePointSiteUrl":
                            // <SharePointSiteUrl/> leaves gxpmy unchanged, and any other form
                            // stores the following node's Value unaltered.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string siteUrl = reader.Value;
                            response.gxpmy = siteUrl;
                            break;
                        case "State":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string state = reader.Value;
                            // Unlike the converted fields in some sibling readers, State sets no
                            // companion flag; only qgkxp is assigned.
                            response.qgkxp = jhhwm.wjseg(state);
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
