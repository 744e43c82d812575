/*
 * Fills an SUX object from XML. An AttachmentIds element is turned into an array by converting
 * each AttachmentId child through the NB converter and a subtree reader. Any other element or
 * attribute is passed, with the same target, to the CKA converter fetched in the constructor. The
 * outer loop examines each node once, runs XV after it when AV is true, and continues while FV
 * returns true.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class FEA :
        CZ<SUX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Reassigned on each AttachmentId and used right after, so it holds only the most recent
        /// EV result.
        /// </summary>
        private NB attachmentIdConvertor;
        public FEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        /// <summary>
        /// Returns the QZ.Z instance for localName; a new FEA is built and passed to QZ.B only when
        /// that is null.
        /// </summary>
        public static FEA EV(string localName)
        {
            FEA convertor = QZ.Z<FEA>(localName);
            if ((convertor == null))
            {
                convertor = new FEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, SUX target)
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
                        case "AttachmentIds":
                        {
                            // The subtree reader covers only AttachmentIds and its descendants, so
                            // reading through it cannot run past that element.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<DTN> attachmentIds = new System.Collections.Generic.List<DTN>();
                            // XV is called on the subtree after every child, and children with
                            // names other than AttachmentId add nothing to the list.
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
                            // Three AttachmentId children give a three-element array in document
                            // order; none gives an empty array, not null. A later AttachmentIds
                            // element replaces this array.
                            target.WR = attachmentIds.ToArray();
                            break;
                        }
                        default:
                        {
                            // Any other name, attributes included, goes to the fallback converter
                            // with the same target.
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
