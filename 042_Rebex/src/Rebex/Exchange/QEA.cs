/*
 * Fills an NJX object from XML. Association is converted by the QWA converter and Master by the
 * FWA converter, each from a subtree reader limited to that element, with WV called on the main
 * reader afterwards. Every other element or attribute is passed, with the same target, to the CKA
 * converter fetched in the constructor.
 */
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class QEA :
        CZ<NJX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Both converter fields are reassigned each time their element appears and are used right
        /// after.
        /// </summary>
        private QWA associationConvertor;
        private FWA masterConvertor;
        public QEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static QEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; a new QEA is created and passed to QZ.B
            // only when QZ.Z gives null.
            QEA convertor = QZ.Z<QEA>(localName);
            if ((convertor == null))
            {
                convertor = new QEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, NJX target)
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
                        case "Association":
                        {
                            this.associationConvertor = QWA.EV("Association");
                            // A second Association element overwrites target.ER with the later
                            // result.
                            target.ER = this.associationConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "Association");
                            break;
                        }
                        case "Master":
                        {
                            this.masterConvertor = FWA.EV("Master");
                            // A second Master element likewise overwrites target.QR.
                            target.QR = this.masterConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "Master");
                            break;
                        }
                        default:
                        {
                            // Unmatched names, attributes included, reach the fallback converter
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
