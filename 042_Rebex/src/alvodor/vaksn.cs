/*
 * Fills a dcqac response from XML. A Mailbox element is parsed as a subtree by a pqdec reader and
 * stored in tniak. All other elements and attributes go to the shared udmmu reader. This class
 * derives from hzbur, and its parse method agprq is a plain public method, not an override. zpmov
 * returns the instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class vaksn: hzbur
    {
        private udmmu baseReader;

        private pqdec emailAddressReader;

        public static vaksn zpmov(string id)
        {
            vaksn me = nddso.peips<vaksn>(id);
            if (me == null)
            {
                me = new vaksn(id);
                nddso.qovip(me);
            }
            return me;
        }

        public vaksn(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public void agprq(XmlReader reader, dcqac response)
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
                        case "Mailbox":
                            // The nested reader is fetched by element name on each match, so a
                            // repeated Mailbox element overwrites tniak.
                            emailAddressReader = pqdec.rqahu("Mailbox");
                            response.tniak = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "Mailbox");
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
