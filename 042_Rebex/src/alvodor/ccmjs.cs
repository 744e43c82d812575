/*
 * Collects the text of each Value child into the string array vgfob on an imjmi, appending to
 * whatever vgfob already holds. viilb reuses the instance nddso.peips returns for a name and only
 * builds and registers a new one when that is null.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class ccmjs : loqhh<imjmi>
    {
        public static ccmjs viilb(string name)
        {
            ccmjs m = nddso.peips<ccmjs>(name);
            if ((m == null))
            {
                m = new ccmjs(name);
                nddso.qovip(m);
            }
            return m;
        }

        public ccmjs(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, imjmi target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            List<string> values;
            // Copying the existing array means a second parse onto the same target appends: vgfob
            // {"a"} plus Value elements b and c gives {"a","b","c"}.
            if ((target.vgfob == null))
            {
                values = new List<string>();
            }
            else
            {
                values = new List<string>(target.vgfob);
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
                            // Read moves from the Value start tag to the next node, and that
                            // node's Value is what is stored.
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
            target.vgfob = values.ToArray();
            return;
        }
    }
}
