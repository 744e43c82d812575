/*
 * Parses an rsybg by handing each element or attribute node it meets, together with the object, to
 * a bhqrc restriction-list reader. The nested restrictions therefore end up in the object's lwvgr
 * array, filled by bhqrc.jgwon.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class jtuem : qcrqy<rsybg>
    {
        private bhqrc restrictionListReader;

        public static jtuem jndst(string url)
        {
            jtuem serializer = ishkr.iscur<jtuem>(url);
            if (serializer == null)
            {
                serializer = new jtuem(url);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public jtuem(string elementName) : base(elementName)
        {
            // The list reader is fetched once per instance, with a null url.
            restrictionListReader = bhqrc.malbo(null);
        }

        public override void mtkvd(XmlReader reader, rsybg obj)
        {
            if (gzoxv(reader))
                mpjoc(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // With only a default case, no name is handled here; because jgwon
                            // copies obj.lwvgr before appending, repeated calls add to the array
                            // instead of replacing it.
                            restrictionListReader.jgwon(reader, obj);
                            break;
                    }
                }
                if (nkzhl)
                    mpjoc(reader);
            }
            while (tlkha(reader));
        }
    }
}
