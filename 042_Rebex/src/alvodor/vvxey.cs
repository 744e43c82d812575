/*
 * Parses a rule element into an ifmiu: Condition goes to ypvjr, Action goes to hghjr, and Name,
 * UserOverridable and Priority are read as string, boolean and int straight from the reader. phmks
 * returns the instance nddso.peips yields for a name, building and registering one when that is
 * null. cujll reaches vvxey once for each Rule child.
 */
namespace alvodor
{
    using System;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class vvxey : loqhh<ifmiu>
    {
        private ypvjr conditionParser;

        private hghjr actionParser;

        public static vvxey phmks(string name)
        {
            vvxey m = nddso.peips<vvxey>(name);
            if ((m == null))
            {
                m = new vvxey(name);
                nddso.qovip(m);
            }
            return m;
        }

        public vvxey(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, ifmiu target)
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
                        case "Condition":
                            this.conditionParser = ypvjr.qzyun("Condition");
                            // Condition is parsed on a subtree reader and replaces hjxss, so with
                            // a second Condition only the last is kept.
                            target.hjxss = this.conditionParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Condition");
                            break;
                        case "Action":
                            this.actionParser = hghjr.ciukj("Action");
                            target.lcdng = this.actionParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "Action");
                            break;
                        case "Name":
                            target.dkdce = reader.ReadContentAsString();
                            break;
                        case "UserOverridable":
                            // ReadContentAsBoolean takes XML boolean text, so "1" and "true" both
                            // give true.
                            target.jxalx = reader.ReadContentAsBoolean();
                            break;
                        case "Priority":
                            // Priority must be integer text: "2" gives 2, and anything else
                            // throws.
                            target.edkhh = reader.ReadContentAsInt();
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
