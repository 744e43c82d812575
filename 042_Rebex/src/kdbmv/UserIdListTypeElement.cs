/*
 * Reads a qjzmz. A UserIds container is walked with its own subtree reader, each UserId child is
 * parsed by an mnmdt element, and the results are stored in ohokn as an array of jmxgx. Every
 * other name goes to the shared response-message reader, so a Mailbox child is also accepted here.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class UserIdListTypeElement : wmkpm<qjzmz>
    {
        private DelegateUserResponseMessageTypeElement responseMessageElement;
        private mnmdt userIdElement;

        public static UserIdListTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<UserIdListTypeElement>(elementName);
            if (element == null)
            {
                element = new UserIdListTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public UserIdListTypeElement(string elementName)
            : base(elementName)
        {
            // Fetched once with a null name and reused on every call; qjzmz must convert
            // implicitly to yylmn for the call below to compile.
            this.responseMessageElement = DelegateUserResponseMessageTypeElement.GetInstance(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, qjzmz result)
        {
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "UserIds")
                    {
                        // The list becomes an array only after the loop, so UserId entries keep
                        // document order, and a UserIds with no UserId children gives ohokn an
                        // empty array rather than null.
                        var userIdsReader = reader.ReadSubtree();
                        var userIds = new System.Collections.Generic.List<jmxgx>();

                        while (this.biwiw(userIdsReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (userIdsReader.LocalName == "UserId")
                                {
                                    // A new mnmdt is requested for each UserId, so the field holds
                                    // only the latest; fwmup receives the outer reader and the
                                    // same name afterwards.
                                    this.userIdElement = mnmdt.nfwjl("UserId");
                                    userIds.Add(this.userIdElement.weocm(userIdsReader.ReadSubtree()));
                                    this.fwmup(reader, "UserId");
                                }
                            }

                            // Each pass ends with yvdwq on the subtree reader before biwiw is
                            // tested again.
                            this.yvdwq(userIdsReader);
                        }

                        result.ohokn = userIds.ToArray();
                    }
                    else
                    {
                        this.responseMessageElement.ReadResponseMessage(reader, result);
                    }
                }

                if (this.yqwke)
                    this.yvdwq(reader);
            }
            while (this.mnarx(reader));
        }

        #endregion
    }
}
