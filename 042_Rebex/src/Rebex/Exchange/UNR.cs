/*
 * Reads a UJ (AUJ) object from XML whose only recognised child is ConnectingSID. That element is
 * handed to a BNR serializer obtained through BNR.MH, and the value it returns is stored in obj.U.
 * ZH is then called with the element name.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.AUJ;

namespace Rebex.Exchange
{
    internal class UNR : PA<UJ>
    {
        /// <summary>
        /// Refreshed from BNR.MH whenever FH meets a ConnectingSID node, rather than set up in the
        /// constructor.
        /// </summary>
        private BNR _connectingSidSerializer;
        public UNR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static UNR MH(string externalNamespace)
        {
            UNR serializer = AA.N<UNR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new UNR(externalNamespace);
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
                        case "ConnectingSID":
                            _connectingSidSerializer = BNR.MH("ConnectingSID");
                            // The nested reader is limited to this element's subtree, so BNR
                            // cannot consume the siblings that follow it.
                            obj.U = _connectingSidSerializer.FH(xmlReader.ReadSubtree());
                            ZH(xmlReader, "ConnectingSID");
                            break;
                    }
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
