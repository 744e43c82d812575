/*
 * Reads an xexmf. IdOfFolderToShare is parsed by a tnusa element, SenderSmtpAddress is copied as
 * text, and Recipients is walked with its own subtree reader to gather each SmtpAddress text into
 * a string array. Names not handled here go to the shared rppgk reader. The loop calls jxunj
 * before the first pass and yqwke and mnarx on each pass, like the other readers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
    internal class SharingInvitationTypeElement : wmkpm<xexmf>
    {
        private rppgk baseElement;
        private tnusa folderToShareElement;

        public static SharingInvitationTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<SharingInvitationTypeElement>(elementName);
            if (element == null)
            {
                element = new SharingInvitationTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public SharingInvitationTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, xexmf result)
        {
            // The body runs at least once because the do-while checks mnarx only after it.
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
                        case "IdOfFolderToShare":
                            // SharingFolderIdElement uses the same tnusa type for SharingFolderId;
                            // here it is requested under the name IdOfFolderToShare and the result
                            // goes to zqazu.
                            this.folderToShareElement = tnusa.tnqhv("IdOfFolderToShare");
                            result.zqazu = this.folderToShareElement.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "IdOfFolderToShare");
                            break;

                        case "SenderSmtpAddress":
                            if (!reader.IsEmptyElement)
                            {
                                // For a SenderSmtpAddress containing abc, ngmcb becomes abc; a
                                // self-closing element leaves ngmcb unchanged.
                                reader.Read();
                                string tipSenderSmtpAddress = reader.Value;
                                result.ngmcb = tipSenderSmtpAddress;
                            }
                            break;

                        case "Recipients":
                            // Addresses are collected in document order with duplicates kept. With
                            // no SmtpAddress children, uqqix becomes an empty array, not null.
                            System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                            List<string> recipients = new List<string>();

                            while (this.biwiw(recipientsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if (recipientsReader.LocalName == "SmtpAddress")
                                    {
                                        // Read moves the subtree reader onto the content, so two
                                        // SmtpAddress children with texts a and b give the array
                                        // a, b.
                                        recipientsReader.Read();
                                        string tipRecipients = recipientsReader.Value;
                                        recipients.Add(tipRecipients);
                                    }
                                }

                                // Each pass ends with yvdwq on the subtree reader before biwiw is
                                // tested again.
                                this.yvdwq(recipientsReader);
                            }

                            result.uqqix = recipients.ToArray();
                            break;

                        default:
                            this.baseElement.wxkqc(reader, result);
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
