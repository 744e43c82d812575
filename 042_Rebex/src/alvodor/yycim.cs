/*
 * Fills a jibga from XML describing rule changes for a mailbox. MailboxSmtpAddress is copied as
 * text, and RemoveOutlookRuleBlob is parsed as a boolean with a companion flag. Operations
 * collects DeleteRuleOperation, SetRuleOperation and CreateRuleOperation entries, each parsed by
 * its own serializer and cast to vurqw. Other names go to baseSerializer, and qkzxm builds an
 * instance only when nddso.peips returns null.
 */
namespace alvodor {
    internal class yycim : loqhh<jibga> {
        private udmmu baseSerializer;
        private njmnv deleteRuleOperationSerializer;
        private ssljm setRuleOperationSerializer;
        private dtddc createRuleOperationSerializer;
        public static yycim qkzxm(string name) {
            yycim instance = nddso.peips<yycim>(name);
            if (instance == null) {
                instance = new yycim(name);
                nddso.qovip(instance);
            }

            return instance;
        }

        public yycim(string name) : base(name) {
            baseSerializer = udmmu.nxekt(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, jibga target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do {
                // LocalName ignores prefixes, so a prefixed element and an attribute with the same
                // local name reach the same case.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "MailboxSmtpAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string mailboxSmtpAddress = reader.Value;
                                target.atraj = mailboxSmtpAddress;
                            }
                            break;
                        case "RemoveOutlookRuleBlob":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string removeOutlookRuleBlob = reader.Value;
                                // qyrxm is set only after parsing succeeds; "1" or "0" throws
                                // FormatException and leaves both fields unchanged.
                                target.tgkeu = System.Convert.ToBoolean(removeOutlookRuleBlob);
                                target.qyrxm = true;
                            }
                            break;
                        case "Operations":
                            // The subtree reader bounds the loop to Operations. Entries of all
                            // three kinds go into one list in document order, so a delete followed
                            // by a create stays in that order in ldnwp.
                            System.Xml.XmlReader operationsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<vurqw> operations = new System.Collections.Generic.List<vurqw>();
                            while (stmtu(operationsReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (operationsReader.LocalName) {
                                        case "DeleteRuleOperation":
                                            // The matching serializer is fetched by name for each
                                            // entry, and each result is cast to vurqw, which
                                            // throws InvalidCastException if it is another type.
                                            deleteRuleOperationSerializer = njmnv.vxsnj("DeleteRuleOperation");
                                            operations.Add(((vurqw)(deleteRuleOperationSerializer.vccpr(operationsReader.ReadSubtree()))));
                                            uugem(reader, "DeleteRuleOperation");
                                            break;
                                        case "SetRuleOperation":
                                            setRuleOperationSerializer = ssljm.muomz("SetRuleOperation");
                                            operations.Add(((vurqw)(setRuleOperationSerializer.vccpr(operationsReader.ReadSubtree()))));
                                            uugem(reader, "SetRuleOperation");
                                            break;
                                        case "CreateRuleOperation":
                                            createRuleOperationSerializer = dtddc.ckzhd("CreateRuleOperation");
                                            operations.Add(((vurqw)(createRuleOperationSerializer.vccpr(operationsReader.ReadSubtree()))));
                                            uugem(reader, "CreateRuleOperation");
                                            break;
                                    }
                                }

                                uzcoh(operationsReader);
                            }

                            // An Operations element with no recognised children gives a
                            // zero-length array rather than null.
                            target.ldnwp = operations.ToArray();
                            break;
                        default:
                            // Names not listed, attributes included, go to baseSerializer with the
                            // same target.
                            baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }

                // ibdvv is not assigned in this class, so this extra uzcoh step depends on state
                // set elsewhere.
                if (ibdvv) {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
