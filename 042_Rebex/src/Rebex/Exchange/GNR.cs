/*
 * Reads a UJ (NUJ) object from XML and acts only on a node named TimeZoneDefinition; the switch
 * passes over every other name. That node is parsed by the XB serializer obtained through XB.MH,
 * and the result is stored in obj.O.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.NUJ;

namespace Rebex.Exchange
{
    internal class GNR : PA<UJ>
    {
        private XB _timeZoneDefinitionSerializer;
        public GNR(string externalNamespace) : base(externalNamespace)
        {
        }

        /// <summary>
        /// Returns what AA.N yields for this namespace. Only when that is null does it build a new
        /// serializer, hand it to AA.A and return it.
        /// </summary>
        public static GNR MH(string externalNamespace)
        {
            GNR serializer = AA.N<GNR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new GNR(externalNamespace);
                AA.A(serializer);
            }
            return serializer;
        }

        // Deserialize the xml back to object
        public override void FH(XmlReader xmlReader, UJ obj)
        {

            if (CH(xmlReader))
                YH(xmlReader);

            // The body runs once on the current node before NH is first consulted.
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element
                    || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    string xmlLocalName = xmlReader.LocalName;
                    switch (xmlLocalName)
                    {
                        case "TimeZoneDefinition":
                            _timeZoneDefinitionSerializer = XB.MH("TimeZoneDefinition");
                            // The subtree reader keeps XB from reading past this element.
                            obj.O = _timeZoneDefinitionSerializer.FH(xmlReader.ReadSubtree());
                            ZH(xmlReader, "TimeZoneDefinition");
                            break;
                    }
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
