/*
 * Reads a UJ (TUJ) object from XML: four integer parts and a version string, matched by element or
 * attribute name. Each integer is paired with a boolean member that is set to true only after its
 * value has been parsed. A part that never appears leaves both its value and its flag untouched.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.TUJ;

namespace Rebex.Exchange
{
    internal class ONR : PA<UJ>
    {
        public ONR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static ONR MH(string externalNamespace)
        {
            ONR serializer = AA.N<ONR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new ONR(externalNamespace);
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
                        case "MajorVersion":
                            // ReadContentAsInt throws when the content is not a valid integer, and
                            // the flag on the next line is then never set. For a MajorVersion
                            // value of 15, D becomes 15 and C becomes true.
                            obj.D = xmlReader.ReadContentAsInt();
                            obj.C = true;
                            break;
                        case "MinorVersion":
                            obj.Z = xmlReader.ReadContentAsInt();
                            obj.T = true;
                            break;
                        case "MajorBuildNumber":
                            obj.N = xmlReader.ReadContentAsInt();
                            obj.A = true;
                            break;
                        case "MinorBuildNumber":
                            obj.L = xmlReader.ReadContentAsInt();
                            obj.M = true;
                            break;
                        case "Version":
                            // Version is kept as raw text and has no flag, so a missing Version
                            // leaves B unchanged.
                            obj.B = xmlReader.ReadContentAsString();
                            break;
                    }
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
