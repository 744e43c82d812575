/*
 * Fills an RJX object from XML. ItemIds may mix four kinds of child: RecurringMasterItemId,
 * RecurringMasterItemIdRanges, ItemId and OccurrenceItemId. Each is converted by its own converter
 * from a subtree reader, cast to JTN and kept in one array in document order. SavedItemFolderId is
 * converted by IT, and SaveItemToFolder is read as a boolean. Every other element or attribute
 * goes, with the same target, to the CKA converter fetched in the constructor.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class LEA :
        CZ<RJX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Each converter field is reassigned whenever its child kind appears and is used right
        /// after, so it keeps only the latest EV result.
        /// </summary>
        private YZ recurringMasterItemIdConvertor;
        private WB recurringMasterItemIdRangesConvertor;
        private SZ itemIdConvertor;
        private OB occurrenceItemIdConvertor;
        private IT savedItemFolderIdConvertor;
        public LEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static LEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; a new LEA is built and passed to QZ.B only
            // when QZ.Z gives null.
            LEA convertor = QZ.Z<LEA>(localName);
            if ((convertor == null))
            {
                convertor = new LEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, RJX target)
        {
            // NV runs first and, if it returns true, XV follows before the first node is examined.
            bool positioned = this.NV(reader);
            if (positioned)
            {
                this.XV(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "ItemIds":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // One list for all four child kinds keeps their relative order: an
                            // ItemId followed by an OccurrenceItemId gives two entries in that
                            // order.
                            System.Collections.Generic.List<JTN> itemIds = new System.Collections.Generic.List<JTN>();
                            // KV is polled on the subtree reader, and XV is called on it after
                            // every child, matched or not.
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "RecurringMasterItemId":
                                        {
                                            this.recurringMasterItemIdConvertor = YZ.EV("RecurringMasterItemId");
                                            // The cast to JTN lets results from four different
                                            // converters share one list.
                                            itemIds.Add(((JTN)(this.recurringMasterItemIdConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "RecurringMasterItemId");
                                            break;
                                        }
                                        case "RecurringMasterItemIdRanges":
                                        {
                                            this.recurringMasterItemIdRangesConvertor = WB.EV("RecurringMasterItemIdRanges");
                                            itemIds.Add(((JTN)(this.recurringMasterItemIdRangesConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        }
                                        case "ItemId":
                                        {
                                            this.itemIdConvertor = SZ.EV("ItemId");
                                            itemIds.Add(((JTN)(this.itemIdConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "ItemId");
                                            break;
                                        }
                                        case "OccurrenceItemId":
                                        {
                                            this.occurrenceItemIdConvertor = OB.EV("OccurrenceItemId");
                                            itemIds.Add(((JTN)(this.occurrenceItemIdConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "OccurrenceItemId");
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // Assigned after the loop; an ItemIds element with none of the four
                            // child names yields an empty array, and a later ItemIds replaces it.
                            target.AN = itemIds.ToArray();
                            break;
                        }
                        case "SavedItemFolderId":
                        {
                            this.savedItemFolderIdConvertor = IT.EV("SavedItemFolderId");
                            // WV is called on the main reader with the same name after the subtree
                            // has been handed to the IT converter.
                            target.OE = this.savedItemFolderIdConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "SavedItemFolderId");
                            break;
                        }
                        case "SaveItemToFolder":
                        {
                            // ReadContentAsBoolean accepts the xs:boolean forms true, false, 1 and
                            // 0; any other text makes it throw, and target.AE is then left
                            // unchanged.
                            target.AE = reader.ReadContentAsBoolean();
                            break;
                        }
                        default:
                        {
                            // Names not listed above, attributes included, go to the fallback
                            // converter with the same target.
                            this.baseConvertor.OV(reader, target);
                            break;
                        }
                    }
                }
                // XV runs after a node only when AV is true; FV then decides whether to continue.
                if (this.AV)
                {
                    this.XV(reader);
                }
            }
            while (this.FV(reader));
        }
    }
}
