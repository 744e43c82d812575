/*
 * Fills a WJX object from XML by walking the reader node by node and matching each element or
 * attribute against seven local names. Structured children are each passed to a converter from
 * that type's EV, which reads through a ReadSubtree reader; WV is then called on the main reader
 * with the same name. These children are PersonaShape, IndexedPageItemView, Restriction,
 * AggregationRestriction and ParentFolderId. SortOrder is collected into an array of FieldOrder
 * results, and QueryString is taken as plain text. Every unmatched name goes to the CKA converter
 * fetched in the constructor, with the same target, so both converters write into one object.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class BEA :
        CZ<WJX>
    {
        /// <summary>
        /// Fallback for every element or attribute name the lookup table does not contain. It
        /// receives the same reader and target, so its output lands in the same object.
        /// </summary>
        private CKA baseConvertor;
        /// <summary>
        /// Each converter field is reassigned when its element is met in OV and is read only right
        /// after being set. It therefore holds whichever converter the latest EV call returned.
        /// </summary>
        private ZWA personaShapeConvertor;
        private ZKA indexedPageItemViewConvertor;
        /// <summary>
        /// Shared by Restriction and AggregationRestriction; each case fetches it with its own
        /// element name just before use.
        /// </summary>
        private ZD restrictionConvertor;
        private VWA fieldOrderConvertor;
        private IT parentFolderIdConvertor;
        /// <summary>
        /// Passes the element name on to the CZ base and fetches the fallback converter with a null
        /// name. The other converter fields stay null until OV meets their element.
        /// </summary>
        public BEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        /// <summary>
        /// Returns what QZ.Z yields for localName. Only when that is null is a new BEA built and
        /// passed to QZ.B before being returned.
        /// </summary>
        public static BEA EV(string localName)
        {
            BEA convertor = QZ.Z<BEA>(localName);
            if ((convertor == null))
            {
                convertor = new BEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        /// <summary>
        /// Writes into target in place and returns nothing. NV is called first and, when it returns
        /// true, XV follows. Then each node is examined, XV runs after it whenever AV is true, and
        /// the loop repeats while FV returns true. Because this is a do-while, the first node is
        /// always examined, even when FV would return false at once.
        /// </summary>
        public override void OV(XmlReader reader, WJX target)
        {
            bool positioned = this.NV(reader);
            if (positioned)
            {
                this.XV(reader);
            }
            do
            {
                // End tags, text, whitespace and other node types are not dispatched, but the AV
                // and FV steps below still run for them.
                if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    // LocalName ignores any prefix, so t:SortOrder and SortOrder both match; the
                    // namespace is never compared.
                    string elementName = reader.LocalName;
                    bool handled = false;
                    if (elementName != null)
                    {
                        // Built by the first call that reaches this point and kept in the static
                        // YPX.AW, so later calls reuse the same table. The indices 0 to 6 must
                        // stay in step with the switch cases below; for example, Restriction maps
                        // to 2 and reaches case 2.
                        if (global::YPX.AW == null)
                        {
                            global::YPX.AW = new System.Collections.Generic.Dictionary<string, int>(7)
                            {
                                {
                                    "PersonaShape",
                                    0
                                },
                                {
                                    "IndexedPageItemView",
                                    1
                                },
                                {
                                    "Restriction",
                                    2
                                },
                                {
                                    "AggregationRestriction",
                                    3
                                },
                                {
                                    "SortOrder",
                                    4
                                },
                                {
                                    "ParentFolderId",
                                    5
                                },
                                {
                                    "QueryString",
                                    6
                                }
                            };
                        }
                        int index;
                        // A name absent from the table leaves handled false, which routes the node
                        // to the base converter further down.
                        if (global::YPX.AW.TryGetValue(elementName, out index))
                        {
                            handled = true;
                            switch (index)
                            {
                                case 0:
                                {
                                    this.personaShapeConvertor = ZWA.EV("PersonaShape");
                                    // ReadSubtree gives the child converter a reader limited to
                                    // the PersonaShape element and its descendants, so reading
                                    // through it cannot run into sibling elements.
                                    target.BR = this.personaShapeConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "PersonaShape");
                                    break;
                                }
                                case 1:
                                {
                                    this.indexedPageItemViewConvertor = ZKA.EV("IndexedPageItemView");
                                    target.IR = this.indexedPageItemViewConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "IndexedPageItemView");
                                    break;
                                }
                                case 2:
                                {
                                    this.restrictionConvertor = ZD.EV("Restriction");
                                    target.VR = this.restrictionConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "Restriction");
                                    break;
                                }
                                case 3:
                                {
                                    this.restrictionConvertor = ZD.EV("AggregationRestriction");
                                    // Uses the same converter type as Restriction, but the result
                                    // goes to a separate property, so a restriction and an
                                    // aggregation restriction can both be present.
                                    target.LR = this.restrictionConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "AggregationRestriction");
                                    break;
                                }
                                case 4:
                                {
                                    // FieldOrder results are added in document order. Two
                                    // FieldOrder children give a two-element array, and a
                                    // SortOrder with no FieldOrder child gives a zero-length
                                    // array, not null.
                                    System.Xml.XmlReader subtree = reader.ReadSubtree();
                                    System.Collections.Generic.List<HIX> fieldOrders = new System.Collections.Generic.List<HIX>();
                                    // The loop continues while KV returns true for the subtree
                                    // reader; XV is called on the subtree at the end of every
                                    // pass, whether or not the child matched.
                                    while (this.KV(subtree))
                                    {
                                        if ((reader.NodeType == XmlNodeType.Element))
                                        {
                                            string childName = subtree.LocalName;
                                            switch (childName)
                                            {
                                                // Only FieldOrder children are converted; a child
                                                // with any other name adds nothing to the list.
                                                case "FieldOrder":
                                                {
                                                    this.fieldOrderConvertor = VWA.EV("FieldOrder");
                                                    fieldOrders.Add(this.fieldOrderConvertor.OV(subtree.ReadSubtree()));
                                                    this.WV(reader, "FieldOrder");
                                                    break;
                                                }
                                            }
                                        }
                                        this.XV(subtree);
                                    }
                                    // Assigned once after the loop, so a second SortOrder replaces
                                    // the earlier array instead of extending it.
                                    target.JN = fieldOrders.ToArray();
                                    break;
                                }
                                case 5:
                                {
                                    this.parentFolderIdConvertor = IT.EV("ParentFolderId");
                                    target.UR = this.parentFolderIdConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "ParentFolderId");
                                    break;
                                }
                                case 6:
                                {
                                    // A self-closing QueryString element leaves whatever target.JR
                                    // already held.
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    // Moves to the first child node. For a QueryString holding
                                    // abc, that is the text node and Value is abc; an open-close
                                    // pair with nothing inside lands on the end tag, whose Value
                                    // is an empty string.
                                    reader.Read();
                                    string queryString = reader.Value;
                                    target.JR = queryString;
                                    break;
                                }
                            }
                        }
                    }
                    // Unmatched names, attributes included, are handed to the base converter with
                    // this same target.
                    if (!handled)
                    {
                        this.baseConvertor.OV(reader, target);
                    }
                }
                // Checked after every node, dispatched or not. When AV is false, XV is skipped and
                // FV alone decides whether the loop goes on.
                if (this.AV)
                {
                    this.XV(reader);
                }
            }
            while (this.FV(reader));
        }
    }
}
