/*
 * Fills a fkpfk from an XML element by dispatching on each child's local name in acrsd. Plain text
 * children go straight to string fields through TryReadValue. Dates, booleans, Base64 data and
 * values parsed by gthek, gjoen and escpo are converted first, and each of these except Photo also
 * sets a companion flag to true. Nested single objects and repeated Entry or Mailbox lists are
 * read from subtrees by other readers got from their static factories, while String and
 * Base64Binary lists go through ReadStringArray and ReadBinaryArray. Any name the switch does not
 * match is handed to itemReader with the same reader and target.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
namespace kdbmv {
    internal class rtmfr : wmkpm<fkpfk> {
        /// <summary>
        /// Receives every child name the switch does not handle; it is built once per instance in
        /// the constructor.
        /// </summary>
        private pddrg itemReader;

        /// <summary>
        /// This field and the reader fields below are reassigned from their factories each time
        /// their element appears, and hold only the most recent one used.
        /// </summary>
        private nzfre completeNameReader;

        private fgtox emailAddressReader;

        private wklrg physicalAddressReader;

        private jptiv phoneNumberReader;

        private fvvae imAddressReader;

        private sgsfo managerMailboxReader;

        private lpvij directReportReader;

        /// <summary>
        /// Same lookup-or-create pattern as nzfre.nofue: kyvmi.pzgoh is asked first, and a new
        /// rtmfr is built and passed to kyvmi.dzxae only when that returns null.
        /// </summary>
        public static rtmfr dqtrc(string elementName) {
            rtmfr cached = kyvmi.pzgoh<rtmfr>(elementName);
            if (cached == default(rtmfr)) {
                cached = new rtmfr(elementName);
                kyvmi.dzxae(cached);
            }
            return cached;
        }

        public rtmfr(string elementName) : base(elementName) {
            // pddrg.givjp(null) supplies the fallback reader used by the default branch of acrsd.
            itemReader = pddrg.givjp(null);
        }

        /// <summary>
        /// Same contract as in nzfre: a self-closing element gives false and leaves value null;
        /// otherwise the reader steps to the next node and returns its Value, which for
        /// &lt;Notes&gt;hi&lt;/Notes&gt; is "hi".
        /// </summary>
        private static bool TryReadValue(XmlReader reader, out string value) {
            if (reader.IsEmptyElement) {
                value = null;
                return false;
            }
            reader.Read();
            value = reader.Value;
            return true;
        }

        /// <summary>
        /// Collects the text of each String child into an array. The subtree reader keeps the walk
        /// inside this element, biwiw drives the loop, and yvdwq runs after each child. An element
        /// with no String children yields an empty array rather than null, so the target field is
        /// replaced either way.
        /// </summary>
        private string[] ReadStringArray(XmlReader reader) {
            XmlReader items = reader.ReadSubtree();
            List<string> values = new List<string>();
            while (biwiw(items)) {
                if (reader.NodeType == XmlNodeType.Element && items.LocalName == "String") {
                    items.Read();
                    values.Add(items.Value);
                }
                yvdwq(items);
            }
            return values.ToArray();
        }

        /// <summary>
        /// Same walk as ReadStringArray, but each Base64Binary child is decoded:
        /// &lt;X&gt;&lt;Base64Binary&gt;AAEC&lt;/Base64Binary&gt;&lt;/X&gt; gives one array {0, 1,
        /// 2}. Invalid Base64 makes Convert.FromBase64String throw FormatException, and the target
        /// field is then never assigned.
        /// </summary>
        private byte[][] ReadBinaryArray(XmlReader reader) {
            XmlReader items = reader.ReadSubtree();
            List<byte[]> values = new List<byte[]>();
            while (biwiw(items)) {
                if (reader.NodeType == XmlNodeType.Element && items.LocalName == "Base64Binary") {
                    items.Read();
                    values.Add(Convert.FromBase64String(items.Value));
                }
                yvdwq(items);
            }
            return values.ToArray();
        }

        public override void acrsd(XmlReader reader, fkpfk target) {
            // As in nzfre, jxunj decides whether yvdwq runs once before the loop. Each pass then
            // handles the current node, calls yvdwq when yqwke is set, and continues while mnarx
            // returns true.
            if (jxunj(reader)) {
                yvdwq(reader);
            }

            string text;
            do {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // go straight to the advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "FileAs":
                            if (TryReadValue(reader, out text)) {
                                target.ilmmy = text;
                            }
                            break;
                        case "FileAsMapping":
                            if (TryReadValue(reader, out text)) {
                                // cwmlb is set only after gthek.ybjvy returns, so a parse that
                                // throws leaves the flag unchanged, and an empty element leaves
                                // both fields untouched.
                                target.clczv = gthek.ybjvy(text);
                                target.cwmlb = true;
                            }
                            break;
                        case "DisplayName":
                            if (TryReadValue(reader, out text)) {
                                target.lmmkn = text;
                            }
                            break;
                        case "GivenName":
                            if (TryReadValue(reader, out text)) {
                                target.gzlki = text;
                            }
                            break;
                        case "Initials":
                            if (TryReadValue(reader, out text)) {
                                target.mqbmv = text;
                            }
                            break;
                        case "MiddleName":
                            if (TryReadValue(reader, out text)) {
                                target.rwqkm = text;
                            }
                            break;
                        case "Nickname":
                            if (TryReadValue(reader, out text)) {
                                target.zdyed = text;
                            }
                            break;
                        case "CompleteName":
                            // The nested element is read from its own subtree by the nzfre
                            // registered for "CompleteName". fwmup is then called on the outer
                            // reader with the same name before the switch ends.
                            completeNameReader = nzfre.nofue("CompleteName");
                            target.vmndo = completeNameReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "CompleteName");
                            break;
                        case "CompanyName":
                            if (TryReadValue(reader, out text)) {
                                target.murbv = text;
                            }
                            break;
                        case "EmailAddresses": {
                                // Each Entry child is read from its own subtree by the fgtox from
                                // fgtox.yxxyg and appended in document order. The list becomes
                                // zzgyj even when it is empty, replacing any earlier value.
                                XmlReader entries = reader.ReadSubtree();
                                List<sttcn> emailAddresses = new List<sttcn>();
                                while (biwiw(entries)) {
                                    if (reader.NodeType == XmlNodeType.Element && entries.LocalName == "Entry") {
                                        emailAddressReader = fgtox.yxxyg("Entry");
                                        emailAddresses.Add(emailAddressReader.weocm(entries.ReadSubtree()));
                                        fwmup(reader, "Entry");
                                    }
                                    yvdwq(entries);
                                }
                                target.zzgyj = emailAddresses.ToArray();
                            }
                            break;
                        case "PhysicalAddresses": {
                                // Same Entry loop as EmailAddresses, collecting wklrg-read items
                                // into yuwgv.
                                XmlReader entries = reader.ReadSubtree();
                                List<amowc> physicalAddresses = new List<amowc>();
                                while (biwiw(entries)) {
                                    if (reader.NodeType == XmlNodeType.Element && entries.LocalName == "Entry") {
                                        physicalAddressReader = wklrg.kpzqz("Entry");
                                        physicalAddresses.Add(physicalAddressReader.weocm(entries.ReadSubtree()));
                                        fwmup(reader, "Entry");
                                    }
                                    yvdwq(entries);
                                }
                                target.yuwgv = physicalAddresses.ToArray();
                            }
                            break;
                        case "PhoneNumbers": {
                                // Same pattern again, building pdcte from entries read by the
                                // reader that jptiv.vxqtu returns.
                                XmlReader entries = reader.ReadSubtree();
                                List<rrwqk> phoneNumbers = new List<rrwqk>();
                                while (biwiw(entries)) {
                                    if (reader.NodeType == XmlNodeType.Element && entries.LocalName == "Entry") {
                                        phoneNumberReader = jptiv.vxqtu("Entry");
                                        phoneNumbers.Add(phoneNumberReader.weocm(entries.ReadSubtree()));
                                        fwmup(reader, "Entry");
                                    }
                                    yvdwq(entries);
                                }
                                target.pdcte = phoneNumbers.ToArray();
                            }
                            break;
                        case "AssistantName":
                            if (TryReadValue(reader, out text)) {
                                target.xrqfy = text;
                            }
                            break;
                        case "Birthday":
                            if (TryReadValue(reader, out text)) {
                                // Convert.ToDateTime throws FormatException on text it cannot
                                // parse. Because wqoje is assigned after it, the flag stays as it
                                // was in that case.
                                target.nnfvj = Convert.ToDateTime(text);
                                target.wqoje = true;
                            }
                            break;
                        case "BusinessHomePage":
                            if (TryReadValue(reader, out text)) {
                                target.gimmd = text;
                            }
                            break;
                        case "Children":
                            // Children and Companies both use ReadStringArray, so
                            // <Children><String>a</String><String>b</String></Children> gives
                            // {"a", "b"}.
                            target.dombn = ReadStringArray(reader);
                            break;
                        case "Companies":
                            target.zvyge = ReadStringArray(reader);
                            break;
                        case "ContactSource":
                            if (TryReadValue(reader, out text)) {
                                // gjoen.kuzii converts the text before agjle is set, which is the
                                // same value-then-flag order used for FileAsMapping.
                                target.gflkp = gjoen.kuzii(text);
                                target.agjle = true;
                            }
                            break;
                        case "Department":
                            if (TryReadValue(reader, out text)) {
                                target.qxisv = text;
                            }
                            break;
                        case "Generation":
                            if (TryReadValue(reader, out text)) {
                                target.hsikq = text;
                            }
                            break;
                        case "ImAddresses": {
                                XmlReader entries = reader.ReadSubtree();
                                List<bqvkg> imAddresses = new List<bqvkg>();
                                while (biwiw(entries)) {
                                    if (reader.NodeType == XmlNodeType.Element && entries.LocalName == "Entry") {
                                        imAddressReader = fvvae.nebeu("Entry");
                                        imAddresses.Add(imAddressReader.weocm(entries.ReadSubtree()));
                                        fwmup(reader, "Entry");
                                    }
                                    yvdwq(entries);
                                }
                                target.ygboq = imAddresses.ToArray();
                            }
                            break;
                        case "JobTitle":
                            if (TryReadValue(reader, out text)) {
                                target.auiyr = text;
                            }
                            break;
                        case "Manager":
                            if (TryReadValue(reader, out text)) {
                                target.vkxfu = text;
                            }
                            break;
                        case "Mileage":
                            if (TryReadValue(reader, out text)) {
                                target.wtbus = text;
                            }
                            break;
                        case "OfficeLocation":
                            if (TryReadValue(reader, out text)) {
                                target.bmzug = text;
                            }
                            break;
                        case "PostalAddressIndex":
                            if (TryReadValue(reader, out text)) {
                                // escpo.nyufm parses the index text, and nqcfz is set only after
                                // that call returns.
                                target.boftu = escpo.nyufm(text);
                                target.nqcfz = true;
                            }
                            break;
                        case "Profession":
                            if (TryReadValue(reader, out text)) {
                                target.zyxad = text;
                            }
                            break;
                        case "SpouseName":
                            if (TryReadValue(reader, out text)) {
                                target.texfs = text;
                            }
                            break;
                        case "Surname":
                            if (TryReadValue(reader, out text)) {
                                target.uljsv = text;
                            }
                            break;
                        case "WeddingAnniversary":
                            if (TryReadValue(reader, out text)) {
                                // WeddingAnniversary follows Birthday: loqrq is set only once
                                // Convert.ToDateTime succeeds.
                                target.jbyhb = Convert.ToDateTime(text);
                                target.loqrq = true;
                            }
                            break;
                        case "HasPicture":
                            if (TryReadValue(reader, out text)) {
                                // Convert.ToBoolean accepts "true" or "false" in any letter case
                                // and throws FormatException for other text, such as "1".
                                target.pdodo = Convert.ToBoolean(text);
                                target.iwswu = true;
                            }
                            break;
                        case "PhoneticFullName":
                            if (TryReadValue(reader, out text)) {
                                target.kymas = text;
                            }
                            break;
                        case "PhoneticFirstName":
                            if (TryReadValue(reader, out text)) {
                                target.zlaaa = text;
                            }
                            break;
                        case "PhoneticLastName":
                            if (TryReadValue(reader, out text)) {
                                target.gfsze = text;
                            }
                            break;
                        case "Alias":
                            if (TryReadValue(reader, out text)) {
                                target.lgxxl = text;
                            }
                            break;
                        case "Notes":
                            if (TryReadValue(reader, out text)) {
                                target.gkway = text;
                            }
                            break;
                        case "Photo":
                            if (TryReadValue(reader, out text)) {
                                // Unlike the other converted values, Photo sets no companion flag,
                                // and a self-closing element leaves qjvpc as it was.
                                target.qjvpc = Convert.FromBase64String(text);
                            }
                            break;
                        case "UserSMIMECertificate":
                            // Both certificate lists are arrays of Base64 blobs read by
                            // ReadBinaryArray, with one item for each Base64Binary child.
                            target.kkzxj = ReadBinaryArray(reader);
                            break;
                        case "MSExchangeCertificate":
                            target.vcise = ReadBinaryArray(reader);
                            break;
                        case "DirectoryId":
                            if (TryReadValue(reader, out text)) {
                                target.gvcjq = text;
                            }
                            break;
                        case "ManagerMailbox":
                            // Read like CompleteName: a single nested element is handled by the
                            // reader from sgsfo.jllue, and fwmup is then called on the outer
                            // reader.
                            managerMailboxReader = sgsfo.jllue("ManagerMailbox");
                            target.dfhuc = managerMailboxReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ManagerMailbox");
                            break;
                        case "DirectReports": {
                                // Collects one bzdec per Mailbox child, each read from its own
                                // subtree by the reader from lpvij.wavix. The list is stored in
                                // bjjio even when no Mailbox children appear.
                                XmlReader mailboxes = reader.ReadSubtree();
                                List<bzdec> directReports = new List<bzdec>();
                                while (biwiw(mailboxes)) {
                                    if (reader.NodeType == XmlNodeType.Element && mailboxes.LocalName == "Mailbox") {
                                        directReportReader = lpvij.wavix("Mailbox");
                                        directReports.Add(directReportReader.weocm(mailboxes.ReadSubtree()));
                                        fwmup(reader, "Mailbox");
                                    }
                                    yvdwq(mailboxes);
                                }
                                target.bjjio = directReports.ToArray();
                            }
                            break;
                        default:
                            // acrsd is called on the pddrg with the same reader and target, so
                            // child names outside this switch still reach that reader's own
                            // dispatch.
                            itemReader.acrsd(reader, target);
                            break;
                    }
                }

                // When yqwke is set, yvdwq runs after each node, before mnarx decides whether to
                // continue.
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
