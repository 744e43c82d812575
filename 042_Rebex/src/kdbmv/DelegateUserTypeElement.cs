/*
 * Reads a dmmci. A DelegateUsers container becomes an array of ngzqj built one DelegateUser at a
 * time through jhhgp. DeliverMeetingRequests is converted by vtpew.ioghs and gets a companion
 * flag. All other names fall through to the response-message reader, which is obtained once in the
 * constructor and reused for every call.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class DelegateUserTypeElement : wmkpm<dmmci>
    {
        /// <summary>
        /// Receives names this reader does not handle, including Mailbox.
        /// </summary>
        private DelegateUserResponseMessageTypeElement responseMessageElement;
        private jhhgp delegateUserElement;

        public static DelegateUserTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<DelegateUserTypeElement>(elementName);
            if (element == null)
            {
                element = new DelegateUserTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public DelegateUserTypeElement(string elementName)
            : base(elementName)
        {
            // GetInstance is called with a null name, so this is whatever kyvmi.pzgoh returns for
            // that type and a null name, or a new instance passed to kyvmi.dzxae.
            this.responseMessageElement = DelegateUserResponseMessageTypeElement.GetInstance(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, dmmci result)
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
                            // The container is read through its own subtree reader, and the list
                            // becomes an array only after the loop. DelegateUser entries therefore
                            // keep document order and duplicates are kept. A container with no
                            // DelegateUser children yields an empty array rather than null.
                            var delegateUsersReader = reader.ReadSubtree();
                            var delegateUsers = new System.Collections.Generic.List<ngzqj>();

                            // Each pass ends with yvdwq on the subtree reader, and biwiw decides
                            // whether another pass happens.
                            while (this.biwiw(delegateUsersReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if (delegateUsersReader.LocalName == "DelegateUser")
                                    {
                                        // A new jhhgp is requested for every DelegateUser, so the
                                        // field keeps only the last one used.
                                        this.delegateUserElement = jhhgp.xswrf("DelegateUser");
                                        delegateUsers.Add(this.delegateUserElement.weocm(delegateUsersReader.ReadSubtree()));
                                        this.fwmup(reader, "DelegateUser");
                                    }
                                }

                                this.yvdwq(delegateUsersReader);
                            }

                            result.myhfk = delegateUsers.ToArray();
                            break;
                        case "DeliverMeetingRequests":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string tipDeliverMeetingRequests = reader.Value;
                                result.jiahi = vtpew.ioghs(tipDeliverMeetingRequests);
                                // jrvjg is set only when the element has content, so a
                                // self-closing DeliverMeetingRequests leaves both fields
                                // unchanged.
                                result.jrvjg = true;
                            }
                            break;
                        default:
                            // dmmci must convert implicitly to yylmn for this call to compile;
                            // unknown names reach the Mailbox-aware reader and then its rppgk
                            // fallback.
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
