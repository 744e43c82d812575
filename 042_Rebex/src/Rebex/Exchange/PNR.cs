/*
 * Reads a UJ (YUJ) object from XML by copying the value of the text nodes met while stepping
 * through the element. Element and attribute names select nothing here.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.YUJ;

namespace Rebex.Exchange
{
    internal class PNR : PA<UJ>
    {
        public PNR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static PNR MH(string externalNamespace)
        {
            PNR serializer = AA.N<PNR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new PNR(externalNamespace);
                AA.A(serializer);
            }
            return serializer;
        }

        // Deserialize the xml back to object
        public override void FH(XmlReader xmlReader, UJ obj)
        {

            if (CH(xmlReader))
                YH(xmlReader);

            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element
                    || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    string xmlLocalName = xmlReader.LocalName;
                }

                if (xmlReader.NodeType == XmlNodeType.Text)
                {
                    // Each Text node overwrites obj.R, so if the text is split across several
                    // nodes only the last piece is kept. For example, pieces "a" then "b" leave R
                    // as "b".
                    obj.R = xmlReader.Value;
                }
                
                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
