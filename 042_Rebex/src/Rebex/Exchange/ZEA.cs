/*
 * Fills an XJX object from XML. PersonaId is converted by the SZ converter and EmailAddress by the
 * MI converter, each from a subtree reader limited to that element, with WV called on the main
 * reader afterwards. Every other element or attribute is passed, with the same target, to the CKA
 * converter fetched in the constructor.
 */
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class ZEA :
        CZ<XJX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Both converter fields are reassigned each time their element appears and are used right
        /// after.
        /// </summary>
        private SZ personaIdConvertor;
        private MI emailAddressConvertor;
        public ZEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static ZEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; a new ZEA is created and passed to QZ.B
            // only when QZ.Z gives null.
            ZEA convertor = QZ.Z<ZEA>(localName);
            if ((convertor == null))
            {
                convertor = new ZEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, XJX target)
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
                        case "PersonaId":
                        {
                            this.personaIdConvertor = SZ.EV("PersonaId");
                            // A repeated PersonaId overwrites target.ZR with the later result.
                            target.ZR = this.personaIdConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "PersonaId");
                            break;
                        }
                        case "EmailAddress":
                        {
                            this.emailAddressConvertor = MI.EV("EmailAddress");
                            // A repeated EmailAddress likewise overwrites target.SK.
                            target.SK = this.emailAddressConvertor.OV(reader.ReadSubtree());
                            this.WV(reader, "EmailAddress");
                            break;
                        }
                        default:
                        {
                            // Unmatched names, attributes included, go to the fallback converter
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
