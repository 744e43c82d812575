/*
 * Reads a UJ (HUJ) object from XML by wrapping the value of a text node in a one-element string
 * array stored in obj.Q. Element and attribute names select nothing here.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.HUJ;

namespace Rebex.Exchange
{
    internal class XNR : PA<UJ>
    {
        public XNR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static XNR MH(string externalNamespace)
        {
            XNR serializer = AA.N<XNR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new XNR(externalNamespace);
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
                    var xmlLocalName = xmlReader.LocalName;
                }

                if (xmlReader.NodeType == XmlNodeType.Text)
                {
                    // A fresh array replaces Q on every Text node, so text split across nodes
                    // keeps only the last piece. For example, pieces "a" and "b" leave Q = { "b"
                    // }.
                    obj.Q = new string[] { xmlReader.Value };
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
