/*
 * Fills a talqx response from XML. Its switch names no elements, so every element or attribute the
 * loop reaches is passed to the shared udmmu reader. pqepc returns the instance nddso holds for
 * the id or builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class zeumx: loqhh<talqx>
    {
        private udmmu baseReader;

        public static zeumx pqepc(string id)
        {
            zeumx me = nddso.peips<zeumx>(id);
            if (me == null)
            {
                me = new zeumx(id);
                nddso.qovip(me);
            }
            return me;
        }

        public zeumx(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, talqx response)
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
                        // With only a default branch, the loop contributes no fields of its own.
                        // The response gets only what dlrkl assigns.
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
