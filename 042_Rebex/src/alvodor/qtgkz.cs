/*
 * Parses an argument element into an mjwoi, storing the content read at a Value element or
 * attribute into lmhhb; wgztp returns the instance nddso.peips yields for a name or builds and
 * registers one.
 */
namespace alvodor
{
    using System;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class qtgkz : loqhh<mjwoi>
    {
        public static qtgkz wgztp(string name)
        {
            qtgkz m = nddso.peips<qtgkz>(name);
            if ((m == null))
            {
                m = new qtgkz(name);
                nddso.qovip(m);
            }
            return m;
        }

        public qtgkz(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, mjwoi target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "Value":
                            // A later Value overwrites an earlier one, so with two Value elements
                            // only the last is kept.
                            target.lmhhb = reader.ReadContentAsString();
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            return;
        }
    }
}
