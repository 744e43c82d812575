/*
 * Fills an ahyly response from XML. A SharingFolderId element is parsed as a subtree by an nnaxe
 * reader and stored in vurmm. All other elements and attributes go to the shared udmmu reader.
 * kfmgp returns the instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class rbwxy: loqhh<ahyly>
    {
        private udmmu baseReader;

        private nnaxe folderIdReader;

        public static rbwxy kfmgp(string id)
        {
            rbwxy me = nddso.peips<rbwxy>(id);
            if (me == null)
            {
                me = new rbwxy(id);
                nddso.qovip(me);
            }
            return me;
        }

        public rbwxy(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, ahyly response)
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
                        // The nnaxe reader is fetched by element name on each match. A repeated
                        // SharingFolderId element overwrites vurmm.
                        case "SharingFolderId":
                            folderIdReader = nnaxe.qzfuq("SharingFolderId");
                            response.vurmm = folderIdReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "SharingFolderId");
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
