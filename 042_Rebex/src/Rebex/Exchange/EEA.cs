/*
 * Fills an AJX object from XML. It handles only ExternalDirectoryObjectId itself and passes every
 * other element or attribute, with the same target, to the CKA converter fetched in the
 * constructor.
 */
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class EEA :
        CZ<AJX>
    {
        private CKA baseConvertor;
        public EEA(string localName) : 
                base(localName)
        {
            // The fallback is fetched with a null name and receives every name that OV does not
            // match.
            this.baseConvertor = CKA.EV(null);
        }
        /// <summary>
        /// Returns the QZ.Z instance for localName, creating a new one and passing it to QZ.B only
        /// when that is null.
        /// </summary>
        public static EEA EV(string localName)
        {
            EEA convertor = QZ.Z<EEA>(localName);
            if ((convertor == null))
            {
                convertor = new EEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, AJX target)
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
                        case "ExternalDirectoryObjectId":
                        {
                            // A self-closing element leaves target.RR unchanged.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            // Moves to the child node. An element holding abc stores abc, while an
                            // open-close pair with nothing inside stores the empty string taken
                            // from the end tag.
                            reader.Read();
                            string externalDirectoryObjectId = reader.Value;
                            target.RR = externalDirectoryObjectId;
                            break;
                        }
                        default:
                        {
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
