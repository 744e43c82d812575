/*
 * Reads two more item types from XML with the loop used by the other readers: a qqgqu-gated
 * opening uzcoh step, dispatch on the local name of element and attribute nodes, then the ibdvv
 * and ovvrv steps that advance and stop. jbber fills a toyac from names such as ConversationIndex,
 * From and PostedTime. ynjvu fills an lwxjt from names such as ActualWork, Companies, DueDate and
 * Status. Both create an uzjzb fallback with a null name in their constructors and pass it every
 * unlisted name. The Companies and Contacts string lists are read directly, without a nested
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace alvodor {
    /// <summary>
    /// Fills a toyac in place. Binary, string, bool and date values are read from element text,
    /// From and Sender go to osfdr readers, and other names fall through to baseSerializer.
    /// </summary>
    internal class jbber : loqhh<toyac> {
        /// <summary>
        /// Built in the constructor and given every unlisted name with the same item, so toyac must
        /// be accepted by uzjzb.uyzam.
        /// </summary>
        private uzjzb baseSerializer;
        /// <summary>
        /// Serves both From and Sender, reassigned from osfdr.mfque under the matching name each
        /// time.
        /// </summary>
        private osfdr mailboxSerializer;
        /// <summary>
        /// Returns the nddso instance for elementName, creating one and passing it to nddso.qovip
        /// only when the lookup gives null.
        /// </summary>
        public static jbber zqpqf(string elementName) {
            jbber instance = nddso.peips<jbber>(elementName);
            if ((instance == null)) {
                instance = new jbber(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }
        public jbber(string elementName) : 
                base(elementName) {
            baseSerializer = uzjzb.vqxdz(null);
        }
        /// <summary>
        /// Exits only through the ovvrv test at the end of each pass.
        /// </summary>
        public override void uyzam(XmlReader reader, toyac item) {
            bool advance = qqgqu(reader);
            if ((advance == true)) {
                uzcoh(reader);
            }
            for (
            ; (true == true); 
            ) {
                if ((((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "ConversationIndex":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string conversationIndexText = reader.Value;
                                // ConversationIndex is Base64 text decoded to bytes: text AQID
                                // gives the three bytes 1, 2 and 3. Text whose length, ignoring
                                // whitespace, isn't a multiple of four, or that holds a non-Base64
                                // character, throws FormatException. No flag accompanies roupc, so
                                // an empty element leaves it as it was.
                                item.roupc = System.Convert.FromBase64String(conversationIndexText);
                            }
                            break;
                        case "ConversationTopic":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string conversationTopicText = reader.Value;
                                item.pvlbd = conversationTopicText;
                            }
                            break;
                        case "From":
                            mailboxSerializer = osfdr.mfque("From");
                            // The osfdr reader fetched under From parses the subtree into otcxo;
                            // uugem then runs on the outer reader with the same name.
                            item.otcxo = mailboxSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "From");
                            break;
                        case "InternetMessageId":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string internetMessageIdText = reader.Value;
                                item.cngna = internetMessageIdText;
                            }
                            break;
                        case "IsRead":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isReadText = reader.Value;
                                // IsRead takes true or false in any letter case. Other text, such
                                // as 1, throws FormatException, and uzvsc is not set.
                                item.pxoja = System.Convert.ToBoolean(isReadText);
                                item.uzvsc = true;
                            }
                            break;
                        case "PostedTime":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string postedTimeText = reader.Value;
                                // PostedTime is parsed by Convert.ToDateTime using the current
                                // culture.
                                item.xyfxr = System.Convert.ToDateTime(postedTimeText);
                                item.gvhey = true;
                            }
                            break;
                        case "References":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string referencesText = reader.Value;
                                // References is kept as one raw string and is not split.
                                item.vdljm = referencesText;
                            }
                            break;
                        case "Sender":
                            mailboxSerializer = osfdr.mfque("Sender");
                            // Sender uses the same osfdr type as From, but with its own name key
                            // and field.
                            item.fxdgu = mailboxSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Sender");
                            break;
                        default:
                            // Unlisted names go to baseSerializer with the same reader and item.
                            baseSerializer.uyzam(reader, item);
                            break;
                    }
                }
                // Runs after every node, matched or not, before the stop test.
                if ((ibdvv == true)) {
                    uzcoh(reader);
                }
                if ((ovvrv(reader) != true)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills an lwxjt in place. Most counts use Convert.ToInt32, PercentComplete uses an
    /// invariant-culture double parse, and dates use the culture-dependent Convert.ToDateTime.
    /// DelegationState and Status go through lookup helpers, Companies and Contacts become string
    /// arrays, and Recurrence is handed to a jwrly reader.
    /// </summary>
    internal class ynjvu : loqhh<lwxjt> {
        private uzjzb baseSerializer;
        /// <summary>
        /// This Recurrence reader is jwrly, not the dunhn type that vqorc and jzurz use for
        /// Recurrence.
        /// </summary>
        private jwrly recurrenceSerializer;
        public static ynjvu kkmbw(string elementName) {
            ynjvu instance = nddso.peips<ynjvu>(elementName);
            if ((instance == null)) {
                instance = new ynjvu(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }
        public ynjvu(string elementName) : 
                base(elementName) {
            // Builds the fallback reader with a null element name.
            baseSerializer = uzjzb.vqxdz(null);
        }
        public override void uyzam(XmlReader reader, lwxjt item) {
            bool advance = qqgqu(reader);
            if ((advance == true)) {
                uzcoh(reader);
            }
            for (
            ; (true == true); 
            ) {
                if ((((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "ActualWork":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string actualWorkText = reader.Value;
                                // ActualWork, ChangeCount and TotalWork use Convert.ToInt32 with
                                // the current culture. Text 90 gives 90, text 1.5 throws
                                // FormatException, and values beyond the Int32 range throw
                                // OverflowException.
                                item.xdonv = System.Convert.ToInt32(actualWorkText);
                                item.gizam = true;
                            }
                            break;
                        case "AssignedTime":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string assignedTimeText = reader.Value;
                                item.dzqrh = System.Convert.ToDateTime(assignedTimeText);
                                item.ckvxf = true;
                            }
                            break;
                        case "BillingInformation":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string billingInformationText = reader.Value;
                                item.ntbdn = billingInformationText;
                            }
                            break;
                        case "ChangeCount":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string changeCountText = reader.Value;
                                item.dwapo = System.Convert.ToInt32(changeCountText);
                                item.knnuc = true;
                            }
                            break;
                        case "Companies":
                            // Collects strings without a nested reader. A child counts only when
                            // the node-type test passes and its local name is String.
                            // companiesReader.Read then moves to the next node and its Value is
                            // added, so a String child holding the text X contributes X. Other
                            // children add nothing, and uzcoh steps the subtree reader after each
                            // node.
                            XmlReader companiesReader = reader.ReadSubtree();
                            List<string> companies = new System.Collections.Generic.List<string>();
                            while ((stmtu(companiesReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = companiesReader.LocalName) != null)) {
                                        if ((childName == "String")) {
                                            companiesReader.Read();
                                            string companyText = companiesReader.Value;
                                            companies.Add(companyText);
                                        }
                                    }
                                }
                                uzcoh(companiesReader);
                            }
                            // Always assigned, so an empty Companies element yields a zero-length
                            // array, and a second Companies element replaces the first.
                            item.pxvwz = companies.ToArray();
                            break;
                        case "CompleteDate":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string completeDateText = reader.Value;
                                item.saqer = System.Convert.ToDateTime(completeDateText);
                                item.supfx = true;
                            }
                            break;
                        case "Contacts":
                            // Same string-list steps as Companies, filling vrojx.
                            XmlReader contactsReader = reader.ReadSubtree();
                            List<string> contacts = new System.Collections.Generic.List<string>();
                            while ((stmtu(contactsReader) == true)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName 
                                                = contactsReader.LocalName) != null)) {
                                        if ((childName == "String")) {
                                            contactsReader.Read();
                                            string contactText = contactsReader.Value;
                                            contacts.Add(contactText);
                                        }
                                    }
                                }
                                uzcoh(contactsReader);
                            }
                            item.vrojx = contacts.ToArray();
                            break;
                        case "DelegationState":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string delegationStateText = reader.Value;
                                // DelegationState and Status are converted by their helpers. The
                                // flag follows the assignment, so a helper that throws leaves both
                                // field and flag as they were.
                                item.heowo = htfve.zlvph(delegationStateText);
                                item.krlyl = true;
                            }
                            break;
                        case "Delegator":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string delegatorText = reader.Value;
                                item.xzjjt = delegatorText;
                            }
                            break;
                        case "DueDate":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string dueDateText = reader.Value;
                                item.rpmvi = System.Convert.ToDateTime(dueDateText);
                                item.qzdmy = true;
                            }
                            break;
                        case "IsAssignmentEditable":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isAssignmentEditableText = reader.Value;
                                // IsAssignmentEditable is parsed with Convert.ToInt32, not
                                // Convert.ToBoolean, so text 0 or 1 is accepted while text true
                                // throws FormatException.
                                item.vdssb = System.Convert.ToInt32(isAssignmentEditableText);
                                item.pwqtj = true;
                            }
                            break;
                        case "IsComplete":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isCompleteText = reader.Value;
                                // IsComplete, IsRecurring and IsTeamTask use Convert.ToBoolean and
                                // accept only true or false, in any letter case.
                                item.nazjp = System.Convert.ToBoolean(isCompleteText);
                                item.qqzvt = true;
                            }
                            break;
                        case "IsRecurring":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isRecurringText = reader.Value;
                                item.qyugo = System.Convert.ToBoolean(isRecurringText);
                                item.snlba = true;
                            }
                            break;
                        case "IsTeamTask":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string isTeamTaskText = reader.Value;
                                item.jiuxm = System.Convert.ToBoolean(isTeamTaskText);
                                item.ppwun = true;
                            }
                            break;
                        case "Mileage":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string mileageText = reader.Value;
                                // Mileage is kept as raw text, not as a number.
                                item.kcjaz = mileageText;
                            }
                            break;
                        case "Owner":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string ownerText = reader.Value;
                                item.rkqne = ownerText;
                            }
                            break;
                        case "PercentComplete":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string percentCompleteText = reader.Value;
                                // PercentComplete is parsed with the invariant culture, so text
                                // 50.5 gives 50.5 even where the machine's culture uses a comma as
                                // the decimal separator. The integer and date fields of this
                                // reader use the current culture instead.
                                item.yjtdf = System.Convert.ToDouble(percentCompleteText,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                item.qnims = true;
                            }
                            break;
                        case "Recurrence":
                            recurrenceSerializer = jwrly.tdcsz("Recurrence");
                            // The jwrly reader parses the Recurrence subtree into ibfjr; uugem
                            // then runs on the outer reader with the same name.
                            item.ibjfr = recurrenceSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Recurrence");
                            break;
                        case "StartDate":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string startDateText = reader.Value;
                                item.lvulj = System.Convert.ToDateTime(startDateText);
                                item.xvcrf = true;
                            }
                            break;
                        case "Status":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string statusText = reader.Value;
                                item.kjgis = wyauj.merna(statusText);
                                item.xihwi = true;
                            }
                            break;
                        case "StatusDescription":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string statusDescriptionText = reader.Value;
                                item.okjfa = statusDescriptionText;
                            }
                            break;
                        case "TotalWork":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string totalWorkText = reader.Value;
                                item.mzboc = System.Convert.ToInt32(totalWorkText);
                                item.ksujz = true;
                            }
                            break;
                        default:
                            // Unlisted names go to baseSerializer with the same lwxjt item.
                            baseSerializer.uyzam(reader, item);
                            break;
                    }
                }
                // Runs after every node, matched or not, before the stop test.
                if ((ibdvv == true)) {
                    uzcoh(reader);
                }
                // This is the only exit from the loop.
                if ((ovvrv(reader) != true)) {
                    break;
                }
            }
        }
    }
}
