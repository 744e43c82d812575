/*
 * Fills a ztymh from a response element. The NonIndexableItemStatistics element becomes an array
 * of oimxj, with each NonIndexableItemStatistic child condensed by fgmzk from its own subtree. Any
 * other element or attribute goes to a zhxsz condenser that writes into the same item. wmeuf
 * returns the condenser registered in kyvmi for the element name, or creates and registers one.
 */
namespace kdbmv
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    //-----------------------------------------------------------------------
    // CLASS: zpclu (XmlNonIndexableItemStatisticResultCondenser)
    //-----------------------------------------------------------------------
    internal class zpclu : wmkpm<ztymh>
    {
        /// <summary>
        /// Set once in the constructor and used for all nodes other than
        /// NonIndexableItemStatistics.
        /// </summary>
        private zhxsz responseCondenser;
        /// <summary>
        /// Null until a NonIndexableItemStatistic is found; then it is assigned from fgmzk.coxan.
        /// </summary>
        private fgmzk statisticCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static zpclu wmeuf(string elementName)
        {
            // A null from pzgoh means no zpclu is registered for elementName.
            zpclu condenser = kyvmi.pzgoh<zpclu>(elementName);

            // Runs at most once, because the new instance is never null.
            while (condenser == null)
            {
                // create new instance
                var created = new zpclu(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public zpclu(string elementName) : base(elementName)
        {
            // Fetched in the constructor so delegation in acrsd needs no further lookup.
            responseCondenser = zhxsz.jhuyf(null);
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, ztymh item)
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
                    // NonIndexableItemStatistics
                    if (reader.LocalName == "NonIndexableItemStatistics")
                    {
                        // The subtree reader is confined to NonIndexableItemStatistics, so the
                        // inner loop cannot pass its end tag.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        // A fresh list, so zero statistics still gives an empty array, not null.
                        List<oimxj> statistics = new System.Collections.Generic.List<oimxj>();
                        while (this.biwiw(subtree))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                // Children with other names are not condensed; the yvdwq step
                                // moves past them.
                                if (subtree.LocalName == "NonIndexableItemStatistic")
                                {
                                    statisticCondenser = fgmzk.coxan("NonIndexableItemStatistic");
                                    // fgmzk sees only this one statistic's subtree, and results
                                    // keep document order.
                                    statistics.Add(statisticCondenser.weocm(subtree.ReadSubtree()));
                                    this.fwmup(reader, "NonIndexableItemStatistic");
                                }
                            }
                            this.yvdwq(subtree);
                        }
                        // Assigned, not appended, so a second NonIndexableItemStatistics element
                        // would replace this array.
                        item.dcwam = statistics.ToArray();
                    }
                    else
                    {
                        // Other nodes go to zhxsz with the same item, so all fields land on one
                        // ztymh.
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
