/*
 * Fills an ohfxf from an XML element. HoldId and Query are copied as text, and a
 * MailboxHoldStatuses element becomes an array of mymvj, with each MailboxHoldStatus child
 * condensed by cphvl. lpkid returns the condenser registered under the element name, or creates
 * and registers one. For the list, acrsd opens a subtree reader on the container and loops with
 * biwiw. It gives each status element's own subtree to cphvl's weocm, then calls fwmup with that
 * element name. kndta and sjdid both use it for a MailboxHoldResult element.
 */
namespace kdbmv
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    //-----------------------------------------------------------------------
    // CLASS: ilbpr (XmlMailboxHoldResultCondenser)
    //-----------------------------------------------------------------------
    internal class ilbpr : wmkpm<ohfxf>
    {
        /// <summary>
        /// Holds the last cphvl fetched in acrsd. It is reassigned from cphvl.rnctl for every
        /// MailboxHoldStatus met, not set in the constructor.
        /// </summary>
        private cphvl holdStatusCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static ilbpr lpkid(string elementName)
        {
            // null here means no ilbpr is registered yet under elementName.
            ilbpr condenser = kyvmi.pzgoh<ilbpr>(elementName);

            // The body runs at most once, since created is never null.
            while (condenser == null)
            {
                // create new instance
                var created = new ilbpr(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public ilbpr(string elementName) : base(elementName)
        {
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, ohfxf item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            // The current node is always handled once before mnarx is consulted.
            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    string name = reader.LocalName;

                    switch (name)
                    {
                        case "HoldId":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.actqp = value;
                            }
                            break;

                        case "Query":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.vtojr = value;
                            }

                            break;

                        case "MailboxHoldStatuses":
                            // ReadSubtree gives a reader confined to the MailboxHoldStatuses
                            // element and its descendants, so the inner loop cannot read past that
                            // element's end.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // Starts empty, so a container with no matching children still gives
                            // an empty array, not null.
                            System.Collections.Generic.List<mymvj> statuses = new System.Collections.Generic.List<mymvj>();
                            // biwiw decides when the subtree is finished. Each pass ends with
                            // yvdwq on the subtree to move forward.
                            while (this.biwiw(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Children with any other local name are not condensed; the
                                    // yvdwq step below moves past them.
                                    if (subtree.LocalName == "MailboxHoldStatus")
                                    {
                                        holdStatusCondenser = cphvl.rnctl("MailboxHoldStatus");
                                        // Each status is condensed from its own nested subtree, so
                                        // cphvl sees just that one element. Results are added in
                                        // document order.
                                        statuses.Add(holdStatusCondenser.weocm(subtree.ReadSubtree()));
                                        this.fwmup(reader, "MailboxHoldStatus");
                                    }
                                }
                                this.yvdwq(subtree);
                            }
                            // ToArray copies the list into a fixed-size array. Because gnrls is
                            // assigned, not appended to, a second MailboxHoldStatuses element
                            // would replace the first array.
                            item.gnrls = statuses.ToArray();
                            break;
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
