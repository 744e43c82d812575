/*
 * Fills a YUX object from XML. ParentItemId is converted by the SZ converter from a subtree
 * reader. Attachments is read child by child: FileAttachment children go through MV and
 * ItemAttachment children through DV. Both kinds of result are cast to ISN and kept in one array
 * in document order. Other elements and attributes go to the CKA converter fetched in the
 * constructor, with the same target.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class HEA :
        CZ<YUX>
    {
        private CKA baseConvertor;
        private SZ parentItemIdConvertor;
        /// <summary>
        /// Both attachment converter fields are reassigned each time their kind of child appears
        /// and are used immediately after.
        /// </summary>
        private MV fileAttachmentConvertor;
        private DV itemAttachmentConvertor;
        public HEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static HEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName, or a new HEA that is first passed to QZ.B
            // when QZ.Z gives null.
            HEA convertor = QZ.Z<HEA>(localName);
            if ((convertor == null))
            {
                convertor = new HEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        /// <summary>
        /// Writes into target in place. It calls NV, then XV if NV returned true, then examines
        /// each node, calling XV after it when AV is true, until FV returns false.
        /// </summary>
        public override void OV(XmlReader reader, YUX target)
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
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "ParentItemId":
                        {
                            this.parentItemIdConvertor = SZ.EV("ParentItemId");
                            // WV is called on the main reader with the same name once the
                            // ParentItemId subtree has been handed to the converter.
                            target.KR = this.parentItemIdConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "ParentItemId");
                            break;
                        }
                        case "Attachments":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // Holds both attachment kinds in one list, so order is kept across
                            // kinds: a file, an item and then a file give three entries in that
                            // order.
                            System.Collections.Generic.List<ISN> attachments = new System.Collections.Generic.List<ISN>();
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "FileAttachment":
                                        {
                                            this.fileAttachmentConvertor = MV.EV("FileAttachment");
                                            // The cast lets file and item attachment results share
                                            // the single ISN list.
                                            attachments.Add(((ISN)(this.fileAttachmentConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "FileAttachment");
                                            break;
                                        }
                                        case "ItemAttachment":
                                        {
                                            this.itemAttachmentConvertor = DV.EV("ItemAttachment");
                                            attachments.Add(((ISN)(this.itemAttachmentConvertor.OV(subtree.ReadSubtree()))));
                                            this.WV(reader, "ItemAttachment");
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // Assigned after the loop; an Attachments element with no
                            // FileAttachment or ItemAttachment child yields an empty array.
                            target.FR = attachments.ToArray();
                            break;
                        }
                        default:
                        {
                            // Unrecognized names, attributes included, go to the fallback
                            // converter with the same target.
                            this.baseConvertor.OV(reader, target);
                            break;
                        }
                    }
                }
                if (this.AV)
                {
                    this.XV(reader);
                }
            }
            while (this.FV(reader));
        }
    }
}
