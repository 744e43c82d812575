/*
 * Reads a domain entry into an avnxt: Name becomes ppbdu as a string and IncludeSubdomains becomes
 * wmwgt as a boolean, and other names are ignored. bhfsm returns the instance nddso.peips gives
 * for a name or builds and registers a new one.
 */
namespace alvodor
{
    using System;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class dkwgf : loqhh<avnxt>
    {
        public static dkwgf bhfsm(string name)
        {
            dkwgf m = nddso.peips<dkwgf>(name);
            if ((m == null))
            {
                m = new dkwgf(name);
                nddso.qovip(m);
            }
            return m;
        }

        public dkwgf(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, avnxt target)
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
                        case "Name":
                            target.ppbdu = reader.ReadContentAsString();
                            break;
                        case "IncludeSubdomains":
                            // ReadContentAsBoolean takes XML boolean text, so "1" and "true" both
                            // give true. sgkvq is set to true only here, which records that
                            // IncludeSubdomains was present, since a false wmwgt alone cannot tell
                            // an absent element from an explicit false.
                            target.wmwgt = reader.ReadContentAsBoolean();
                            target.sgkvq = true;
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
