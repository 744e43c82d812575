/*
 * Fills a zsvba response from XML. ActingAs is parsed by a pqdec reader and
 * ConfigurationRequestDetails by a gdckz reader, each fetched by element name and given only that
 * element's subtree. RequestedConfiguration is gathered into an array of frfxj values, one for
 * each ConfigurationName child. Any other element or attribute goes to the shared udmmu reader.
 * pnjkm returns the instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    internal class pevso : loqhh<zsvba>
    {
        private udmmu baseReader;

        private pqdec emailAddressReader;
        private gdckz requestDetailsReader;

        public static pevso pnjkm(string id)
        {
            pevso me = nddso.peips<pevso>(id);
            if (me == null)
            {
                me = new pevso(id);
                nddso.qovip(me);
            }
            return me;
        }

        public pevso(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, zsvba response)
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
                        // Each time an ActingAs element is matched, the nested reader is fetched
                        // again by name and jerjv is overwritten.
                        case "ActingAs":
                            emailAddressReader = pqdec.rqahu("ActingAs");
                            response.jerjv = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "ActingAs");
                            break;
                        case "RequestedConfiguration":
                            // Only ConfigurationName children are collected; uzcoh advances past
                            // each child, whether or not it matched.
                            XmlReader childReader = reader.ReadSubtree();
                            List<frfxj> tmp = new List<frfxj>();
                            while (stmtu(childReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (childReader.LocalName)
                                    {
                                        case "ConfigurationName":
                                            // Read moves onto the text node, and skaib.pbftq
                                            // converts that text before it is appended. Two names
                                            // therefore give two entries, in document order.
                                            childReader.Read();
                                            string @value = childReader.Value;
                                            tmp.Add(skaib.pbftq(@value));
                                            break;
                                    }
                                }
                                uzcoh(childReader);
                            }
                            // bptfs is set even if no child matched, which gives a zero-length
                            // array.
                            response.bptfs = tmp.ToArray();
                            break;
                        case "ConfigurationRequestDetails":
                            requestDetailsReader = gdckz.oegde("ConfigurationRequestDetails");
                            response.omtfn = requestDetailsReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "ConfigurationRequestDetails");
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
