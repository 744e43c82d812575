/*
 * Reads a UJ (MUJ) object holding two string arrays from XML: Role entries under UserRoles go to
 * obj.I, and those under ApplicationRoles go to obj.V. Each list element gets its own subtree
 * reader, walked with TH and YH. Every Role found contributes the value of the node right after
 * its start tag. The two branches differ only in their source element and target member.
 */
using System;
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using UJ = Rebex.Exchange.MUJ;

namespace Rebex.Exchange
{
    internal class VNR : PA<UJ>
    {
        public VNR(string externalNamespace) : base(externalNamespace)
        {
        }

        public static VNR MH(string externalNamespace)
        {
            VNR serializer = AA.N<VNR>(externalNamespace);
            if (serializer == null)
            {
                serializer = new VNR(externalNamespace);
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
                        case "UserRoles":
                            XmlReader userRolesXmlReader = xmlReader.ReadSubtree();
                            // Role values collect in a list and become an array only after the
                            // whole subtree is walked. A UserRoles element with no Role children
                            // therefore still yields an empty array rather than null.
                            var userRolesRoles = new System.Collections.Generic.List<string>();
                            while (TH(userRolesXmlReader))
                            {
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                {
                                    switch (userRolesXmlReader.LocalName)
                                    {
                                        case "Role":
                                            // Read moves from the Role start tag to its first
                                            // child, so <Role>Admin</Role> adds "Admin".
                                            // <Role></Role> adds an empty string, because the next
                                            // node is then the end tag, whose Value is empty.
                                            bool userRolesXmlReaderRead = userRolesXmlReader.Read(); var userRolesRolesObj = userRolesXmlReader.Value;
                                            userRolesRoles.Add(userRolesRolesObj);
                                            break;
                                    }
                                }
                                YH(userRolesXmlReader);
                            }
                            obj.I = userRolesRoles.ToArray();
                            break;
                        case "ApplicationRoles":
                            XmlReader applicationRolesXmlReader = xmlReader.ReadSubtree();
                            var applicationRolesRoles = new System.Collections.Generic.List<string>();
                            while (TH(applicationRolesXmlReader))
                            {
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                {
                                    switch (applicationRolesXmlReader.LocalName)
                                    {
                                        case "Role":
                                            bool applicationRolesXmlReaderRead = applicationRolesXmlReader.Read(); var applicationRolesRolesObj = applicationRolesXmlReader.Value;
                                            applicationRolesRoles.Add(applicationRolesRolesObj);
                                            break;
                                    }
                                }
                                YH(applicationRolesXmlReader);
                            }
                            obj.V = applicationRolesRoles.ToArray();
                            break;
                    }
                }

                if (DH)
                    YH(xmlReader);
            } while (NH(xmlReader));
        }
    }
}
