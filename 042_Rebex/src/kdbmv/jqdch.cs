/*
 * Fills a teugd from an XML element. SearchId, SearchQuery, InPlaceHoldIdentity,
 * ManagedByOrganization and Language are copied as text, and SearchableMailboxes becomes an array
 * of pddtw. Each SearchableMailbox child is condensed by the ajpvf condenser from its own subtree,
 * and the results are collected in document order. facbv returns the condenser registered under
 * the element name, or creates and registers one. yewxl calls it for every
 * DiscoverySearchConfiguration in its list.
 */
namespace kdbmv
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    //-----------------------------------------------------------------------
    // CLASS: jqdch (XmlDiscoverySearchConfigurationCondenser)
    //-----------------------------------------------------------------------
    internal class jqdch : wmkpm<teugd>
    {
        /// <summary>
        /// Starts null and is set in acrsd from ajpvf.sgbzu each time a SearchableMailbox is found,
        /// so it holds the last one fetched.
        /// </summary>
        private ajpvf mailboxCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static jqdch facbv(string elementName)
        {
            // pzgoh yields null if no jqdch is registered for elementName.
            jqdch condenser = kyvmi.pzgoh<jqdch>(elementName);

            // Works as an if: after one pass condenser holds the new, non-null instance.
            while (condenser == null)
            {
                // create new instance
                var created = new jqdch(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public jqdch(string elementName) : base(elementName)
        {
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, teugd item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            // The do-while examines the node under the reader once before mnarx is asked about
            // more.
            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    string name = reader.LocalName;

                    // Names are compared with ordinal, case-sensitive string equality. An
                    // unmatched name changes nothing on item.
                    switch (name)
                    {
                        //-------------------------------------------
                        // DiscoverySearchConfiguration
                        //-------------------------------------------
                        case "SearchId":
                            // For <SearchId/> no text is read, and ktcgn keeps its earlier value.
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves to the node after the start tag. With
                                // <SearchId></SearchId> that node is the end tag, so ktcgn becomes
                                // an empty string.
                                reader.Read();
                                string value = reader.Value;
                                item.ktcgn = value;
                            }

                            break;

                        case "SearchQuery":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.vemql = value;
                            }

                            break;

                        case "SearchableMailboxes":
                            // The subtree reader ends at the SearchableMailboxes element, which
                            // keeps the inner loop from running into siblings such as
                            // InPlaceHoldIdentity.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // A new list is made for each SearchableMailboxes element, so a
                            // container with zero mailboxes gives an empty array.
                            System.Collections.Generic.List<pddtw> mailboxes = new System.Collections.Generic.List<pddtw>();
                            while (this.biwiw(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Only children named SearchableMailbox are condensed. The
                                    // others are passed over by the yvdwq step at the end of the
                                    // pass.
                                    if (subtree.LocalName == "SearchableMailbox")
                                    {
                                        mailboxCondenser = ajpvf.sgbzu("SearchableMailbox");
                                        // weocm gets a reader scoped to one SearchableMailbox, so
                                        // ajpvf cannot consume nodes that belong to the next
                                        // mailbox.
                                        mailboxes.Add(mailboxCondenser.weocm(subtree.ReadSubtree()));
                                        this.fwmup(reader, "SearchableMailbox");
                                    }
                                }
                                this.yvdwq(subtree);
                            }
                            // vayca is assigned, not appended to, so a later SearchableMailboxes
                            // element would replace this array.
                            item.vayca = mailboxes.ToArray();
                            break;

                        case "InPlaceHoldIdentity":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.pwcja = value;
                            }

                            break;

                        case "ManagedByOrganization":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.wsmyf = value;
                            }

                            break;

                        case "Language":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Language is stored as raw text, with no parsing or validation.
                                item.bluqa = value;
                            }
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
