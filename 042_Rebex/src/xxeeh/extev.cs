/*
 * Fills an ftwqo object from the child elements of one XML element, and sqshi uses it for the
 * CompleteName element of a contact. Instances come from ulnqn. It asks ishkr.iscur for one under
 * the element name and, when that returns null, builds a new one and passes it to ishkr.tznpd
 * before returning it. mtkvd walks the reader node by node and copies the text of each known name
 * part into a field of the value it is given.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace xxeeh
{
    internal class extev : qcrqy<ftwqo>
    {
        /// <summary>
        /// Returns whatever ishkr.iscur finds for elementName. A new instance is built and handed
        /// to ishkr.tznpd only when that lookup returns null, so both steps key on the same element
        /// name.
        /// </summary>
        public static extev ulnqn(string elementName)
        {
            var serializer = ishkr.iscur<extev>(elementName);
            if (serializer == null)
            {
                serializer = new extev(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        public extev(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Fills value in place and returns nothing. The gzoxv test decides whether mpjoc moves the
        /// reader first. The do-while then handles the current node before tlkha is first
        /// consulted.
        /// </summary>
        public override void mtkvd(XmlReader reader, ftwqo value)
        {
            //<CompleteName><sequence>
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Matching uses LocalName, so a namespace prefix on a child makes no
                    // difference. Names not listed here fall out of the switch with no effect,
                    // because this serializer has no default case.
                    switch (reader.LocalName)
                    {
                        // <FirstName>
                        case "FirstName":
                            // An empty element such as <FirstName/> has no text node, so the field
                            // keeps its earlier value. Otherwise Read steps onto the child text
                            // node and its Value is stored, so <FirstName>Ann</FirstName> sets
                            // cddlm to "Ann".
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var firstName = reader.Value;
                            value.cddlm = firstName;
                            break;

                        // <FullName>
                        case "FullName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var fullName = reader.Value;
                            value.yvrxq = fullName;
                            break;

                        // <Initials>
                        case "Initials":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var initials = reader.Value;
                            value.lcegh = initials;
                            break;

                        // <LastName>
                        case "LastName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var lastName = reader.Value;
                            value.ziazn = lastName;
                            break;

                        // <MiddleName>
                        case "MiddleName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var middleName = reader.Value;
                            value.txnyt = middleName;
                            break;

                        // <Nickname>
                        case "Nickname":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var nickname = reader.Value;
                            value.kugou = nickname;
                            break;

                        // <Suffix>
                        case "Suffix":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var suffix = reader.Value;
                            value.qldrc = suffix;
                            break;

                        // <Title>
                        case "Title":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var title = reader.Value;
                            value.gefew = title;
                            break;

                        // <YomiFirstName>
                        case "YomiFirstName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var yomiFirstName = reader.Value;
                            value.cjixk = yomiFirstName;
                            break;

                        // <YomiLastName>
                        case "YomiLastName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var yomiLastName = reader.Value;
                            value.hzrcz = yomiLastName;
                            break;
                    }
                }
                // nkzhl is checked after every node, matched or not. It decides whether mpjoc runs
                // before the loop condition.
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
