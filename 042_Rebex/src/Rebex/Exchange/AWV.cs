/*
 * Fills a QFT from an XML element by walking its nodes and switching on each element's local name.
 * "Periods" and "TransitionsGroups" are container elements: their children are read one at a time
 * through OWV and KDV and collected into HFT and FFT arrays. A lone "Transitions" element is read
 * through KDV into a single value, and "Id" and "Name" are copied as strings. Every child parser
 * comes from its SB factory with the element name as namespace and gets a ReadSubtree reader, so
 * it sees only that element; QB is then called on the outer reader with the same name. Names not
 * listed fall to the default branch and are left unread.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Rebex.Exchange;

    internal class AWV : RO<QFT>
    {
        /// <summary>
        /// Holds the OWV fetched for the latest "Period" element; JB reassigns it every time and no
        /// other member reads it.
        /// </summary>
        private OWV Period;

        /// <summary>
        /// Holds the KDV fetched for the latest "TransitionsGroup" or "Transitions" element; the
        /// two cases share this one slot, which JB overwrites before each use.
        /// </summary>
        private KDV TransitionsGroup;

        public AWV(string @namespace) : 
                base(@namespace)
        {
        }

        /// <summary>
        /// Returns the instance FO.B yields for this namespace. Only when that is null is a new AWV
        /// built, passed to FO.N and returned.
        /// </summary>
        public static AWV SB(string @namespace)
        {
            AWV def = FO.B<AWV>(@namespace);
            if (def == null)
            {
                def = new AWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        /// <summary>
        /// The loop looks at the current node before advancing, so the first node checked is
        /// wherever the reader stands on entry, unless LB reports true and GB is called once first.
        /// </summary>
        public override void JB(XmlReader reader, QFT e)
        {
            if (LB(reader))
            {
                this.GB(reader);
            }

            do
            {
                // Attribute nodes pass this test as well as elements, so a matching attribute name
                // takes the same branch.
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                    case "Periods":
                        {
                            // The subtree reader covers only the Periods element and its
                            // descendants, so the inner loop ends at its end tag instead of
                            // running into sibling elements.
                            XmlReader periodsReader = reader.ReadSubtree();
                            List<HFT> list
                                    = new List<HFT>();
                            while (this.HB(periodsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (periodsReader.LocalName)
                                    {
                                    case "Period":
                                        this.Period
                                          = OWV.SB(
                                                   "Period");
                                        {
                                            // Each Period is parsed from its own nested subtree,
                                            // and the HFT it returns is appended in document
                                            // order.
                                            list.Add(
                                                     this.Period.JB(
                                                                    periodsReader.ReadSubtree()));
                                        }

                                        this.QB(
                                                reader,
                                                "Period");
                                        break;
                                    }
                                }

                                this.GB(periodsReader);
                            }

                            // Replaces e.D outright with the collected items; an empty Periods
                            // element still yields a zero-length array, not null.
                            e.D
                                    = list.ToArray();
                        }

                        break;
                    case "TransitionsGroups":
                        {
                            XmlReader groupsReader = reader.ReadSubtree();
                            List<FFT> list
                                    = new List<FFT>();
                            while (this.HB(groupsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (groupsReader.LocalName)
                                    {
                                    case "TransitionsGroup":
                                        this.TransitionsGroup
                                          = KDV.SB(
                                                   "TransitionsGroup");
                                        {
                                            list.Add(
                                                     this.TransitionsGroup.JB(
                                                                              groupsReader.ReadSubtree()));
                                        }

                                        this.QB(
                                                reader,
                                                "TransitionsGroup");
                                        break;
                                    }
                                }

                                this.GB(groupsReader);
                            }

                            // Assigned the same way: e.J gets a fresh array, empty if no
                            // TransitionsGroup child was read.
                            e.J
                                    = list.ToArray();
                        }

                        break;
                    // Unlike TransitionsGroups, this single element is read straight through KDV
                    // from the outer reader's subtree, and the result lands in e.L instead of an
                    // array.
                    case "Transitions":
                        this.TransitionsGroup
                          = KDV.SB(
                                   "Transitions");
                        {
                            e.L

                                = this.TransitionsGroup.JB(
                                                           reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "Transitions");
                        break;
                    case "Id":
                        {
                            e.C
                                = reader.ReadContentAsString();
                        }

                        break;
                    case "Name":
                        {
                            e.Q
                                = reader.ReadContentAsString();
                        }

                        break;
                    default:
                        break;
                    }
                }

                // When YB is set, GB is called on the outer reader before FB decides whether the
                // loop continues.
                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
    }
}
