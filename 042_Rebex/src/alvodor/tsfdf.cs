/*
 * Fills a zhway response from XML. UserConfigurationName is parsed as a subtree by an lwngn
 * reader. The text of UserConfigurationProperties is converted by pegrj.cnaye. Other elements and
 * attributes go to the shared udmmu reader. lyihr returns the instance nddso holds for the id or
 * builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class tsfdf: loqhh<zhway>
    {
        private udmmu baseReader;

        private lwngn configurationNameReader;

        public static tsfdf lyihr(string id)
        {
            tsfdf me = nddso.peips<tsfdf>(id);
            if (me == null)
            {
                me = new tsfdf(id);
                nddso.qovip(me);
            }
            return me;
        }

        public tsfdf(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, zhway response)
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
                            // The lwngn reader is fetched by element name on each match and sees
                            // only this element's subtree.
                            configurationNameReader = lwngn.licri("UserConfigurationName");
                            response.xoqcv = configurationNameReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "UserConfigurationName");
                            break;
                        case "UserConfigurationProperties":
                            // A self-closing element leaves ivhkr unchanged; otherwise the next
                            // node's text is handed to the converter.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string properties = reader.Value;
                            response.ivhkr = pegrj.cnaye(properties);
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
