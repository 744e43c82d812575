/*
 * Fills an ocimk from a response element. The DiscoverySearchConfigurations element becomes an
 * array of teugd, with each DiscoverySearchConfiguration child condensed by jqdch from its own
 * subtree. Any other element or attribute is passed to a zhxsz condenser that writes into the same
 * item. rcxqf returns the condenser kyvmi holds for the element name, or creates and registers
 * one.
 */
namespace kdbmv
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    //-----------------------------------------------------------------------
    // CLASS: yewxl (XmlGetDiscoverySearchConfigurationResponseCondenser)
    //-----------------------------------------------------------------------
    internal class yewxl : wmkpm<ocimk>
    {
        /// <summary>
        /// Created in the constructor and reused for every node other than
        /// DiscoverySearchConfigurations.
        /// </summary>
        private zhxsz responseCondenser;
        /// <summary>
        /// Null until a DiscoverySearchConfiguration is met; then it is assigned from jqdch.facbv.
        /// </summary>
        private jqdch configurationCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static yewxl rcxqf(string elementName)
        {
            // pzgoh may give null when nothing is registered under elementName.
            yewxl condenser = kyvmi.pzgoh<yewxl>(elementName);

            // The body can run only once, since created is never null.
            while (condenser == null)
            {
                // create new instance
                var created = new yewxl(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public yewxl(string elementName) : base(elementName)
        {
            // Fetched once here so acrsd can delegate without looking it up again.
            responseCondenser = zhxsz.jhuyf(null);
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, ocimk item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    if (reader.LocalName == "DiscoverySearchConfigurations")
                    {
                        // The subtree reader is bounded by the DiscoverySearchConfigurations
                        // element, so the inner loop stops at its end.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        // A new list each time, so an empty container still gives an empty array.
                        System.Collections.Generic.List<teugd> configurations = new System.Collections.Generic.List<teugd>();
                        while (this.biwiw(subtree))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                // Only DiscoverySearchConfiguration children are condensed; others
                                // are passed over by the yvdwq step.
                                if (subtree.LocalName == "DiscoverySearchConfiguration")
                                {
                                    configurationCondenser = jqdch.facbv("DiscoverySearchConfiguration");
                                    // Each configuration is condensed from its own nested subtree
                                    // and appended in document order.
                                    configurations.Add(configurationCondenser.weocm(subtree.ReadSubtree()));
                                    this.fwmup(reader, "DiscoverySearchConfiguration");
                                }
                            }
                            this.yvdwq(subtree);
                        }
                        // Assigned, not appended, so a repeated container replaces the earlier
                        // array.
                        item.tovrp = configurations.ToArray();
                    }
                    else
                    {
                        // The same ocimk is passed to zhxsz, which fills the remaining fields.
                        responseCondenser.acrsd(reader, item);
                    }
                }

                // go to next node
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            // check if there is another condensable node
            while (this.mnarx(reader));
        }
    }
}
