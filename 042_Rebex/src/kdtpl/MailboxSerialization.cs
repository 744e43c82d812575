/*
 * Reads a service-configuration XML element into a wfvrf object, and also provides a reader that
 * walks an element without storing anything. The main reader loops over its element's nodes. Four
 * known child names are each read by their own child reader, and the bslip result is stored on the
 * target. Every other name goes to a bxprm reader with the same target. Both readers come from
 * Create.
 */
namespace kdtpl {
    
    internal class ServiceConfigurationResponseReader : yylyf<wfvrf> {
        
        private bxprm baseReader;
        
        private xvloh mailTipsReader;
        
        private nnofs unifiedMessagingReader;
        
        private watcd protectionRulesReader;
        
        private fwskx policyNudgeRulesReader;
        
        public static ServiceConfigurationResponseReader Create(string elementName)
        {
            // Asks odbdk.avrui for a reader under this element name first. A new reader is built
            // and passed to odbdk.exfmn only when that returns null.
            ServiceConfigurationResponseReader ret = odbdk.avrui<ServiceConfigurationResponseReader>(elementName);
            if ((ret == null)) {
                ret = new ServiceConfigurationResponseReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public ServiceConfigurationResponseReader(string elementName) : 
                base(elementName) {
            // Built once per instance and reused for every child name the switch does not match,
            // so wfvrf targets also go through bxprm.zwrmo.
            baseReader = bxprm.iesyo(null);
        }
        
        public override void zwrmo(global::System.Xml.XmlReader reader, wfvrf target)
        {
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    // The switch compares LocalName case-sensitively. A prefix or namespace on the
                    // child does not change which case runs, but a different letter case falls to
                    // default.
                    switch (localName) {
                        case "MailTipsConfiguration":
                            mailTipsReader = xvloh.sqyss("MailTipsConfiguration");
                            // ReadSubtree limits the child reader to the current element. ryhfi is
                            // then called on the outer reader with the same name before the loop
                            // carries on.
                            target.vlyyl = mailTipsReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "MailTipsConfiguration");
                            break;
                        case "UnifiedMessagingConfiguration":
                            unifiedMessagingReader = nnofs.msxqi("UnifiedMessagingConfiguration");
                            target.enilc = unifiedMessagingReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "UnifiedMessagingConfiguration");
                            break;
                        case "ProtectionRulesConfiguration":
                            protectionRulesReader = watcd.qqwav("ProtectionRulesConfiguration");
                            target.dbiwf = protectionRulesReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "ProtectionRulesConfiguration");
                            break;
                        case "PolicyNudgeRulesConfiguration":
                            policyNudgeRulesReader = fwskx.pupjp("PolicyNudgeRulesConfiguration");
                            target.asass = policyNudgeRulesReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "PolicyNudgeRulesConfiguration");
                            break;
                        default:
                            // Unknown names are not skipped but handed to baseReader. It writes
                            // into this same target, next to the four fields set above.
                            baseReader.zwrmo(reader, target);
                            break;
                    }
                }
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
    
    internal class EmptyElementReader : yylyf<cybin> {
        
        public static EmptyElementReader Create(string elementName)
        {
            EmptyElementReader ret = odbdk.avrui<EmptyElementReader>(elementName);
            if ((ret == null)) {
                ret = new EmptyElementReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public EmptyElementReader(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        /// Has no switch. It steps through the nodes with the same nsrgi, gynos, owbsg and kyrlt
        /// sequence as the other readers but never reads a value, so target is left as it was.
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, cybin target)
        {
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            do {
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
