/*
 * Fills an FJX object from XML by walking the reader node by node and matching each element or
 * attribute against nine local names held in a lazily built static table. Paged views,
 * ParentFolderId, QueryString and ConversationShape are each converted from a ReadSubtree reader
 * by a converter from that type's EV, with WV called on the main reader afterwards. SortOrder
 * becomes an array of FieldOrder results. MailboxScope, Traversal and ViewFilter are read as text,
 * parsed by TBA.O, ZVA.O and BVA.O, and each also sets a companion boolean to true. Unmatched
 * names go to the CKA converter fetched in the constructor.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class CEA :
        CZ<FJX>
    {
        /// <summary>
        /// Fallback for names not found in the table; it writes into the same target object as this
        /// class.
        /// </summary>
        private CKA baseConvertor;
        /// <summary>
        /// Converter fields are reassigned each time their element appears and used right after, so
        /// each keeps only the latest EV result.
        /// </summary>
        private ZKA indexedPageItemViewConvertor;
        private EKA seekToConditionPageItemViewConvertor;
        private VWA fieldOrderConvertor;
        private IT parentFolderIdConvertor;
        private CWA queryStringConvertor;
        private IWA conversationShapeConvertor;
        /// <summary>
        /// Passes the element name to the CZ base and fetches the fallback converter with a null
        /// name; the other converter fields start as null.
        /// </summary>
        public CEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        /// <summary>
        /// Returns the instance QZ.Z yields for localName. When QZ.Z gives null, it builds a new
        /// CEA, passes it to QZ.B and returns it.
        /// </summary>
        public static CEA EV(string localName)
        {
            CEA convertor = QZ.Z<CEA>(localName);
            if ((convertor == null))
            {
                convertor = new CEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        /// <summary>
        /// Writes into target in place. NV is called first, followed by XV when NV returns true.
        /// Each node is then examined at least once, XV follows it whenever AV is true, and the
        /// loop runs on while FV returns true.
        /// </summary>
        public override void OV(XmlReader reader, FJX target)
        {
            bool positioned = this.NV(reader);
            if (positioned)
            {
                this.XV(reader);
            }
            do
            {
                // Only element and attribute nodes are dispatched; other node types fall straight
                // through to the AV and FV steps.
                if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    // LocalName ignores prefixes, so matching is by local name alone and the
                    // namespace is not checked.
                    string elementName = reader.LocalName;
                    bool handled = false;
                    if (elementName != null)
                    {
                        // Created on first use and kept in the static YPX.NW for every later call.
                        // Capacity 9 matches the nine entries, and each index must match its case
                        // below; for example, Traversal is 7 and reaches case 7.
                        if (global::YPX.NW == null)
                        {
                            global::YPX.NW = new System.Collections.Generic.Dictionary<string, int>(9)
                            {
                                {
                                    "IndexedPageItemView",
                                    0
                                },
                                {
                                    "SeekToConditionPageItemView",
                                    1
                                },
                                {
                                    "SortOrder",
                                    2
                                },
                                {
                                    "ParentFolderId",
                                    3
                                },
                                {
                                    "MailboxScope",
                                    4
                                },
                                {
                                    "QueryString",
                                    5
                                },
                                {
                                    "ConversationShape",
                                    6
                                },
                                {
                                    "Traversal",
                                    7
                                },
                                {
                                    "ViewFilter",
                                    8
                                }
                            };
                        }
                        int index;
                        if (global::YPX.NW.TryGetValue(elementName, out index))
                        {
                            // Every name found in the table counts as handled, even when its case
                            // stops early on a self-closing element, so the base converter never
                            // sees it.
                            handled = true;
                            switch (index)
                            {
                                case 0:
                                {
                                    this.indexedPageItemViewConvertor = ZKA.EV("IndexedPageItemView");
                                    target.RH = this.indexedPageItemViewConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "IndexedPageItemView");
                                    break;
                                }
                                case 1:
                                {
                                    this.seekToConditionPageItemViewConvertor = EKA.EV("SeekToConditionPageItemView");
                                    // IndexedPageItemView and SeekToConditionPageItemView both
                                    // write target.RH, so when both appear the one read later
                                    // wins.
                                    target.RH = this.seekToConditionPageItemViewConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "SeekToConditionPageItemView");
                                    break;
                                }
                                case 2:
                                {
                                    // Collects FieldOrder results in document order; a SortOrder
                                    // without FieldOrder children yields a zero-length array,
                                    // never null.
                                    System.Xml.XmlReader subtree = reader.ReadSubtree();
                                    System.Collections.Generic.List<HIX> fieldOrders = new System.Collections.Generic.List<HIX>();
                                    // KV is polled on the subtree reader, and XV is called on the
                                    // subtree after every child, matched or not.
                                    while (this.KV(subtree))
                                    {
                                        if ((reader.NodeType == XmlNodeType.Element))
                                        {
                                            string childName = subtree.LocalName;
                                            switch (childName)
                                            {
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
                                    // Set once after the loop, so it replaces rather than extends
                                    // any array left by an earlier SortOrder.
                                    target.JN = fieldOrders.ToArray();
                                    break;
                                }
                                case 3:
                                {
                                    this.parentFolderIdConvertor = IT.EV("ParentFolderId");
                                    target.UR = this.parentFolderIdConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "ParentFolderId");
                                    break;
                                }
                                case 4:
                                {
                                    // A self-closing MailboxScope leaves both TN and MN untouched.
                                    if (reader.IsEmptyElement)
                                    {
                                        break;
                                    }
                                    reader.Read();
                                    string mailboxScope = reader.Value;
                                    // The text reached by Read is parsed by TBA.O. MN is set to
                                    // true only on this path, so it is never set when MailboxScope
                                    // is absent or self-closing.
                                    target.TN = TBA.O(mailboxScope);
                                    target.MN = true;
                                    break;
                                }
                                case 5:
                                {
                                    this.queryStringConvertor = CWA.EV("QueryString");
                                    // QueryString is treated as a structured element here: CWA
                                    // converts it from a subtree reader rather than its text being
                                    // read directly.
                                    target.JR = this.queryStringConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "QueryString");
                                    break;
                                }
                                case 6:
                                {
                                    this.conversationShapeConvertor = IWA.EV("ConversationShape");
                                    target.TR = this.conversationShapeConvertor.OV(reader.ReadSubtree());
                                    this.WV(reader, "ConversationShape");
                                    break;
                                }
                                case 7:
                                {
                                    // ReadContentAsString returns the current content as text; for
                                    // an attribute node that is the attribute value, so
                                    // Traversal="x" yields x. GR becomes true only after ZVA.O
                                    // returns.
                                    string traversal = reader.ReadContentAsString();
                                    target.MR = ZVA.O(traversal);
                                    target.GR = true;
                                    break;
                                }
                                case 8:
                                {
                                    string viewFilter = reader.ReadContentAsString();
                                    // BVA.O parses the text, and SR is set to true right after, so
                                    // SR is set only when this branch ran to completion.
                                    target.DR = BVA.O(viewFilter);
                                    target.SR = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Names missing from the table reach the base converter with the same target.
                    if (!handled)
                    {
                        this.baseConvertor.OV(reader, target);
                    }
                }
                // Runs after every node. When AV is false, only FV decides whether the loop
                // continues.
                if (this.AV)
                {
                    this.XV(reader);
                }
            }
            while (this.FV(reader));
        }
    }
}
