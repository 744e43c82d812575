/*
 * Fills an htebn from XML by copying MailboxSmtpAddress text into auweq and passing every other
 * node name to baseSerializer; ovjhq constructs an instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class roikp : loqhh<htebn> {
        private udmmu baseSerializer;
        public static roikp ovjhq(string name) {
            roikp instance = nddso.peips<roikp>(name);
            if (instance == null) {
                instance = new roikp(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public roikp(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, htebn target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "MailboxSmtpAddress":
                            // A self-closing MailboxSmtpAddress leaves auweq unchanged, while an
                            // open-close pair without text stores an empty string; the text is
                            // stored without any format check.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string mailboxSmtpAddress = reader.Value;
                                target.auweq = mailboxSmtpAddress;
                            }
                            break;
                        default:
                            baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }

                // ibdvv is not assigned in this class, so this extra uzcoh step is governed
                // elsewhere.
                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
