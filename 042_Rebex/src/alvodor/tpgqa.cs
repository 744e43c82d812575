/*
 * Gathers the text of each Value child into dvdmp on a cxjyu, keeping the entries already there
 * and appending new ones in document order. jfkmc returns the instance nddso.peips yields for a
 * name or builds and registers a new one. Its shape matches ccmjs, with a different target type
 * and field.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class tpgqa : loqhh<cxjyu>
    {
        public static tpgqa jfkmc(string name)
        {
            tpgqa m = nddso.peips<tpgqa>(name);
            if ((m == null))
            {
                m = new tpgqa(name);
                nddso.qovip(m);
            }
            return m;
        }

        public tpgqa(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, cxjyu target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            List<string> values;
            // A null dvdmp starts an empty list, so a parse with no Value elements leaves a
            // zero-length array rather than null.
            if ((target.dvdmp == null))
            {
                values = new List<string>();
            }
            else
            {
                values = new List<string>(target.dvdmp);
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
                            // The node after the Value start tag supplies the stored text.
                            reader.Read();
                            string value = reader.Value;
                            values.Add(value);
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            target.dvdmp = values.ToArray();
            return;
        }
    }
}
