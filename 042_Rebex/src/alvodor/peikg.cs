using System;
using System.Xml;

namespace alvodor
{
    internal class peikg: loqhh<lwnsl>
    {
        private udmmu baseReader;

        private pqdec emailAddressReader;

        public static peikg agwbn(string id)
        {
            peikg me = nddso.peips<peikg>(id);
            if (me == null)
            {
                me = new peikg(id);
                nddso.qovip(me);
            }
            return me;
        }

        public peikg(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        /// <summary>
        /// Fills a room list request; only RoomList is handled here, everything else goes to the
        /// general reader.
        /// </summary>
        public override void uyzam(XmlReader reader, lwnsl response)
        {
            // Runs before the loop so the first pass of the do-while starts from the position
            // uzcoh leaves.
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
                        case "RoomList":
                            emailAddressReader = pqdec.rqahu("RoomList");
                            // Read on a subtree so the email address reader stops at the RoomList
                            // end tag.
                            response.pazpi = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "RoomList");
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
