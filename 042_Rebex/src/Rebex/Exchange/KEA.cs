/*
 * Fills a DUX object from XML. AttachmentShape is converted by the KWA converter from a subtree
 * reader. AttachmentIds is read child by child, with each AttachmentId converted through NB and
 * collected into an array in document order. Every other element or attribute is passed, with the
 * same target, to the CKA converter fetched in the constructor. The outer loop calls NV first,
 * runs XV after nodes when AV is true, and continues while FV returns true.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class KEA :
        CZ<DUX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Both converter fields are reassigned each time their element appears and are used only
        /// right after, so they hold the latest EV result.
        /// </summary>
        private KWA attachmentShapeConvertor;
        private NB attachmentIdConvertor;
        public KEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static KEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; a new KEA is created and passed to QZ.B
            // only when QZ.Z gives null.
            KEA convertor = QZ.Z<KEA>(localName);
            if ((convertor == null))
            {
                convertor = new KEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, DUX target)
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
                        case "AttachmentShape":
                        {
                            this.attachmentShapeConvertor = KWA.EV("AttachmentShape");
                            // ReadSubtree confines the converter to AttachmentShape and its
                            // descendants; WV then runs on the main reader with the same name.
                            target.XR = this.attachmentShapeConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "AttachmentShape");
                            break;
                        }
                        case "AttachmentIds":
                        {
                            // Reads only inside AttachmentIds; children other than AttachmentId
                            // add nothing to the list.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<DTN> attachmentIds = new System.Collections.Generic.List<DTN>();
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "AttachmentId":
                                        {
                                            this.attachmentIdConvertor = NB.EV("AttachmentId");
                                            attachmentIds.Add(this.attachmentIdConvertor.OV(subtree.ReadSubtree()));
                                            this.WV(reader, "AttachmentId");
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // Set after the loop in document order; an AttachmentIds element with
                            // no AttachmentId child yields an empty array, not null.
                            target.WR = attachmentIds.ToArray();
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
