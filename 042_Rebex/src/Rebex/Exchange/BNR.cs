/*
 * Reads one XML element into a UJ (ZUJ) object by stepping through its nodes and switching on each
 * element or attribute name. Each of the four known names gets its child serializer from that
 * type's MH, which parses a subtree reader scoped to the current element. The result goes into
 * obj.R, and ZH is then called with the same name.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.ZUJ;

namespace Rebex.Exchange
{
    internal class BNR : PA<UJ>
    {
        /// <summary>
        /// FH reassigns each of these from MH every time the matching element is met; the
        /// constructor does not set them.
        /// </summary>
        private PNR _principalNameSerializer;
        private HNR _sidSerializer;
        private MNR _primarySmtpAddressSerializer;
        private LNR _smtpAddressSerializer;
        public BNR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static BNR MH(string externalNamespace)
        {
            BNR serializer = AA.N<BNR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new BNR(externalNamespace);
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
                    // All four cases write obj.R, so the one read last wins: SID followed by
                    // SmtpAddress leaves R holding the SmtpAddress value.
                    switch (xmlReader.LocalName)
                    {
                        case "PrincipalName":
                            _principalNameSerializer = PNR.MH("PrincipalName");
                            // ReadSubtree confines the nested serializer to this element and its
                            // descendants, which leaves the siblings for the outer loop.
                            obj.R = _principalNameSerializer.FH(xmlReader.ReadSubtree());
                            ZH(xmlReader, "PrincipalName");
                            break;
                        case "SID":
                            _sidSerializer = HNR.MH("SID");
                            obj.R = _sidSerializer.FH(xmlReader.ReadSubtree());
                            ZH(xmlReader, "SID");
                            break;
                        case "PrimarySmtpAddress":
                            _primarySmtpAddressSerializer = MNR.MH("PrimarySmtpAddress");
                            obj.R = _primarySmtpAddressSerializer.FH(xmlReader.ReadSubtree());
                            ZH(xmlReader, "PrimarySmtpAddress");
                            break;
                        case "SmtpAddress":
                            _smtpAddressSerializer = LNR.MH("SmtpAddress");
                            obj.R = _smtpAddressSerializer.FH(xmlReader.ReadSubtree());
                            ZH(xmlReader, "SmtpAddress");
                            break;
                    }
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
