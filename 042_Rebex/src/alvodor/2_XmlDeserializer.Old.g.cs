using System;
using System.Xml;
using System.Collections.Generic;

#pragma warning disable 1591

namespace alvodor {
    internal class MailboxRequestDeserializer : loqhh<xvuqn> {
        private udmmu baseDeserializer;
        private pqdec mailboxDeserializer;

        public static MailboxRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<MailboxRequestDeserializer>(tag);
            if (cache == null) {
                cache = new MailboxRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public MailboxRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, xvuqn result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Mailbox":
                            this.mailboxDeserializer = pqdec.rqahu("Mailbox");
                            result.mvjcg = this.mailboxDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Mailbox");
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class PromptRequestDeserializer : loqhh<fvteb> {
        private udmmu baseDeserializer;

        public static PromptRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<PromptRequestDeserializer>(tag);
            if (cache == null) {
                cache = new PromptRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public PromptRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, fvteb result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ConfigurationObject":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string configurationObject = reader.Value;
                                result.bdjrw = configurationObject;
                            }
                            break;
                        case "PromptName":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string promptName = reader.Value;
                                result.qkyci = promptName;
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class PromptNamesRequestDeserializer : loqhh<ixxks> {
        private udmmu baseDeserializer;

        public static PromptNamesRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<PromptNamesRequestDeserializer>(tag);
            if (cache == null) {
                cache = new PromptNamesRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public PromptNamesRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, ixxks result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ConfigurationObject":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string configurationObject = reader.Value;
                                result.whpru = configurationObject;
                            }
                            break;
                        case "HoursElapsedSinceLastModified":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string hours = reader.Value;
                                result.znvdd = System.Convert.ToInt32(hours);
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class CreatePromptRequestDeserializer : loqhh<aqikc> {
        private udmmu baseDeserializer;

        public static CreatePromptRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<CreatePromptRequestDeserializer>(tag);
            if (cache == null) {
                cache = new CreatePromptRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public CreatePromptRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, aqikc result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ConfigurationObject":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string configurationObject = reader.Value;
                                result.vkpza = configurationObject;
                            }
                            break;
                        case "PromptName":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string promptName = reader.Value;
                                result.tvdvc = promptName;
                            }
                            break;
                        case "AudioData":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string audioData = reader.Value;
                                result.wijsf = System.Convert.FromBase64String(audioData);
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class DeletePromptsRequestDeserializer : loqhh<awgio> {
        private udmmu baseDeserializer;

        public static DeletePromptsRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<DeletePromptsRequestDeserializer>(tag);
            if (cache == null) {
                cache = new DeletePromptsRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public DeletePromptsRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, awgio result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ConfigurationObject":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string configurationObject = reader.Value;
                                result.dypjf = configurationObject;
                            }
                            break;
                        case "PromptNames":
                            System.Xml.XmlReader promptNamesReader = reader.ReadSubtree();
                            List<string> promptNames = new List<string>();
                            while (stmtu(promptNamesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (promptNamesReader.LocalName) {
                                        case "String":
                                            promptNamesReader.Read();
                                            string promptName = promptNamesReader.Value;
                                            promptNames.Add(promptName);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(promptNamesReader);
                            }
                            result.prwcm = promptNames.ToArray();
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class PhoneCallInformationRequestDeserializer : loqhh<fobpa> {
        private udmmu baseDeserializer;
        private krhbo phoneCallIdDeserializer;

        public static PhoneCallInformationRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<PhoneCallInformationRequestDeserializer>(tag);
            if (cache == null) {
                cache = new PhoneCallInformationRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public PhoneCallInformationRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, fobpa result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "PhoneCallId":
                            this.phoneCallIdDeserializer = krhbo.aqaut("PhoneCallId");
                            result.kkuwq = this.phoneCallIdDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "PhoneCallId");
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class DisconnectPhoneCallRequestDeserializer : loqhh<bkzbm> {
        private udmmu baseDeserializer;
        private krhbo phoneCallIdDeserializer;

        public static DisconnectPhoneCallRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<DisconnectPhoneCallRequestDeserializer>(tag);
            if (cache == null) {
                cache = new DisconnectPhoneCallRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public DisconnectPhoneCallRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bkzbm result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "PhoneCallId":
                            this.phoneCallIdDeserializer = krhbo.aqaut("PhoneCallId");
                            result.vrksw = this.phoneCallIdDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "PhoneCallId");
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class PlayOnPhoneRequestDeserializer : loqhh<wathz> {
        private udmmu baseDeserializer;
        private eeeik itemIdDeserializer;

        public static PlayOnPhoneRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<PlayOnPhoneRequestDeserializer>(tag);
            if (cache == null) {
                cache = new PlayOnPhoneRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public PlayOnPhoneRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, wathz result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ItemId":
                            this.itemIdDeserializer = eeeik.vkrdm("ItemId");
                            result.gevbn = this.itemIdDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ItemId");
                            break;
                        case "DialString":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string dialString = reader.Value;
                                result.nvmdo = dialString;
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class MailTipsRequestDeserializer : loqhh<bnywe> {
        private udmmu baseDeserializer;
        private pqdec mailboxDeserializer;

        public static MailTipsRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<MailTipsRequestDeserializer>(tag);
            if (cache == null) {
                cache = new MailTipsRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public MailTipsRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bnywe result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "SendingAs":
                            this.mailboxDeserializer = pqdec.rqahu("SendingAs");
                            result.danvy = this.mailboxDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "SendingAs");
                            break;
                        case "Recipients":
                            System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                            List<scuaw> recipients = new List<scuaw>();
                            while (stmtu(recipientsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (recipientsReader.LocalName) {
                                        case "Mailbox":
                                            this.mailboxDeserializer = pqdec.rqahu("Mailbox");
                                            recipients.Add(this.mailboxDeserializer.vccpr(recipientsReader.ReadSubtree()));
                                            uugem(reader, "Mailbox");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(recipientsReader);
                            }
                            result.tbcgi = recipients.ToArray();
                            break;
                        case "MailTipsRequested":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string mailTipsRequested = reader.Value;
                                result.lcial = uzcoy.ksnxv(mailTipsRequested);
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class MailboxSmtpAddressRequestDeserializer : loqhh<jmwmy> {
        private udmmu baseDeserializer;

        public static MailboxSmtpAddressRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<MailboxSmtpAddressRequestDeserializer>(tag);
            if (cache == null) {
                cache = new MailboxSmtpAddressRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public MailboxSmtpAddressRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, jmwmy result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "MailboxSmtpAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = reader.Value;
                                result.vfmiv = value;
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class ResolveNamesRequestDeserializer : loqhh<bgcpi> {
        private udmmu baseDeserializer;
        private gwdzf distinguishedFolderIdDeserializer;
        private nnaxe folderIdDeserializer;

        public static ResolveNamesRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<ResolveNamesRequestDeserializer>(tag);
            if (cache == null) {
                cache = new ResolveNamesRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public ResolveNamesRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bgcpi result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ParentFolderIds":
                            System.Xml.XmlReader folderIdsReader = reader.ReadSubtree();
                            List<ulacp> folderIds = new List<ulacp>();
                            while (stmtu(folderIdsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (folderIdsReader.LocalName) {
                                        case "DistinguishedFolderId":
                                            this.distinguishedFolderIdDeserializer = gwdzf.jicyp("DistinguishedFolderId");
                                            folderIds.Add((ulacp)this.distinguishedFolderIdDeserializer.vccpr(folderIdsReader.ReadSubtree()));
                                            uugem(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            this.folderIdDeserializer = nnaxe.qzfuq("FolderId");
                                            folderIds.Add((ulacp)this.folderIdDeserializer.vccpr(folderIdsReader.ReadSubtree()));
                                            uugem(reader, "FolderId");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(folderIdsReader);
                            }
                            result.ilddv = folderIds.ToArray();
                            break;
                        case "UnresolvedEntry":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string unresolvedEntry = reader.Value;
                                result.nruen = unresolvedEntry;
                            }
                            break;
                        case "ReturnFullContactData":
                            result.uifqw = reader.ReadContentAsBoolean();
                            break;
                        case "SearchScope":
                            string searchScope = reader.ReadContentAsString();
                            result.nmqum = crjaq.npqus(searchScope);
                            break;
                        case "ContactDataShape":
                            string contactDataShape = reader.ReadContentAsString();
                            result.lwatp = embmq.cixtx(contactDataShape);
                            result.xjxza = true;
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class ClientAccessTokenRequestDeserializer : loqhh<ytlhr> {
        private udmmu baseDeserializer;
        private xhewf tokenRequestDeserializer;

        public static ClientAccessTokenRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<ClientAccessTokenRequestDeserializer>(tag);
            if (cache == null) {
                cache = new ClientAccessTokenRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public ClientAccessTokenRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, ytlhr result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "TokenRequests":
                            System.Xml.XmlReader tokenRequestsReader = reader.ReadSubtree();
                            List<uznbu> tokenRequests = new List<uznbu>();
                            while (stmtu(tokenRequestsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (tokenRequestsReader.LocalName) {
                                        case "TokenRequest":
                                            this.tokenRequestDeserializer = xhewf.cfjpw("TokenRequest");
                                            tokenRequests.Add(this.tokenRequestDeserializer.vccpr(tokenRequestsReader.ReadSubtree()));
                                            uugem(reader, "TokenRequest");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(tokenRequestsReader);
                            }
                            result.fdeqn = tokenRequests.ToArray();
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class GetAttachmentRequestDeserializer : loqhh<jyksa> {
        private udmmu baseDeserializer;
        private xhvoz attachmentShapeDeserializer;
        private nwqbv attachmentIdDeserializer;

        public static GetAttachmentRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<GetAttachmentRequestDeserializer>(tag);
            if (cache == null) {
                cache = new GetAttachmentRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public GetAttachmentRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, jyksa result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "AttachmentShape":
                            this.attachmentShapeDeserializer = xhvoz.xlgik("AttachmentShape");
                            result.dzwyj = this.attachmentShapeDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "AttachmentShape");
                            break;
                        case "AttachmentIds":
                            System.Xml.XmlReader attachmentIdsReader = reader.ReadSubtree();
                            List<xanlo> attachmentIds = new List<xanlo>();
                            while (stmtu(attachmentIdsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (attachmentIdsReader.LocalName) {
                                        case "AttachmentId":
                                            this.attachmentIdDeserializer = nwqbv.nbpgv("AttachmentId");
                                            attachmentIds.Add(this.attachmentIdDeserializer.vccpr(attachmentIdsReader.ReadSubtree()));
                                            uugem(reader, "AttachmentId");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(attachmentIdsReader);
                            }
                            result.ntqhv = attachmentIds.ToArray();
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class DeleteAttachmentRequestDeserializer : loqhh<cokxt> {
        private udmmu baseDeserializer;
        private nwqbv attachmentIdDeserializer;

        public static DeleteAttachmentRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<DeleteAttachmentRequestDeserializer>(tag);
            if (cache == null) {
                cache = new DeleteAttachmentRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public DeleteAttachmentRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, cokxt result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "AttachmentIds":
                            System.Xml.XmlReader attachmentIdsReader = reader.ReadSubtree();
                            List<xanlo> attachmentIds = new List<xanlo>();
                            while (stmtu(attachmentIdsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (attachmentIdsReader.LocalName) {
                                        case "AttachmentId":
                                            this.attachmentIdDeserializer = nwqbv.nbpgv("AttachmentId");
                                            attachmentIds.Add(this.attachmentIdDeserializer.vccpr(attachmentIdsReader.ReadSubtree()));
                                            uugem(reader, "AttachmentId");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(attachmentIdsReader);
                            }
                            result.krurp = attachmentIds.ToArray();
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class CreateAttachmentRequestDeserializer : loqhh<zlmrc> {
        private udmmu baseDeserializer;
        private eeeik parentItemIdDeserializer;
        private guvzv fileAttachmentDeserializer;
        private pmktl itemAttachmentDeserializer;

        public static CreateAttachmentRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<CreateAttachmentRequestDeserializer>(tag);
            if (cache == null) {
                cache = new CreateAttachmentRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public CreateAttachmentRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, zlmrc result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ParentItemId":
                            this.parentItemIdDeserializer = eeeik.vkrdm("ParentItemId");
                            result.xldbg = this.parentItemIdDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ParentItemId");
                            break;
                        case "Attachments":
                            System.Xml.XmlReader attachmentsReader = reader.ReadSubtree();
                            List<nzpsk> attachments = new List<nzpsk>();
                            while (stmtu(attachmentsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (attachmentsReader.LocalName) {
                                        case "FileAttachment":
                                            this.fileAttachmentDeserializer = guvzv.krupy("FileAttachment");
                                            attachments.Add((nzpsk)this.fileAttachmentDeserializer.vccpr(attachmentsReader.ReadSubtree()));
                                            uugem(reader, "FileAttachment");
                                            break;
                                        case "ItemAttachment":
                                            this.itemAttachmentDeserializer = pmktl.foxbf("ItemAttachment");
                                            attachments.Add((nzpsk)this.itemAttachmentDeserializer.vccpr(attachmentsReader.ReadSubtree()));
                                            uugem(reader, "ItemAttachment");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(attachmentsReader);
                            }
                            result.lknnz = attachments.ToArray();
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class IdentityPropertiesRequestDeserializer : loqhh<dplnm> {
        private udmmu baseDeserializer;

        public static IdentityPropertiesRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<IdentityPropertiesRequestDeserializer>(tag);
            if (cache == null) {
                cache = new IdentityPropertiesRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public IdentityPropertiesRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, dplnm result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Properties":
                            System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            List<string> properties = new List<string>();
                            while (stmtu(propertiesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (propertiesReader.LocalName) {
                                        case "String":
                                            propertiesReader.Read();
                                            string property = propertiesReader.Value;
                                            properties.Add(property);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                uzcoh(propertiesReader);
                            }
                            result.owimh = properties.ToArray();
                            break;
                        case "Identity":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string identity = reader.Value;
                                result.wtxah = identity;
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class ExternalDirectoryObjectRequestDeserializer : loqhh<lvnpv> {
        private udmmu baseDeserializer;

        public static ExternalDirectoryObjectRequestDeserializer GetInstance(string tag) {
            var cache = nddso.peips<ExternalDirectoryObjectRequestDeserializer>(tag);
            if (cache == null) {
                cache = new ExternalDirectoryObjectRequestDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public ExternalDirectoryObjectRequestDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, lvnpv result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ExternalDirectoryObjectId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = reader.Value;
                                result.wzbqg = value;
                            }
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    internal class AssociationMasterDeserializer : loqhh<rmbow> {
        private udmmu baseDeserializer;
        private hzbfd associationDeserializer;
        private ekmdm masterDeserializer;

        public static AssociationMasterDeserializer GetInstance(string tag) {
            var cache = nddso.peips<AssociationMasterDeserializer>(tag);
            if (cache == null) {
                cache = new AssociationMasterDeserializer(tag);
                nddso.qovip(cache);
            }
            return cache;
        }

        public AssociationMasterDeserializer(string tag) : base(tag) {
            this.baseDeserializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, rmbow result) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Association":
                            this.associationDeserializer = hzbfd.jbygm("Association");
                            result.qchdm = this.associationDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Association");
                            break;
                        case "Master":
                            this.masterDeserializer = ekmdm.gozsz("Master");
                            result.csesj = this.masterDeserializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Master");
                            break;
                        default:
                            this.baseDeserializer.dlrkl(reader, result);
                            break;
                    }
                }

                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }

    #pragma warning restore 1591
}
