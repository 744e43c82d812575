/*
 * Collects every element node it steps over, whatever its name, into the XmlElement array xgihn on
 * an hdzym by handing the reader to ntyao.utazs. Existing entries are kept and new ones appended.
 * suohq returns the instance nddso.peips yields for a name or builds and registers one.
 */
namespace alvodor
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class xjmdu : loqhh<hdzym>
    {
        private ntyao elementParser;

        public static xjmdu suohq(string name)
        {
            xjmdu m = nddso.peips<xjmdu>(name);
            if ((m == null))
            {
                m = new xjmdu(name);
                nddso.qovip(m);
            }
            return m;
        }

        public xjmdu(string name) : 
                base(name)
        {
            this.elementParser = ntyao.cbgah(null);
        }

        public override void uyzam(XmlReader reader, hdzym target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            List<XmlElement> elements;
            if ((target.xgihn == null))
            {
                elements = new List<XmlElement>();
            }
            else
            {
                elements = new List<XmlElement>(target.xgihn);
            }
            do
            {
                // Only element nodes are collected here; attribute nodes, which the other parsers
                // also switch on, are not.
                if ((reader.NodeType == XmlNodeType.Element))
                {
                    elements.Add(this.elementParser.utazs(reader));
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            target.xgihn = elements.ToArray();
            return;
        }
    }
}
