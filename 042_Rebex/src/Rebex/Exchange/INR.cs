/*
 * Reads a UJ (LUJ) object from XML and acts only on a node named Version. That node's content is
 * read as a string, passed to IPR.R, and the result is stored in obj.B. The switch ignores all
 * other names.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.LUJ;

namespace Rebex.Exchange
{
    internal class INR : PA<UJ>
    {
        public INR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static INR MH(string externalNamespace)
        {
            INR serializer = AA.N<INR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new INR(externalNamespace);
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
                    switch (xmlReader.LocalName)
                    {
                        case "Version":
                            // When the reader sits on an attribute, this reads that attribute's
                            // value, so a Version attribute works as well as a Version element.
                            string version = xmlReader.ReadContentAsString();
                            obj.B = IPR.R(version);
                            break;
                    }
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
