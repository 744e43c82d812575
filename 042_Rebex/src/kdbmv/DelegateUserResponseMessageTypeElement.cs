/*
 * Reads response-message content into a yylmn. A Mailbox child is parsed in its own subtree by an
 * lpvij element and stored in xvfyo, and everything else goes to the shared rppgk reader.
 * DelegateUserTypeElement, UserDictionaryUserTypeElement and UserIdListTypeElement call
 * ReadResponseMessage for the names they do not handle themselves.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class DelegateUserResponseMessageTypeElement : vfxam
    {
        private rppgk baseElement;
        private lpvij mailboxElement;

        public static DelegateUserResponseMessageTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<DelegateUserResponseMessageTypeElement>(elementName);
            if (element == null)
            {
                element = new DelegateUserResponseMessageTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public DelegateUserResponseMessageTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        /// <summary>
        /// This method is not an override, so the other readers call it by name. It follows the
        /// same jxunj, yqwke and mnarx sequence as the acrsd overrides.
        /// </summary>
        public void ReadResponseMessage(System.Xml.XmlReader reader, yylmn result)
        {
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Mailbox")
                    {
                        // A fresh lpvij is fetched for every Mailbox and stored in the field, so
                        // the field only holds the one from the latest match. The subtree reader
                        // keeps the child parse inside this element, and fwmup then receives the
                        // outer reader and the same name.
                        this.mailboxElement = lpvij.wavix("Mailbox");
                        result.xvfyo = this.mailboxElement.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "Mailbox");
                    }
                    else
                    {
                        this.baseElement.wxkqc(reader, result);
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
