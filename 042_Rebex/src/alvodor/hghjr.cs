/*
 * Parses an action element into a uaram: its Name text is turned into qffht by asven.eeqmm, and
 * each Argument child is parsed by qtgkz and appended to jdbhh. ciukj returns the instance
 * nddso.peips gives for a name or builds and registers a new one.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class hghjr : loqhh<uaram>
    {
        private qtgkz argumentParser;

        public static hghjr ciukj(string name)
        {
            hghjr m = nddso.peips<hghjr>(name);
            if ((m == null))
            {
                m = new hghjr(name);
                nddso.qovip(m);
            }
            return m;
        }

        public hghjr(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, uaram target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            List<mjwoi> arguments;
            // Starting from the existing jdbhh means arguments pile up across parses of the same
            // target: two existing entries plus one parsed Argument leave three.
            if ((target.jdbhh == null))
            {
                arguments = new List<mjwoi>();
            }
            else
            {
                arguments = new List<mjwoi>(target.jdbhh);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "Argument":
                            this.argumentParser = qtgkz.wgztp("Argument");
                            arguments.Add(this.argumentParser.vccpr(reader.ReadSubtree()));
                            this.uugem(reader, "Argument");
                            break;
                        case "Name":
                            string actionName = reader.ReadContentAsString();
                            // The raw Name text goes through asven.eeqmm before being stored, so
                            // what that conversion does with text it does not know decides qffht.
                            target.qffht = asven.eeqmm(actionName);
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            target.jdbhh = arguments.ToArray();
            return;
        }
    }
}
