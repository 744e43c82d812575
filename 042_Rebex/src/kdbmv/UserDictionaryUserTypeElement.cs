/*
 * Reads a tvnhy with the same steps DelegateUserTypeElement uses for dmmci. DelegateUser children
 * are gathered through jhhgp into an ngzqj array in cyktk, DeliverMeetingRequests goes through
 * vtpew.ioghs into ksdbr with the flag ksxin, and other names reach the response-message reader
 * fetched once in the constructor.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class UserDictionaryUserTypeElement : wmkpm<tvnhy>
    {
        /// <summary>
        /// Handles Mailbox and, through its own fallback, any other name not listed in the switch
        /// below.
        /// </summary>
        private DelegateUserResponseMessageTypeElement responseMessageElement;
        private jhhgp delegateUserElement;

        public static UserDictionaryUserTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<UserDictionaryUserTypeElement>(elementName);
            if (element == null)
            {
                element = new UserDictionaryUserTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public UserDictionaryUserTypeElement(string elementName)
            : base(elementName)
        {
            // The null name means this reader is whatever kyvmi.pzgoh returns for that type and a
            // null name, or a newly registered one.
            this.responseMessageElement = DelegateUserResponseMessageTypeElement.GetInstance(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, tvnhy result)
        {
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DelegateUsers":
                            // The list is converted only after the loop, so entries keep document
                            // order with duplicates kept. An empty DelegateUsers gives cyktk an
                            // empty array, not null.
                            var delegateUsersReader = reader.ReadSubtree();
                            var delegateUsers = new System.Collections.Generic.List<ngzqj>();

                            // Each pass ends with yvdwq on the subtree reader, and biwiw decides
                            // whether another pass follows.
                            while (this.biwiw(delegateUsersReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if (delegateUsersReader.LocalName == "DelegateUser")
                                    {
                                        this.delegateUserElement = jhhgp.xswrf("DelegateUser");
                                        delegateUsers.Add(this.delegateUserElement.weocm(delegateUsersReader.ReadSubtree()));
                                        this.fwmup(reader, "DelegateUser");
                                    }
                                }

                                this.yvdwq(delegateUsersReader);
                            }

                            result.cyktk = delegateUsers.ToArray();
                            break;
                        case "DeliverMeetingRequests":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string tipDeliverMeetingRequests = reader.Value;
                                result.ksdbr = vtpew.ioghs(tipDeliverMeetingRequests);
                                // ksxin is raised only with a parsed value, so a self-closing
                                // DeliverMeetingRequests leaves ksdbr and ksxin unchanged.
                                result.ksxin = true;
                            }
                            break;
                        default:
                            // tvnhy must convert implicitly to yylmn for this call to compile.
                            this.responseMessageElement.ReadResponseMessage(reader, result);
                            break;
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
