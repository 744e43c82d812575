/*
 * Fills an HJX object from XML by matching each element or attribute against thirteen local names
 * in a string switch. ItemShape, five paged-view kinds, two grouping kinds, Restriction and
 * QueryString are each converted from a subtree reader by a converter from that type's EV, with WV
 * called on the main reader afterwards. SortOrder and ParentFolderIds become arrays, and Traversal
 * is parsed from text by IVA.O. Any other name is passed, with the same target, to the CKA
 * converter fetched in the constructor.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class VEA :
        CZ<HJX>
    {
        /// <summary>
        /// Fallback for every name the switch does not list; it writes into the same target.
        /// </summary>
        private CKA baseConvertor;
        /// <summary>
        /// Each converter field is reassigned whenever its element appears and read only right
        /// after, so it holds the latest EV result.
        /// </summary>
        private WKA itemShapeConvertor;
        private QKA fractionalPageItemViewConvertor;
        private ZKA indexedPageItemViewConvertor;
        private HKA contactsViewConvertor;
        private RKA calendarViewConvertor;
        private EKA seekToConditionPageItemViewConvertor;
        private PWA groupByConvertor;
        private JWA distinguishedGroupByConvertor;
        private ZD restrictionConvertor;
        private VWA fieldOrderConvertor;
        private OC distinguishedFolderIdConvertor;
        private SI folderIdConvertor;
        private CWA queryStringConvertor;
        /// <summary>
        /// Passes the element name to the CZ base and fetches the fallback converter with a null
        /// name; the other fields stay null until used.
        /// </summary>
        public VEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        /// <summary>
        /// Returns the QZ.Z instance for localName; a new VEA is created and passed to QZ.B only
        /// when QZ.Z gives null.
        /// </summary>
        public static VEA EV(string localName)
        {
            VEA convertor = QZ.Z<VEA>(localName);
            if ((convertor == null))
            {
                convertor = new VEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        /// <summary>
        /// Writes into target in place. It calls NV, then XV if NV returned true, then examines
        /// each node at least once, calling XV after it when AV is true, until FV returns false.
        /// </summary>
        public override void OV(XmlReader reader, HJX target)
        {
            bool positioned = this.NV(reader);
            if (positioned)
            {
                this.XV(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    // LocalName ignores any prefix, so elements are matched by local name alone,
                    // whatever their namespace.
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "ItemShape":
                        {
                            this.itemShapeConvertor = WKA.EV("ItemShape");
                            target.IN = this.itemShapeConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "ItemShape");
                            break;
                        }
                        case "FractionalPageItemView":
                        {
                            this.fractionalPageItemViewConvertor = QKA.EV("FractionalPageItemView");
                            // FractionalPageItemView, IndexedPageItemView, ContactsView,
                            // CalendarView and SeekToConditionPageItemView all write target.RH.
                            // When several appear, the last one read is kept.
                            target.RH = this.fractionalPageItemViewConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "FractionalPageItemView");
                            break;
                        }
                        case "IndexedPageItemView":
                        {
                            this.indexedPageItemViewConvertor = ZKA.EV("IndexedPageItemView");
                            target.RH = this.indexedPageItemViewConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "IndexedPageItemView");
                            break;
                        }
                        case "ContactsView":
                        {
                            this.contactsViewConvertor = HKA.EV("ContactsView");
                            target.RH = this.contactsViewConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "ContactsView");
                            break;
                        }
                        case "CalendarView":
                        {
                            this.calendarViewConvertor = RKA.EV("CalendarView");
                            target.RH = this.calendarViewConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "CalendarView");
                            break;
                        }
                        case "SeekToConditionPageItemView":
                        {
                            this.seekToConditionPageItemViewConvertor = EKA.EV("SeekToConditionPageItemView");
                            target.RH = this.seekToConditionPageItemViewConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "SeekToConditionPageItemView");
                            break;
                        }
                        case "GroupBy":
                        {
                            this.groupByConvertor = PWA.EV("GroupBy");
                            // GroupBy and DistinguishedGroupBy both write target.YR, so the later
                            // of the two wins.
                            target.YR = this.groupByConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "GroupBy");
                            break;
                        }
                        case "DistinguishedGroupBy":
                        {
                            this.distinguishedGroupByConvertor = JWA.EV("DistinguishedGroupBy");
                            target.YR = this.distinguishedGroupByConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "DistinguishedGroupBy");
                            break;
                        }
                        case "Restriction":
                        {
                            this.restrictionConvertor = ZD.EV("Restriction");
                            target.VR = this.restrictionConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "Restriction");
                            break;
                        }
                        case "SortOrder":
                        {
                            // FieldOrder results are kept in document order; a SortOrder without
                            // FieldOrder children gives a zero-length array, not null.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<HIX> fieldOrders = new System.Collections.Generic.List<HIX>();
                            // KV is polled on the subtree reader, and XV is called on the subtree
                            // after every child, matched or not.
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
                            // Assigned after the loop, so a later SortOrder replaces this array
                            // rather than extending it.
                            target.JN = fieldOrders.ToArray();
                            break;
                        }
                        case "ParentFolderIds":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // DistinguishedFolderId and FolderId children share one list, so their
                            // order is kept: a FolderId and then a DistinguishedFolderId give two
                            // entries in that order.
                            System.Collections.Generic.List<JGN> parentFolderIds = new System.Collections.Generic.List<JGN>();
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "DistinguishedFolderId":
                                        {
                                            this.distinguishedFolderIdConvertor = OC.EV("DistinguishedFolderId");
                                            // The cast to JGN lets both folder-id converters feed
                                            // the same list.
                                            parentFolderIds.Add(((JGN)(this.distinguishedFolderIdConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "DistinguishedFolderId");
                                            break;
                                        }
                                        case "FolderId":
                                        {
                                            this.folderIdConvertor = SI.EV("FolderId");
                                            parentFolderIds.Add(((JGN)(this.folderIdConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "FolderId");
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // An empty ParentFolderIds element gives a zero-length array.
                            target.GH = parentFolderIds.ToArray();
                            break;
                        }
                        case "QueryString":
                        {
                            this.queryStringConvertor = CWA.EV("QueryString");
                            // QueryString is treated as a structured element and converted by CWA
                            // from its own subtree reader.
                            target.JR = this.queryStringConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "QueryString");
                            break;
                        }
                        case "Traversal":
                        {
                            // ReadContentAsString returns the current content as text; for an
                            // attribute node that is its value, so Traversal="x" passes x to
                            // IVA.O.
                            string traversal = reader.ReadContentAsString();
                            target.MR = IVA.O(traversal);
                            break;
                        }
                        default:
                        {
                            // Names outside the switch, attributes included, go to the fallback
                            // converter with the same target.
                            this.baseConvertor.OV(reader, target);
                            break;
                        }
                    }
                }
                // XV runs after each node only when AV is true; FV then decides whether the loop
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
